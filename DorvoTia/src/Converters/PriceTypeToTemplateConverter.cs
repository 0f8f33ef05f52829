/*
 * Tells whether a TemplatePriceType value equals the integer given as the converter parameter. A
 * value that is not that enum, or a parameter that does not parse, gives false.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using GardaLia.Hotel.Dal.Enums;

namespace DorvoTia.Converters
{
    public class PriceTypeToTemplateConverter : IValueConverter
	{

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if(value is TemplatePriceType == false)
				return false;

			var e = (TemplatePriceType) value;

			int p;
			if(Int32.TryParse(parameter.ToString(), out p) == false)
				return false;

			// Compares the enum's underlying number, so parameter "2" matches the member whose
			// value is 2.
			return (int)e == p;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
