/*
 * Code-behind for a user control that only loads its XAML-defined content and adds no behavior of
 * its own.
 */
using System.Windows.Controls;
using GardaLia.Hotel.ViewModel;

namespace DorvoTia.Views.ApplicationConfigContent
{
    /// <summary>
    /// Interaction logic for DiagramRefreshContent.xaml
    /// </summary>
    public partial class DiagramRefreshContent : UserControl
    {

        public DiagramRefreshContent()
        {
            InitializeComponent();
        }
    }
}
