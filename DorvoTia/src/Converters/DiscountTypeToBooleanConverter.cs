/*
 * Drives a group of radio buttons from one TemplateCustomerDiscountType value. Each button's
 * converter parameter, "1", "2" or "3", names the type it stands for; the button is checked only
 * when the value matches, and checking it writes that type back.
 */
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

			// Equals is called on the parameter object, so it must be the string itself, as
			// ConverterParameter=1 in XAML gives; a boxed int 1 never matches.
			if (type == TemplateCustomerDiscountType.UseGuest && parameter.Equals("1"))
				return true;

			if (type == TemplateCustomerDiscountType.UseCompany && parameter.Equals("2"))
				return true;

			if (type == TemplateCustomerDiscountType.UseBoth && parameter.Equals("3"))
				return true;

			return false;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The button unchecked by the group's newly checked one keeps the new type.
			if (!(bool)value)
				return Binding.DoNothing;

			if (parameter.Equals("1"))
				return TemplateCustomerDiscountType.UseGuest;

			if (parameter.Equals("2"))
				return TemplateCustomerDiscountType.UseCompany;

			// Any parameter other than "1", "2" or "3" maps back to None.
			return parameter.Equals("3") ? TemplateCustomerDiscountType.UseBoth : TemplateCustomerDiscountType.None;
		}

	}
}
