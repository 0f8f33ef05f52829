/*
 * Code-behind for the common settings page; loads its XAML layout.
 */
namespace DorvoTia.Views.ApplicationConfigContent
{
    public partial class CommonConfigContent
    {
        public CommonConfigContent()
        {
            InitializeComponent();
        }
    }
}
