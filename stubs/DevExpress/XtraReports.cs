// Stand-in for DevExpress XtraReports (DevExpress.XtraReports, .UI and .Parameters): the report,
// band, control, binding, style and parameter types that the report designers of
// GardaLia.Hotel.ViewModel set up. It keeps the layout the designers describe; it lays out and
// prints no pages.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports
{
    /// <summary>
    /// A report that a preview can show.
    /// </summary>
    public interface IReport
    {
        void CreateDocument(bool buildPagesInBackground);
    }
}

namespace DevExpress.XtraReports.Parameters
{
    /// <summary>
    /// A named value the report's controls can bind to.
    /// </summary>
    public class Parameter : Component
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public bool Visible { get; set; }
        public string ValueInfo { get; set; }
    }

    /// <summary>
    /// The report's parameters, looked up by name; an unknown name gives null.
    /// </summary>
    public class ParameterCollection : DevExpress.XtraReports.UI.ReportItemCollection<Parameter>
    {
        public Parameter this[string name]
        {
            get { return this.FirstOrDefault(c => c.Name == name); }
        }
    }
}

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// The list type of every report collection; the designers fill them with AddRange.
    /// </summary>
    public class ReportItemCollection<T> : Collection<T>
    {
        public void AddRange(T[] items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }
    }

    /// <summary>
    /// How far a summary runs before it starts again.
    /// </summary>
    public enum SummaryRunning
    {
        None,
        Group,
        Page,
        Report
    }

    /// <summary>
    /// Which of a control's own appearance settings win over its style.
    /// </summary>
    public class StylePriority
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseBorders { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UsePadding { get; set; }
        public bool UseTextAlignment { get; set; }
    }

    /// <summary>
    /// Binds a property of a report control to a data member or to a parameter.
    /// </summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember)
            : this(propertyName, dataSource, dataMember, string.Empty)
        {
        }

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public XRBinding(Parameter parameter, string propertyName, string formatString)
        {
            Parameter = parameter;
            PropertyName = propertyName;
            FormatString = formatString;
        }

        public string PropertyName { get; private set; }
        public object DataSource { get; private set; }
        public string DataMember { get; private set; }
        public string FormatString { get; private set; }
        public Parameter Parameter { get; private set; }
    }

    /// <summary>
    /// A running total printed by a label or cell.
    /// </summary>
    public class XRSummary
    {
        public SummaryRunning Running { get; set; }
    }

    /// <summary>
    /// Appearance shared by the report's controls.
    /// </summary>
    public class XRControlStyle : Component
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderDashStyle BorderDashStyle { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    /// <summary>
    /// What a formatting rule changes on the controls it applies to.
    /// </summary>
    public class Formatting
    {
        public Color BackColor { get; set; }
        public DefaultBoolean Visible { get; set; }
    }

    /// <summary>
    /// Formatting applied where its condition holds for the data row.
    /// </summary>
    public class FormattingRule : Component
    {
        private readonly Formatting _formatting = new Formatting();

        public string Name { get; set; }
        public string Condition { get; set; }
        public string DataMember { get; set; }
        public object DataSource { get; set; }
        public Formatting Formatting { get { return _formatting; } }
    }

    /// <summary>
    /// Base of every element of a report: its appearance, data bindings and child controls.
    /// </summary>
    public class XRControl : Component
    {
        private readonly ReportItemCollection<XRControl> _controls = new ReportItemCollection<XRControl>();
        private readonly ReportItemCollection<XRBinding> _dataBindings = new ReportItemCollection<XRBinding>();
        private readonly StylePriority _stylePriority = new StylePriority();

        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderDashStyle BorderDashStyle { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public string StyleName { get; set; }
        public string OddStyleName { get; set; }
        public string EvenStyleName { get; set; }
        public ReportItemCollection<XRControl> Controls { get { return _controls; } }
        public ReportItemCollection<XRBinding> DataBindings { get { return _dataBindings; } }
        public StylePriority StylePriority { get { return _stylePriority; } }
    }

    public class XRLabel : XRControl
    {
        public XRSummary Summary { get; set; }
    }

    public class XRLine : XRControl
    {
    }

    public class XRPageInfo : XRControl
    {
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; }
    }

    public class XRTableRow : XRControl
    {
        private readonly ReportItemCollection<XRTableCell> _cells = new ReportItemCollection<XRTableCell>();

        public double Weight { get; set; }
        public ReportItemCollection<XRTableCell> Cells { get { return _cells; } }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        private readonly ReportItemCollection<XRTableRow> _rows = new ReportItemCollection<XRTableRow>();

        public ReportItemCollection<XRTableRow> Rows { get { return _rows; } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A horizontal strip of the report printed once per its place (page, group, row...).
    /// </summary>
    public class Band : XRControl
    {
        public bool Expanded { get; set; } = true;
    }

    public class DetailBand : Band
    {
    }

    public class TopMarginBand : Band
    {
    }

    public class BottomMarginBand : Band
    {
    }

    public class GroupHeaderBand : Band
    {
    }

    public class PageFooterBand : Band
    {
    }

    public class ReportHeaderBand : Band
    {
    }

    public class ReportFooterBand : Band
    {
        public bool PrintAtBottom { get; set; }
    }

    /// <summary>
    /// A band holding its own bands over a data source: the report itself or a detail report.
    /// </summary>
    public class XtraReportBase : Band
    {
        private readonly ReportItemCollection<Band> _bands = new ReportItemCollection<Band>();

        public ReportItemCollection<Band> Bands { get { return _bands; } }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
    }

    public class DetailReportBand : XtraReportBase
    {
        public int Level { get; set; }
    }

    /// <summary>
    /// A report: its bands, page settings, styles, formatting rules and parameters.
    /// </summary>
    public class XtraReport : XtraReportBase, IReport, ISupportInitialize
    {
        private readonly ParameterCollection _parameters = new ParameterCollection();
        private readonly ReportItemCollection<FormattingRule> _formattingRuleSheet = new ReportItemCollection<FormattingRule>();
        private readonly ReportItemCollection<XRControlStyle> _styleSheet = new ReportItemCollection<XRControlStyle>();

        public ParameterCollection Parameters { get { return _parameters; } }
        public ReportItemCollection<FormattingRule> FormattingRuleSheet { get { return _formattingRuleSheet; } }
        public ReportItemCollection<XRControlStyle> StyleSheet { get { return _styleSheet; } }
        public bool Landscape { get; set; }
        public Margins Margins { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public string Version { get; set; }

        /// <summary>
        /// The stand-in builds no pages; the report keeps its layout and values for the preview.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
