/*
 * Base control for workspace views. It holds a dock layout manager and a document panel that are
 * set from outside, a title and a modal flag that defaults to true. It also offers an empty
 * CleanUp hook.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Docking;
using GardaLia.Hotel.ViewModel;

namespace DorvoTia.Views.Base
{
    public class BaseView : UserControl, IWorkspace
    {      
        public bool IsModal { get; protected set; }

        public BaseView()
        {
            IsModal = true;
        }

        public DockLayoutManager LayoutManager { get; set; }
        public DocumentPanel DocumentPanel { get; set; }
        public string Title { get; protected set; }
        public virtual void CleanUp()
        {
        }
    }
}
