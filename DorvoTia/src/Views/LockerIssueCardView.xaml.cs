/*
 * Hosts the locker card issuing window. Focus starts on the card type list, ViewNamespace returns
 * a fixed namespace string, and ClearViewModel asks the view model locator to clear this view's
 * model.
 */
using System.Windows.Controls;

namespace DorvoTia.Views
{
    /// <summary>
    /// Interaction logic for LockerIssueCardView.xaml
    /// </summary>
    public partial class LockerIssueCardView : BaseWindow
    {
        public LockerIssueCardView()
        {
            InitializeComponent();
        }

        protected override Control DefaultFocusControl
        {
            get { return lstCardType; }
        }

        protected override string ViewNamespace
        {
            get
            {
                return "DorvoTia.Views.LockerIssueCardView";
            }
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            locator.ClearLockerIssueCardView();
        }
    }
}
