namespace GardaLia.Hotel.ViewModel.Reports.Schema
{
    partial class RoomsCleaningReportSchema
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoomsCleaningReportSchema));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.CurrentUser = new DevExpress.XtraReports.Parameters.Parameter();
            this.DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            this.RoomCleaningDetailContent = new DevExpress.XtraReports.UI.DetailBand();
            this.lblDescription = new DevExpress.XtraReports.UI.XRLabel();
            this.tableContent = new DevExpress.XtraReports.UI.XRTable();
            this.rowDetailContent = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellRoomNoValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellRoomStandardValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellStatusValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSurnameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellDepartureDateValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellAdultValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChildrenValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTemplateValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.RoomCleaningGroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.tableHeader = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellRoomNo = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellRoomStandard = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellStatus = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblSurname = new DevExpress.XtraReports.UI.XRTableCell();
            this.cllArrivalDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellDepartureDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellAdults = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellChildren = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTemplate = new DevExpress.XtraReports.UI.XRTableCell();
            this.bsRoomsCleaning = new System.Windows.Forms.BindingSource(this.components);
            this.emptyDescription = new DevExpress.XtraReports.UI.FormattingRule();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblDate = new DevExpress.XtraReports.UI.XRLabel();
            this.Date = new DevExpress.XtraReports.Parameters.Parameter();
            this.lblReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.baseReport1 = new GardaLia.Hotel.ViewModel.Reports.Schema.BaseReport();
            this.reportHeaderBand1 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.lblReportFooter = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportFooterInfo = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this.tableContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRoomsCleaning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // TopMargin
            // 
            resources.ApplyResources(this.TopMargin, "TopMargin");
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // BottomMargin
            // 
            resources.ApplyResources(this.BottomMargin, "BottomMargin");
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // CurrentUser
            // 
            this.CurrentUser.Name = "CurrentUser";
            this.CurrentUser.Visible = false;
            // 
            // DetailReport
            // 
            this.DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.RoomCleaningDetailContent,
            this.RoomCleaningGroupHeader});
            this.DetailReport.DataSource = this.bsRoomsCleaning;
            this.DetailReport.Level = 0;
            this.DetailReport.Name = "DetailReport";
            // 
            // RoomCleaningDetailContent
            // 
            this.RoomCleaningDetailContent.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblDescription,
            this.tableContent});
            resources.ApplyResources(this.RoomCleaningDetailContent, "RoomCleaningDetailContent");
            this.RoomCleaningDetailContent.Name = "RoomCleaningDetailContent";
            // 
            // lblDescription
            // 
            this.lblDescription.Borders = DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            this.lblDescription.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Notes", "{0}")});
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new DevExpress.XtraPrinting.PaddingInfo(4, 0, 0, 0, 100F);
            this.lblDescription.StylePriority.UseBorders = false;
            this.lblDescription.StylePriority.UseFont = false;
            this.lblDescription.StylePriority.UsePadding = false;
            this.lblDescription.StylePriority.UseTextAlignment = false;
            // 
            // tableContent
            // 
            resources.ApplyResources(this.tableContent, "tableContent");
            this.tableContent.Name = "tableContent";
            this.tableContent.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.rowDetailContent});
            this.tableContent.StylePriority.UseFont = false;
            // 
            // rowDetailContent
            // 
            this.rowDetailContent.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellRoomNoValue,
            this.cellRoomStandardValue,
            this.cellStatusValue,
            this.cellSurnameValue,
            this.xrTableCell2,
            this.cellDepartureDateValue,
            this.xrTableCell3,
            this.xrTableCell5,
            this.cellAdultValue,
            this.cellChildrenValue,
            this.cellTemplateValue});
            this.rowDetailContent.Name = "rowDetailContent";
            this.rowDetailContent.Weight = 1D;
            // 
            // cellRoomNoValue
            // 
            this.cellRoomNoValue.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.cellRoomNoValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "RoomName")});
            this.cellRoomNoValue.Name = "cellRoomNoValue";
            this.cellRoomNoValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(4, 0, 0, 0, 100F);
            this.cellRoomNoValue.StylePriority.UseBorders = false;
            this.cellRoomNoValue.StylePriority.UsePadding = false;
            this.cellRoomNoValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellRoomNoValue, "cellRoomNoValue");
            this.cellRoomNoValue.Weight = 0.23857534009632317D;
            // 
            // cellRoomStandardValue
            // 
            this.cellRoomStandardValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Standard")});
            this.cellRoomStandardValue.Name = "cellRoomStandardValue";
            this.cellRoomStandardValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellRoomStandardValue, "cellRoomStandardValue");
            this.cellRoomStandardValue.Weight = 0.23346697650103634D;
            // 
            // cellStatusValue
            // 
            this.cellStatusValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Status")});
            this.cellStatusValue.Name = "cellStatusValue";
            this.cellStatusValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellStatusValue, "cellStatusValue");
            this.cellStatusValue.Weight = 0.17587068147692853D;
            // 
            // cellSurnameValue
            // 
            this.cellSurnameValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Surname")});
            this.cellSurnameValue.Name = "cellSurnameValue";
            this.cellSurnameValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellSurnameValue, "cellSurnameValue");
            this.cellSurnameValue.Weight = 0.41252123836864973D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ArrivalDate", "{0:yyyy-MM-dd HH:mm}")});
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.xrTableCell2, "xrTableCell2");
            this.xrTableCell2.Weight = 0.3554721749968888D;
            // 
            // cellDepartureDateValue
            // 
            this.cellDepartureDateValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "DepartureDate", "{0:yyyy-MM-dd HH:mm}")});
            this.cellDepartureDateValue.Name = "cellDepartureDateValue";
            this.cellDepartureDateValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellDepartureDateValue, "cellDepartureDateValue");
            this.cellDepartureDateValue.Weight = 0.35547159439508424D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Day")});
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.xrTableCell3, "xrTableCell3");
            this.xrTableCell3.Weight = 0.14960694350520734D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Nights")});
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.xrTableCell5, "xrTableCell5");
            this.xrTableCell5.Weight = 0.14960694350520734D;
            // 
            // cellAdultValue
            // 
            this.cellAdultValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "AdultCount")});
            this.cellAdultValue.Name = "cellAdultValue";
            this.cellAdultValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellAdultValue, "cellAdultValue");
            this.cellAdultValue.Weight = 0.15308847807285555D;
            // 
            // cellChildrenValue
            // 
            this.cellChildrenValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Children")});
            this.cellChildrenValue.Name = "cellChildrenValue";
            this.cellChildrenValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellChildrenValue, "cellChildrenValue");
            this.cellChildrenValue.Weight = 0.14391721472334568D;
            // 
            // cellTemplateValue
            // 
            this.cellTemplateValue.Borders = DevExpress.XtraPrinting.BorderSide.Right;
            this.cellTemplateValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Template")});
            this.cellTemplateValue.Name = "cellTemplateValue";
            this.cellTemplateValue.StylePriority.UseBorders = false;
            this.cellTemplateValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellTemplateValue, "cellTemplateValue");
            this.cellTemplateValue.Weight = 0.2655272620529495D;
            // 
            // RoomCleaningGroupHeader
            // 
            this.RoomCleaningGroupHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tableHeader});
            resources.ApplyResources(this.RoomCleaningGroupHeader, "RoomCleaningGroupHeader");
            this.RoomCleaningGroupHeader.Name = "RoomCleaningGroupHeader";
            // 
            // tableHeader
            // 
            resources.ApplyResources(this.tableHeader, "tableHeader");
            this.tableHeader.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tableHeader.Name = "tableHeader";
            this.tableHeader.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.tableHeader.StylePriority.UseBackColor = false;
            this.tableHeader.StylePriority.UseBorders = false;
            this.tableHeader.StylePriority.UseFont = false;
            this.tableHeader.StylePriority.UseForeColor = false;
            this.tableHeader.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellRoomNo,
            this.cellRoomStandard,
            this.cellStatus,
            this.lblSurname,
            this.cllArrivalDate,
            this.cellDepartureDate,
            this.xrTableCell1,
            this.xrTableCell4,
            this.cellAdults,
            this.cellChildren,
            this.cellTemplate});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // cellRoomNo
            // 
            resources.ApplyResources(this.cellRoomNo, "cellRoomNo");
            this.cellRoomNo.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.cellRoomNo.Name = "cellRoomNo";
            this.cellRoomNo.StylePriority.UseBorderColor = false;
            this.cellRoomNo.StylePriority.UseBorders = false;
            this.cellRoomNo.Weight = 0.26213510727755984D;
            // 
            // cellRoomStandard
            // 
            resources.ApplyResources(this.cellRoomStandard, "cellRoomStandard");
            this.cellRoomStandard.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.cellRoomStandard.Name = "cellRoomStandard";
            this.cellRoomStandard.StylePriority.UseBorderColor = false;
            this.cellRoomStandard.StylePriority.UseBorders = false;
            this.cellRoomStandard.Weight = 0.2565223132539213D;
            // 
            // cellStatus
            // 
            resources.ApplyResources(this.cellStatus, "cellStatus");
            this.cellStatus.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.cellStatus.Name = "cellStatus";
            this.cellStatus.StylePriority.UseBorderColor = false;
            this.cellStatus.StylePriority.UseBorders = false;
            this.cellStatus.Weight = 0.19323814077971943D;
            // 
            // lblSurname
            // 
            resources.ApplyResources(this.lblSurname, "lblSurname");
            this.lblSurname.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.lblSurname.Name = "lblSurname";
            this.lblSurname.StylePriority.UseBorderColor = false;
            this.lblSurname.StylePriority.UseBorders = false;
            this.lblSurname.Weight = 0.45325866970981427D;
            // 
            // cllArrivalDate
            // 
            resources.ApplyResources(this.cllArrivalDate, "cllArrivalDate");
            this.cllArrivalDate.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.cllArrivalDate.Name = "cllArrivalDate";
            this.cllArrivalDate.StylePriority.UseBorderColor = false;
            this.cllArrivalDate.StylePriority.UseBorders = false;
            this.cllArrivalDate.Weight = 0.3905753778030835D;
            // 
            // cellDepartureDate
            // 
            resources.ApplyResources(this.cellDepartureDate, "cellDepartureDate");
            this.cellDepartureDate.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.cellDepartureDate.Name = "cellDepartureDate";
            this.cellDepartureDate.StylePriority.UseBorderColor = false;
            this.cellDepartureDate.StylePriority.UseBorders = false;
            this.cellDepartureDate.Weight = 0.3905754078658841D;
            // 
            // xrTableCell1
            // 
            resources.ApplyResources(this.xrTableCell1, "xrTableCell1");
            this.xrTableCell1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseBorderColor = false;
            this.xrTableCell1.StylePriority.UseBorders = false;
            this.xrTableCell1.Weight = 0.16373143699649118D;
            // 
            // xrTableCell4
            // 
            resources.ApplyResources(this.xrTableCell4, "xrTableCell4");
            this.xrTableCell4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseBorderColor = false;
            this.xrTableCell4.StylePriority.UseBorders = false;
            this.xrTableCell4.Weight = 0.16503021719516658D;
            // 
            // cellAdults
            // 
            resources.ApplyResources(this.cellAdults, "cellAdults");
            this.cellAdults.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.cellAdults.Name = "cellAdults";
            this.cellAdults.StylePriority.UseBorderColor = false;
            this.cellAdults.StylePriority.UseBorders = false;
            this.cellAdults.Weight = 0.16820619327911634D;
            // 
            // cellChildren
            // 
            resources.ApplyResources(this.cellChildren, "cellChildren");
            this.cellChildren.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.cellChildren.Name = "cellChildren";
            this.cellChildren.StylePriority.UseBorderColor = false;
            this.cellChildren.StylePriority.UseBorders = false;
            this.cellChildren.Weight = 0.15812930730352526D;
            // 
            // cellTemplate
            // 
            resources.ApplyResources(this.cellTemplate, "cellTemplate");
            this.cellTemplate.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.cellTemplate.Name = "cellTemplate";
            this.cellTemplate.StylePriority.UseBorderColor = false;
            this.cellTemplate.StylePriority.UseBorders = false;
            this.cellTemplate.Weight = 0.2917488869830728D;
            // 
            // bsRoomsCleaning
            // 
            this.bsRoomsCleaning.DataSource = typeof(GardaLia.Hotel.Dal.Entities.Reports.RoomCleaningReport);
            // 
            // emptyDescription
            // 
            this.emptyDescription.Condition = " IsNullOrEmpty([Notes])  == True";
            this.emptyDescription.DataMember = null;
            this.emptyDescription.DataSource = this.bsRoomsCleaning;
            this.emptyDescription.Formatting.BackColor = System.Drawing.Color.White;
            this.emptyDescription.Formatting.Visible = DevExpress.Utils.DefaultBoolean.False;
            this.emptyDescription.Name = "emptyDescription";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblDate,
            this.lblReportTitle});
            resources.ApplyResources(this.ReportHeader, "ReportHeader");
            this.ReportHeader.Name = "ReportHeader";
            // 
            // lblDate
            // 
            this.lblDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.Date, "Text", "")});
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            this.lblDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDate.StylePriority.UseFont = false;
            this.lblDate.StylePriority.UseTextAlignment = false;
            // 
            // Date
            // 
            this.Date.Name = "Date";
            this.Date.ValueInfo = "\"\"";
            this.Date.Visible = false;
            // 
            // lblReportTitle
            // 
            resources.ApplyResources(this.lblReportTitle, "lblReportTitle");
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblReportTitle.StylePriority.UseBackColor = false;
            this.lblReportTitle.StylePriority.UseFont = false;
            this.lblReportTitle.StylePriority.UseForeColor = false;
            this.lblReportTitle.StylePriority.UseTextAlignment = false;
            // 
            // baseReport1
            // 
            this.baseReport1.Model = null;
            this.baseReport1.Name = "baseReport1";
            this.baseReport1.PageHeight = 1100;
            this.baseReport1.PageWidth = 850;
            this.baseReport1.Version = "12.2";
            // 
            // reportHeaderBand1
            // 
            resources.ApplyResources(this.reportHeaderBand1, "reportHeaderBand1");
            this.reportHeaderBand1.Name = "reportHeaderBand1";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblReportFooter});
            resources.ApplyResources(this.ReportFooter, "ReportFooter");
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.PrintAtBottom = true;
            // 
            // lblReportFooter
            // 
            this.lblReportFooter.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.ReportFooterInfo, "Text", "")});
            resources.ApplyResources(this.lblReportFooter, "lblReportFooter");
            this.lblReportFooter.Name = "lblReportFooter";
            this.lblReportFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblReportFooter.StylePriority.UseFont = false;
            this.lblReportFooter.StylePriority.UseTextAlignment = false;
            // 
            // ReportFooterInfo
            // 
            this.ReportFooterInfo.Name = "ReportFooterInfo";
            this.ReportFooterInfo.ValueInfo = "\"\"";
            this.ReportFooterInfo.Visible = false;
            // 
            // RoomsCleaningReportSchema
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.DetailReport,
            this.ReportHeader,
            this.ReportFooter});
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.emptyDescription});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 0, 0);
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.CurrentUser,
            this.Date,
            this.ReportFooterInfo});
            this.Version = "12.2";
            ((System.ComponentModel.ISupportInitialize)(this.tableContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRoomsCleaning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.Parameters.Parameter CurrentUser;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.DetailBand RoomCleaningDetailContent;
        private DevExpress.XtraReports.UI.GroupHeaderBand RoomCleaningGroupHeader;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private BaseReport baseReport1;
        private DevExpress.XtraReports.UI.ReportHeaderBand reportHeaderBand1;
        private DevExpress.XtraReports.UI.XRLabel lblReportTitle;
        private DevExpress.XtraReports.Parameters.Parameter Date;
        private DevExpress.XtraReports.UI.XRLabel lblDate;
        private DevExpress.XtraReports.UI.XRTable tableContent;
        private DevExpress.XtraReports.UI.XRTableRow rowDetailContent;
        private DevExpress.XtraReports.UI.XRTableCell cellRoomNoValue;
        private DevExpress.XtraReports.UI.XRTableCell cellSurnameValue;
        private DevExpress.XtraReports.UI.XRTableCell cellDepartureDateValue;
        private DevExpress.XtraReports.UI.XRTable tableHeader;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell cellRoomNo;
        private DevExpress.XtraReports.UI.XRTableCell cellRoomStandard;
        private DevExpress.XtraReports.UI.XRTableCell lblSurname;
        private DevExpress.XtraReports.UI.XRTableCell cellRoomStandardValue;
        private DevExpress.XtraReports.UI.XRTableCell cellAdultValue;
        private DevExpress.XtraReports.UI.XRTableCell cellChildrenValue;
        private DevExpress.XtraReports.UI.XRTableCell cellDepartureDate;
        private DevExpress.XtraReports.UI.XRTableCell cellAdults;
        private DevExpress.XtraReports.UI.XRTableCell cellChildren;
        private System.Windows.Forms.BindingSource bsRoomsCleaning;
        private DevExpress.XtraReports.UI.XRTableCell cellStatusValue;
        private DevExpress.XtraReports.UI.XRTableCell cellStatus;
        private DevExpress.XtraReports.UI.XRLabel lblDescription;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell cllArrivalDate;
        private DevExpress.XtraReports.Parameters.Parameter ReportFooterInfo;
        private DevExpress.XtraReports.UI.XRLabel lblReportFooter;
        private DevExpress.XtraReports.UI.XRTableCell cellTemplateValue;
        private DevExpress.XtraReports.UI.XRTableCell cellTemplate;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.FormattingRule emptyDescription;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
    }
}
