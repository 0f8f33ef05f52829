/*
 * Turns an int into a bool for one-way bindings: any nonzero value is true, and converting back
 * always yields null.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DorvoTia.Converters {
    public class DetailGridVisibilityConverter : IValueConverter {

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			
			return (int)value != 0;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}

	}
}
