/*
 * Code-behind for the diagram color settings page; loads its XAML layout.
 */
namespace DorvoTia.Views.ApplicationConfigContent
{
    public partial class DiagramColorConfigContent
    {
        public DiagramColorConfigContent()
        {
            InitializeComponent();
        }
    }
}
