/*
 * Converts between ApplicationConfigDiagramColor settings and WPF media Colors for a color
 * binding. Null stays null, and any other object that is not a diagram color is shown as opaque
 * white.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;

namespace DorvoTia.Converters
{
	public class DiagramColorToMediaColorConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) 
		{
			if(value == null)
				return null;

			var dc = value as ApplicationConfigDiagramColor;
			return dc == null ? Color.FromArgb(255, 255, 255, 255) : Color.FromArgb(dc.AlphaColor, dc.RedColor, dc.GreenColor, dc.BlueColor);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if(value is Color == false)
				return null;

			var mediaColor = (Color)value;

			// The converter parameter must parse as an int, since it becomes the new object's
			// LabelId. The four channels are copied byte for byte, e.g. A=255, R=0 gives
			// AlphaColor 255, RedColor 0.
			var diagramColor = new ApplicationConfigDiagramColor
			{
				LabelId = int.Parse(parameter.ToString()),
				AlphaColor = mediaColor.A,
				RedColor = mediaColor.R,
				GreenColor = mediaColor.G,
				BlueColor = mediaColor.B
			};

			return diagramColor;
		}

	}
}
