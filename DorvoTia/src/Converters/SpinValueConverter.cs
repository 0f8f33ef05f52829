/*
 * Turns any bound value into an int for a spin editor by parsing its text, showing null as 0;
 * edited values pass back unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvoTia.Converters
{
	public class SpinValueConverter : IValueConverter
	{

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value == null ? 0 : int.Parse(value.ToString());
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value;
		}
	}
}
