/*
 * Maps a bool to Visibility for bindings. False or null gives Hidden, which keeps the element's
 * layout space, and on the way back only Visible counts as true.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DorvoTia.Converters
{
	public class BooleanToVisibilityConverter : IValueConverter
	{

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value != null && (bool)value ? Visibility.Visible : Visibility.Hidden;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
		    return value != null && (Visibility)value == Visibility.Visible;
		}

	}
}
