// Stand-in for DevExpress.Xpf.Printing (DevExpress WPF Printing): the document preview control and
// window and the report preview model.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.XtraReports;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/printing", "DevExpress.Xpf.Printing")]
[assembly: XmlnsPrefix("http://schemas.devexpress.com/winfx/2008/xaml/printing", "dxp")]

namespace DevExpress.Xpf.Printing
{
    /// <summary>
    /// The preview model of a report.
    /// </summary>
    public class XtraReportPreviewModel
    {
        public XtraReportPreviewModel(IReport report)
        {
            Report = report;
        }

        public IReport Report { get; private set; }
    }

    /// <summary>
    /// Shows the document of its model.
    /// </summary>
    public class DocumentPreview : Control
    {
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(object), typeof(DocumentPreview));

        public object Model
        {
            get { return GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }
    }

    /// <summary>
    /// A window holding a document preview of its model.
    /// </summary>
    public class DocumentPreviewWindow : Window
    {
        private readonly DocumentPreview _preview = new DocumentPreview();

        public DocumentPreviewWindow()
        {
            Content = _preview;
        }

        public object Model
        {
            get { return _preview.Model; }
            set { _preview.Model = value; }
        }
    }
}
