/*
 * Code-behind for the arrivals content; loads its XAML layout.
 */
namespace DorvoTia.Views
{
    public partial class ArrivalsContent
    {
        public ArrivalsContent()
        {
            InitializeComponent();
        }
    }
}
