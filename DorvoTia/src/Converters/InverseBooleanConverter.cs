/*
 * Negates a bool in both directions, so a two-way binding can show and store the opposite of a
 * flag.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvoTia.Converters
{
	public class InverseBooleanConverter : IValueConverter
	{

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return !((bool) value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return !((bool)value);
		}
	}
}
