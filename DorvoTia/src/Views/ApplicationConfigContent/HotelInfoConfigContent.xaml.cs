/*
 * Code-behind for the hotel info settings page; loads its XAML layout.
 */
namespace DorvoTia.Views.ApplicationConfigContent
{
    public partial class HotelInfoConfigContent
    {
        public HotelInfoConfigContent()
        {
            InitializeComponent();
        }
    }
}
