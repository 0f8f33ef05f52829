/*
 * Window that hosts a document preview; it supplies the preview as its DefaultFocusControl and
 * returns an empty string as its ViewNamespace, with no other logic.
 */
using DorvoTia.Properties;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using log4net;
using GardaLia.Hotel.ViewModel;
using DevExpress.Xpf.Core;
using System.Windows.Controls;
using System.Windows;

namespace DorvoTia.Views
{
    public partial class ReportView : BaseWindow
    {
        protected override Control DefaultFocusControl
        {
            get { return documentPreview; }
        }

        protected override string ViewNamespace
        {
            get { return string.Empty; }
        }

        public ReportView()
        {
            InitializeComponent();
        }
    }
}
