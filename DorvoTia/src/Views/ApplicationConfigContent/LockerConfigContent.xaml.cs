/*
 * Code-behind for the locker settings page; loads its XAML layout.
 */
namespace DorvoTia.Views.ApplicationConfigContent
{
    public partial class LockerConfigContent
    {
        public LockerConfigContent()
        {
            InitializeComponent();
        }
    }
}
