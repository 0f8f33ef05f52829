/*
 * Code-behind for the DeparturesContent view; its constructor only loads the XAML markup.
 */
namespace DorvoTia.Views
{
    public partial class DeparturesContent
    {
        public DeparturesContent()
        {
            InitializeComponent();
        }
    }
}
