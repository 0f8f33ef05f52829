/*
 * Adapts a plain bool to the DevExpress DefaultBoolean type for bindings. True and false map to
 * True and False; on the way back only False becomes false, so Default reads as true.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DevExpress.Utils;

namespace DorvoTia.Converters
{
	public class BoolToDefaultBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return (bool)value ? DefaultBoolean.True : DefaultBoolean.False;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var b = (DefaultBoolean)value;

			return b == DefaultBoolean.False ? false : true;
		}

	}
}
