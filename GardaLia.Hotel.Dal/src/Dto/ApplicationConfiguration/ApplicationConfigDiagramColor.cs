/*
 * Stores one ARGB colour per LabelId. The constructor sets all four channels to 255, so a new
 * entry is opaque white until it is changed.
 */
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto.ApplicationConfiguration
{
    public class ApplicationConfigDiagramColor : BaseEntity<int>
    {
        public ApplicationConfigDiagramColor()
        {
            AlphaColor = 255;
            RedColor = 255;
            GreenColor = 255;
            BlueColor = 255;
        }

        public virtual int LabelId { get; set; }
        public virtual byte AlphaColor { get; set; }
        public virtual byte RedColor { get; set; }
        public virtual byte GreenColor { get; set; }
        public virtual byte BlueColor { get; set; }
    }
}
