using System;
using System.Globalization;
using System.Windows.Data;
using GardaLia.Hotel.Dal.Enums;

namespace DorvoTia.Converters
{
	public class DiscountTypeToBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var type = (TemplateCustomerDiscountType) value;

			// Each radio button binds with parameter "1", "2" or "3"; the parameter must be a
			// string, since Equals compares with string literals.
			if (type == TemplateCustomerDiscountType.Trwajacy && parameter.Equals("1"))
				return true;

			if (type == TemplateCustomerDiscountType.Wypadowy && parameter.Equals("2"))
				return true;

			if (type == TemplateCustomerDiscountType.SztywnyTrwajacy && parameter.Equals("3"))
				return true;

			return false;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (parameter.Equals("1"))
				return TemplateCustomerDiscountType.Trwajacy;

			if (parameter.Equals("2"))
				return TemplateCustomerDiscountType.Wypadowy;

			// Any parameter other than "1", "2" or "3" maps back to Brak.
			return parameter.Equals("3") ? TemplateCustomerDiscountType.SztywnyTrwajacy : TemplateCustomerDiscountType.Brak;
		}

	}
}
