namespace GardaLia.Hotel.ViewModel.Reports.Schema
{
    partial class InvoiceReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceReport));
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.InvoiceDetail = new DevExpress.XtraReports.UI.DetailReportBand();
            this.InvoiceDetailData = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellPositionValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellDateValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellProductValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellQuantityValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellUnitValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellPriceValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellVatValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellPriceVatValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTotalAmountValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.InvoiceDetailGroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.tableInvoiceHeader = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellPosition = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSaleDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellProduct = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellQuantity = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellUnit = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellPrice = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellVat = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellPriceVat = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTotalAmount = new DevExpress.XtraReports.UI.XRTableCell();
            this.bsInvoiceDetails = new System.Windows.Forms.BindingSource(this.components);
            this.bsInvoiceHeader = new System.Windows.Forms.BindingSource(this.components);
            this.InvoiceVatSummaryDetail = new DevExpress.XtraReports.UI.DetailReportBand();
            this.VatSummaryDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellRateSummaryValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellNetSummaryValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellVatSummaryValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTotalSummaryValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.VatSummaryGroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellRateSummary = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellNetSummary = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellVatSummary = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTotalSummary = new DevExpress.XtraReports.UI.XRTableCell();
            this.ReportFooter1 = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrTable7 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellTotalSummaryHeader = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTotalNetHeader = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTotalVatHeader = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTotalValueHeader = new DevExpress.XtraReports.UI.XRTableCell();
            this.bsVatSummary = new System.Windows.Forms.BindingSource(this.components);
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.CreateInvoiceData = new DevExpress.XtraReports.Parameters.Parameter();
            this.lblInvoiceNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.InvoiceNumber = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.lblPaymentTerm = new DevExpress.XtraReports.UI.XRLabel();
            this.PaymentTerm = new DevExpress.XtraReports.Parameters.Parameter();
            this.lblPaymentForm = new DevExpress.XtraReports.UI.XRLabel();
            this.PaymentType = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTable6 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblCustomer = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellCustomerName = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellCustomerStreet = new DevExpress.XtraReports.UI.XRTableCell();
            this.CustomerStreet = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell43 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellCustomerCity = new DevExpress.XtraReports.UI.XRTableCell();
            this.CustomerCity = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell46 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellCustomerVat = new DevExpress.XtraReports.UI.XRTableCell();
            this.CustomerEuVAT = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTable5 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblSeller = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSellerName = new DevExpress.XtraReports.UI.XRTableCell();
            this.SellerName = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell34 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSellerStreet = new DevExpress.XtraReports.UI.XRTableCell();
            this.SellerStreet = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSellerCity = new DevExpress.XtraReports.UI.XRTableCell();
            this.SellerCity = new DevExpress.XtraReports.Parameters.Parameter();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSellerVAT = new DevExpress.XtraReports.UI.XRTableCell();
            this.SellerEuVAT = new DevExpress.XtraReports.Parameters.Parameter();
            this.lblSaleDate = new DevExpress.XtraReports.UI.XRLabel();
            this.SaleDate = new DevExpress.XtraReports.Parameters.Parameter();
            this.Subtitle = new DevExpress.XtraReports.Parameters.Parameter();
            this.TotalAmountText = new DevExpress.XtraReports.Parameters.Parameter();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.CurrentUser = new DevExpress.XtraReports.Parameters.Parameter();
            this.lblSellerSign = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDotLine2 = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCustomerSign = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDotLine1 = new DevExpress.XtraReports.UI.XRLabel();
            this.cellTotalToPayText = new DevExpress.XtraReports.UI.XRLabel();
            this.TotalToPay = new DevExpress.XtraReports.Parameters.Parameter();
            this.TableHeader = new DevExpress.XtraReports.UI.XRControlStyle();
            this.EvenRow = new DevExpress.XtraReports.UI.XRControlStyle();
            this.OddRow = new DevExpress.XtraReports.UI.XRControlStyle();
            this.ReportFooterInfo = new DevExpress.XtraReports.Parameters.Parameter();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableInvoiceHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoiceDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoiceHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsVatSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Expanded = false;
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
            // InvoiceDetail
            // 
            this.InvoiceDetail.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.InvoiceDetailData,
            this.InvoiceDetailGroupHeader});
            this.InvoiceDetail.DataSource = this.bsInvoiceDetails;
            this.InvoiceDetail.Level = 0;
            this.InvoiceDetail.Name = "InvoiceDetail";
            // 
            // InvoiceDetailData
            // 
            this.InvoiceDetailData.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            resources.ApplyResources(this.InvoiceDetailData, "InvoiceDetailData");
            this.InvoiceDetailData.Name = "InvoiceDetailData";
            // 
            // xrTable1
            // 
            this.xrTable1.EvenStyleName = "EvenRow";
            resources.ApplyResources(this.xrTable1, "xrTable1");
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.OddStyleName = "OddRow";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellPositionValue,
            this.cellDateValue,
            this.cellProductValue,
            this.cellQuantityValue,
            this.cellUnitValue,
            this.cellPriceValue,
            this.cellVatValue,
            this.cellPriceVatValue,
            this.cellTotalAmountValue});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // cellPositionValue
            // 
            this.cellPositionValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Position")});
            this.cellPositionValue.Name = "cellPositionValue";
            this.cellPositionValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellPositionValue, "cellPositionValue");
            this.cellPositionValue.Weight = 0.48958332061767573D;
            // 
            // cellDateValue
            // 
            this.cellDateValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "SaleDate", "{0:yyyy-MM-dd}")});
            this.cellDateValue.Name = "cellDateValue";
            this.cellDateValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellDateValue, "cellDateValue");
            this.cellDateValue.Weight = 0.7079859886169435D;
            // 
            // cellProductValue
            // 
            this.cellProductValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Product.Name")});
            this.cellProductValue.Name = "cellProductValue";
            this.cellProductValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(3, 0, 0, 0, 100F);
            this.cellProductValue.StylePriority.UsePadding = false;
            this.cellProductValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellProductValue, "cellProductValue");
            this.cellProductValue.Weight = 1.2850699323018393D;
            // 
            // cellQuantityValue
            // 
            this.cellQuantityValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Quantity", "{0:n2}")});
            this.cellQuantityValue.Name = "cellQuantityValue";
            this.cellQuantityValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellQuantityValue, "cellQuantityValue");
            this.cellQuantityValue.Weight = 0.4513887430826825D;
            // 
            // cellUnitValue
            // 
            this.cellUnitValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Unit.Name")});
            this.cellUnitValue.Name = "cellUnitValue";
            this.cellUnitValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellUnitValue, "cellUnitValue");
            this.cellUnitValue.Weight = 0.5334594268798828D;
            // 
            // cellPriceValue
            // 
            this.cellPriceValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Price", "{0:n2}")});
            this.cellPriceValue.Name = "cellPriceValue";
            this.cellPriceValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellPriceValue, "cellPriceValue");
            this.cellPriceValue.Weight = 0.7447924601236979D;
            // 
            // cellVatValue
            // 
            this.cellVatValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Vat.Name")});
            this.cellVatValue.Name = "cellVatValue";
            this.cellVatValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellVatValue, "cellVatValue");
            this.cellVatValue.Weight = 0.3999665832519531D;
            // 
            // cellPriceVatValue
            // 
            this.cellPriceVatValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "PriceVat", "{0:n2}")});
            this.cellPriceVatValue.Name = "cellPriceVatValue";
            this.cellPriceVatValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellPriceVatValue, "cellPriceVatValue");
            this.cellPriceVatValue.Weight = 0.8687487233479817D;
            // 
            // cellTotalAmountValue
            // 
            this.cellTotalAmountValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalAmountVat", "{0:n2}")});
            this.cellTotalAmountValue.Name = "cellTotalAmountValue";
            this.cellTotalAmountValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellTotalAmountValue, "cellTotalAmountValue");
            this.cellTotalAmountValue.Weight = 1.0190048217773438D;
            // 
            // InvoiceDetailGroupHeader
            // 
            this.InvoiceDetailGroupHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tableInvoiceHeader});
            resources.ApplyResources(this.InvoiceDetailGroupHeader, "InvoiceDetailGroupHeader");
            this.InvoiceDetailGroupHeader.Name = "InvoiceDetailGroupHeader";
            // 
            // tableInvoiceHeader
            // 
            resources.ApplyResources(this.tableInvoiceHeader, "tableInvoiceHeader");
            this.tableInvoiceHeader.Name = "tableInvoiceHeader";
            this.tableInvoiceHeader.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow4});
            this.tableInvoiceHeader.StyleName = "TableHeader";
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellPosition,
            this.cellSaleDate,
            this.cellProduct,
            this.cellQuantity,
            this.cellUnit,
            this.cellPrice,
            this.cellVat,
            this.cellPriceVat,
            this.cellTotalAmount});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            // 
            // cellPosition
            // 
            this.cellPosition.Name = "cellPosition";
            resources.ApplyResources(this.cellPosition, "cellPosition");
            this.cellPosition.Weight = 0.48958332061767573D;
            // 
            // cellSaleDate
            // 
            this.cellSaleDate.Name = "cellSaleDate";
            resources.ApplyResources(this.cellSaleDate, "cellSaleDate");
            this.cellSaleDate.Weight = 0.7079859886169435D;
            // 
            // cellProduct
            // 
            this.cellProduct.Name = "cellProduct";
            resources.ApplyResources(this.cellProduct, "cellProduct");
            this.cellProduct.Weight = 1.2850696347554527D;
            // 
            // cellQuantity
            // 
            this.cellQuantity.Name = "cellQuantity";
            resources.ApplyResources(this.cellQuantity, "cellQuantity");
            this.cellQuantity.Weight = 0.4513889745076498D;
            // 
            // cellUnit
            // 
            this.cellUnit.Name = "cellUnit";
            resources.ApplyResources(this.cellUnit, "cellUnit");
            this.cellUnit.Weight = 0.533459955851237D;
            // 
            // cellPrice
            // 
            this.cellPrice.Name = "cellPrice";
            resources.ApplyResources(this.cellPrice, "cellPrice");
            this.cellPrice.Weight = 0.7447919311523438D;
            // 
            // cellVat
            // 
            this.cellVat.Name = "cellVat";
            resources.ApplyResources(this.cellVat, "cellVat");
            this.cellVat.Weight = 0.39996634419759103D;
            // 
            // cellPriceVat
            // 
            this.cellPriceVat.Name = "cellPriceVat";
            resources.ApplyResources(this.cellPriceVat, "cellPriceVat");
            this.cellPriceVat.Weight = 0.8687492523193361D;
            // 
            // cellTotalAmount
            // 
            this.cellTotalAmount.Name = "cellTotalAmount";
            resources.ApplyResources(this.cellTotalAmount, "cellTotalAmount");
            this.cellTotalAmount.Weight = 1.0190045979817708D;
            // 
            // bsInvoiceDetails
            // 
            this.bsInvoiceDetails.DataSource = typeof(GardaLia.Hotel.Dal.Dto.Sale.InvoiceDetail);
            // 
            // bsInvoiceHeader
            // 
            this.bsInvoiceHeader.DataSource = typeof(GardaLia.Hotel.Dal.Dto.Sale.InvoiceHeader);
            // 
            // InvoiceVatSummaryDetail
            // 
            this.InvoiceVatSummaryDetail.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.VatSummaryDetail,
            this.VatSummaryGroupHeader,
            this.ReportFooter1});
            this.InvoiceVatSummaryDetail.DataSource = this.bsVatSummary;
            this.InvoiceVatSummaryDetail.Level = 1;
            this.InvoiceVatSummaryDetail.Name = "InvoiceVatSummaryDetail";
            // 
            // VatSummaryDetail
            // 
            this.VatSummaryDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable2});
            resources.ApplyResources(this.VatSummaryDetail, "VatSummaryDetail");
            this.VatSummaryDetail.Name = "VatSummaryDetail";
            // 
            // xrTable2
            // 
            this.xrTable2.EvenStyleName = "EvenRow";
            resources.ApplyResources(this.xrTable2, "xrTable2");
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.OddStyleName = "OddRow";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2});
            this.xrTable2.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellRateSummaryValue,
            this.cellNetSummaryValue,
            this.cellVatSummaryValue,
            this.cellTotalSummaryValue});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            // 
            // cellRateSummaryValue
            // 
            this.cellRateSummaryValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "VatRateName")});
            this.cellRateSummaryValue.Name = "cellRateSummaryValue";
            this.cellRateSummaryValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.cellRateSummaryValue.StylePriority.UsePadding = false;
            this.cellRateSummaryValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellRateSummaryValue, "cellRateSummaryValue");
            this.cellRateSummaryValue.Weight = 0.601922062260284D;
            // 
            // cellNetSummaryValue
            // 
            this.cellNetSummaryValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalValue", "{0:n2}")});
            this.cellNetSummaryValue.Name = "cellNetSummaryValue";
            this.cellNetSummaryValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellNetSummaryValue.StylePriority.UsePadding = false;
            this.cellNetSummaryValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellNetSummaryValue, "cellNetSummaryValue");
            this.cellNetSummaryValue.Weight = 0.6784615575765641D;
            // 
            // cellVatSummaryValue
            // 
            this.cellVatSummaryValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "VatValue", "{0:n2}")});
            this.cellVatSummaryValue.Name = "cellVatSummaryValue";
            this.cellVatSummaryValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellVatSummaryValue.StylePriority.UsePadding = false;
            this.cellVatSummaryValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellVatSummaryValue, "cellVatSummaryValue");
            this.cellVatSummaryValue.Weight = 0.6508336559709617D;
            // 
            // cellTotalSummaryValue
            // 
            this.cellTotalSummaryValue.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalValueVat", "{0:n2}")});
            this.cellTotalSummaryValue.Name = "cellTotalSummaryValue";
            this.cellTotalSummaryValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellTotalSummaryValue.StylePriority.UsePadding = false;
            this.cellTotalSummaryValue.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(this.cellTotalSummaryValue, "cellTotalSummaryValue");
            this.cellTotalSummaryValue.Weight = 0.7341672327183425D;
            // 
            // VatSummaryGroupHeader
            // 
            this.VatSummaryGroupHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3});
            resources.ApplyResources(this.VatSummaryGroupHeader, "VatSummaryGroupHeader");
            this.VatSummaryGroupHeader.Name = "VatSummaryGroupHeader";
            // 
            // xrTable3
            // 
            resources.ApplyResources(this.xrTable3, "xrTable3");
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3});
            this.xrTable3.StyleName = "TableHeader";
            this.xrTable3.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellRateSummary,
            this.cellNetSummary,
            this.cellVatSummary,
            this.cellTotalSummary});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            // 
            // cellRateSummary
            // 
            this.cellRateSummary.Name = "cellRateSummary";
            resources.ApplyResources(this.cellRateSummary, "cellRateSummary");
            this.cellRateSummary.Weight = 0.6019221654897993D;
            // 
            // cellNetSummary
            // 
            this.cellNetSummary.Name = "cellNetSummary";
            resources.ApplyResources(this.cellNetSummary, "cellNetSummary");
            this.cellNetSummary.Weight = 0.6784614992456692D;
            // 
            // cellVatSummary
            // 
            this.cellVatSummary.Name = "cellVatSummary";
            resources.ApplyResources(this.cellVatSummary, "cellVatSummary");
            this.cellVatSummary.Weight = 0.6508337563393369D;
            // 
            // cellTotalSummary
            // 
            this.cellTotalSummary.Name = "cellTotalSummary";
            resources.ApplyResources(this.cellTotalSummary, "cellTotalSummary");
            this.cellTotalSummary.Weight = 0.7341671997053242D;
            // 
            // ReportFooter1
            // 
            this.ReportFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable7});
            resources.ApplyResources(this.ReportFooter1, "ReportFooter1");
            this.ReportFooter1.Name = "ReportFooter1";
            // 
            // xrTable7
            // 
            this.xrTable7.EvenStyleName = "EvenRow";
            resources.ApplyResources(this.xrTable7, "xrTable7");
            this.xrTable7.Name = "xrTable7";
            this.xrTable7.OddStyleName = "OddRow";
            this.xrTable7.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow13});
            this.xrTable7.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellTotalSummaryHeader,
            this.cellTotalNetHeader,
            this.cellTotalVatHeader,
            this.cellTotalValueHeader});
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Weight = 1D;
            // 
            // cellTotalSummaryHeader
            // 
            resources.ApplyResources(this.cellTotalSummaryHeader, "cellTotalSummaryHeader");
            this.cellTotalSummaryHeader.Name = "cellTotalSummaryHeader";
            this.cellTotalSummaryHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.cellTotalSummaryHeader.StylePriority.UseFont = false;
            this.cellTotalSummaryHeader.StylePriority.UsePadding = false;
            this.cellTotalSummaryHeader.StylePriority.UseTextAlignment = false;
            this.cellTotalSummaryHeader.Weight = 0.601922062260284D;
            // 
            // cellTotalNetHeader
            // 
            this.cellTotalNetHeader.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalValue")});
            resources.ApplyResources(this.cellTotalNetHeader, "cellTotalNetHeader");
            this.cellTotalNetHeader.Name = "cellTotalNetHeader";
            this.cellTotalNetHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellTotalNetHeader.StylePriority.UseFont = false;
            this.cellTotalNetHeader.StylePriority.UsePadding = false;
            this.cellTotalNetHeader.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrSummary1, "xrSummary1");
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.cellTotalNetHeader.Summary = xrSummary1;
            this.cellTotalNetHeader.Weight = 0.6784615575765641D;
            // 
            // cellTotalVatHeader
            // 
            this.cellTotalVatHeader.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "VatValue")});
            resources.ApplyResources(this.cellTotalVatHeader, "cellTotalVatHeader");
            this.cellTotalVatHeader.Name = "cellTotalVatHeader";
            this.cellTotalVatHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellTotalVatHeader.StylePriority.UseFont = false;
            this.cellTotalVatHeader.StylePriority.UsePadding = false;
            this.cellTotalVatHeader.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrSummary2, "xrSummary2");
            xrSummary2.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.cellTotalVatHeader.Summary = xrSummary2;
            this.cellTotalVatHeader.Weight = 0.6508336559709617D;
            // 
            // cellTotalValueHeader
            // 
            this.cellTotalValueHeader.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "TotalValueVat")});
            resources.ApplyResources(this.cellTotalValueHeader, "cellTotalValueHeader");
            this.cellTotalValueHeader.Name = "cellTotalValueHeader";
            this.cellTotalValueHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.cellTotalValueHeader.StylePriority.UseFont = false;
            this.cellTotalValueHeader.StylePriority.UsePadding = false;
            this.cellTotalValueHeader.StylePriority.UseTextAlignment = false;
            resources.ApplyResources(xrSummary3, "xrSummary3");
            xrSummary3.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.cellTotalValueHeader.Summary = xrSummary3;
            this.cellTotalValueHeader.Weight = 0.7341672327183425D;
            // 
            // bsVatSummary
            // 
            this.bsVatSummary.DataSource = typeof(GardaLia.Hotel.Dal.Entities.VatRateSummary);
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1,
            this.lblInvoiceNumber,
            this.xrLine1,
            this.lblPaymentTerm,
            this.lblPaymentForm,
            this.xrTable6,
            this.xrTable5,
            this.lblSaleDate});
            resources.ApplyResources(this.ReportHeader, "ReportHeader");
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrLabel1
            // 
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.CreateInvoiceData, "Text", "")});
            resources.ApplyResources(this.xrLabel1, "xrLabel1");
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.StylePriority.UseTextAlignment = false;
            // 
            // CreateInvoiceData
            // 
            this.CreateInvoiceData.Name = "CreateInvoiceData";
            this.CreateInvoiceData.Visible = false;
            // 
            // lblInvoiceNumber
            // 
            resources.ApplyResources(this.lblInvoiceNumber, "lblInvoiceNumber");
            this.lblInvoiceNumber.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.lblInvoiceNumber.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.InvoiceNumber, "Text", "{0}")});
            this.lblInvoiceNumber.Name = "lblInvoiceNumber";
            this.lblInvoiceNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblInvoiceNumber.StylePriority.UseBackColor = false;
            this.lblInvoiceNumber.StylePriority.UseBorderColor = false;
            this.lblInvoiceNumber.StylePriority.UseBorders = false;
            this.lblInvoiceNumber.StylePriority.UseFont = false;
            this.lblInvoiceNumber.StylePriority.UseForeColor = false;
            this.lblInvoiceNumber.StylePriority.UseTextAlignment = false;
            // 
            // InvoiceNumber
            // 
            this.InvoiceNumber.Name = "InvoiceNumber";
            this.InvoiceNumber.ValueInfo = "\"\"";
            this.InvoiceNumber.Visible = false;
            // 
            // xrLine1
            // 
            resources.ApplyResources(this.xrLine1, "xrLine1");
            this.xrLine1.Name = "xrLine1";
            // 
            // lblPaymentTerm
            // 
            this.lblPaymentTerm.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.PaymentTerm, "Text", "")});
            resources.ApplyResources(this.lblPaymentTerm, "lblPaymentTerm");
            this.lblPaymentTerm.Name = "lblPaymentTerm";
            this.lblPaymentTerm.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPaymentTerm.StylePriority.UseTextAlignment = false;
            // 
            // PaymentTerm
            // 
            this.PaymentTerm.Name = "PaymentTerm";
            this.PaymentTerm.ValueInfo = "\"\"";
            this.PaymentTerm.Visible = false;
            // 
            // lblPaymentForm
            // 
            this.lblPaymentForm.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.PaymentType, "Text", "")});
            resources.ApplyResources(this.lblPaymentForm, "lblPaymentForm");
            this.lblPaymentForm.Name = "lblPaymentForm";
            this.lblPaymentForm.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPaymentForm.StylePriority.UseTextAlignment = false;
            // 
            // PaymentType
            // 
            this.PaymentType.Name = "PaymentType";
            this.PaymentType.ValueInfo = "\"\"";
            this.PaymentType.Visible = false;
            // 
            // xrTable6
            // 
            resources.ApplyResources(this.xrTable6, "xrTable6");
            this.xrTable6.Name = "xrTable6";
            this.xrTable6.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow9,
            this.xrTableRow10,
            this.xrTableRow11,
            this.xrTableRow12});
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblCustomer,
            this.cellCustomerName});
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Weight = 1D;
            // 
            // lblCustomer
            // 
            resources.ApplyResources(this.lblCustomer, "lblCustomer");
            this.lblCustomer.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.lblCustomer.StylePriority.UseBackColor = false;
            this.lblCustomer.StylePriority.UseBorderColor = false;
            this.lblCustomer.StylePriority.UseBorders = false;
            this.lblCustomer.StylePriority.UseFont = false;
            this.lblCustomer.StylePriority.UsePadding = false;
            this.lblCustomer.StylePriority.UseTextAlignment = false;
            this.lblCustomer.Weight = 0.4354354940878379D;
            // 
            // cellCustomerName
            // 
            resources.ApplyResources(this.cellCustomerName, "cellCustomerName");
            this.cellCustomerName.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.cellCustomerName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Customer.DisplayText")});
            this.cellCustomerName.Name = "cellCustomerName";
            this.cellCustomerName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.cellCustomerName.StylePriority.UseBackColor = false;
            this.cellCustomerName.StylePriority.UseBorderColor = false;
            this.cellCustomerName.StylePriority.UseBorders = false;
            this.cellCustomerName.StylePriority.UsePadding = false;
            this.cellCustomerName.StylePriority.UseTextAlignment = false;
            this.cellCustomerName.Weight = 1.5645645059121622D;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell40,
            this.cellCustomerStreet});
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 1D;
            // 
            // xrTableCell40
            // 
            this.xrTableCell40.Name = "xrTableCell40";
            resources.ApplyResources(this.xrTableCell40, "xrTableCell40");
            this.xrTableCell40.Weight = 0.435435670045045D;
            // 
            // cellCustomerStreet
            // 
            resources.ApplyResources(this.cellCustomerStreet, "cellCustomerStreet");
            this.cellCustomerStreet.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.cellCustomerStreet.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.CustomerStreet, "Text", "")});
            this.cellCustomerStreet.Name = "cellCustomerStreet";
            this.cellCustomerStreet.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.cellCustomerStreet.StylePriority.UseBackColor = false;
            this.cellCustomerStreet.StylePriority.UseBorderColor = false;
            this.cellCustomerStreet.StylePriority.UseBorders = false;
            this.cellCustomerStreet.StylePriority.UsePadding = false;
            this.cellCustomerStreet.StylePriority.UseTextAlignment = false;
            this.cellCustomerStreet.Weight = 1.564564329954955D;
            // 
            // CustomerStreet
            // 
            this.CustomerStreet.Name = "CustomerStreet";
            this.CustomerStreet.ValueInfo = "\"\"";
            this.CustomerStreet.Visible = false;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell43,
            this.cellCustomerCity});
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Weight = 1D;
            // 
            // xrTableCell43
            // 
            this.xrTableCell43.Name = "xrTableCell43";
            resources.ApplyResources(this.xrTableCell43, "xrTableCell43");
            this.xrTableCell43.Weight = 0.435435670045045D;
            // 
            // cellCustomerCity
            // 
            resources.ApplyResources(this.cellCustomerCity, "cellCustomerCity");
            this.cellCustomerCity.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.cellCustomerCity.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.CustomerCity, "Text", "")});
            this.cellCustomerCity.Name = "cellCustomerCity";
            this.cellCustomerCity.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.cellCustomerCity.StylePriority.UseBackColor = false;
            this.cellCustomerCity.StylePriority.UseBorderColor = false;
            this.cellCustomerCity.StylePriority.UseBorders = false;
            this.cellCustomerCity.StylePriority.UsePadding = false;
            this.cellCustomerCity.StylePriority.UseTextAlignment = false;
            this.cellCustomerCity.Weight = 1.564564329954955D;
            // 
            // CustomerCity
            // 
            this.CustomerCity.Name = "CustomerCity";
            this.CustomerCity.ValueInfo = "\"\"";
            this.CustomerCity.Visible = false;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell46,
            this.cellCustomerVat});
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Weight = 1D;
            // 
            // xrTableCell46
            // 
            this.xrTableCell46.Name = "xrTableCell46";
            resources.ApplyResources(this.xrTableCell46, "xrTableCell46");
            this.xrTableCell46.Weight = 0.435435670045045D;
            // 
            // cellCustomerVat
            // 
            resources.ApplyResources(this.cellCustomerVat, "cellCustomerVat");
            this.cellCustomerVat.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.cellCustomerVat.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.CustomerEuVAT, "Text", "")});
            this.cellCustomerVat.Name = "cellCustomerVat";
            this.cellCustomerVat.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.cellCustomerVat.StylePriority.UseBackColor = false;
            this.cellCustomerVat.StylePriority.UseBorderColor = false;
            this.cellCustomerVat.StylePriority.UseBorders = false;
            this.cellCustomerVat.StylePriority.UsePadding = false;
            this.cellCustomerVat.StylePriority.UseTextAlignment = false;
            this.cellCustomerVat.Weight = 1.564564329954955D;
            // 
            // CustomerEuVAT
            // 
            this.CustomerEuVAT.Name = "CustomerEuVAT";
            this.CustomerEuVAT.ValueInfo = "\"\"";
            this.CustomerEuVAT.Visible = false;
            // 
            // xrTable5
            // 
            resources.ApplyResources(this.xrTable5, "xrTable5");
            this.xrTable5.Name = "xrTable5";
            this.xrTable5.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow5,
            this.xrTableRow8,
            this.xrTableRow7,
            this.xrTableRow6});
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblSeller,
            this.cellSellerName});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1D;
            // 
            // lblSeller
            // 
            resources.ApplyResources(this.lblSeller, "lblSeller");
            this.lblSeller.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.lblSeller.Name = "lblSeller";
            this.lblSeller.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.lblSeller.StylePriority.UseBackColor = false;
            this.lblSeller.StylePriority.UseBorderColor = false;
            this.lblSeller.StylePriority.UseBorders = false;
            this.lblSeller.StylePriority.UseFont = false;
            this.lblSeller.StylePriority.UsePadding = false;
            this.lblSeller.StylePriority.UseTextAlignment = false;
            this.lblSeller.Weight = 0.5436594555448592D;
            // 
            // cellSellerName
            // 
            resources.ApplyResources(this.cellSellerName, "cellSellerName");
            this.cellSellerName.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.cellSellerName.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.SellerName, "Text", "")});
            this.cellSellerName.Name = "cellSellerName";
            this.cellSellerName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.cellSellerName.StylePriority.UseBackColor = false;
            this.cellSellerName.StylePriority.UseBorderColor = false;
            this.cellSellerName.StylePriority.UseBorders = false;
            this.cellSellerName.StylePriority.UsePadding = false;
            this.cellSellerName.StylePriority.UseTextAlignment = false;
            this.cellSellerName.Weight = 1.456340544455141D;
            // 
            // SellerName
            // 
            this.SellerName.Name = "SellerName";
            this.SellerName.ValueInfo = "\"\"";
            this.SellerName.Visible = false;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell34,
            this.cellSellerStreet});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1D;
            // 
            // xrTableCell34
            // 
            this.xrTableCell34.Name = "xrTableCell34";
            resources.ApplyResources(this.xrTableCell34, "xrTableCell34");
            this.xrTableCell34.Weight = 0.5436594973240825D;
            // 
            // cellSellerStreet
            // 
            resources.ApplyResources(this.cellSellerStreet, "cellSellerStreet");
            this.cellSellerStreet.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.cellSellerStreet.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.SellerStreet, "Text", "")});
            this.cellSellerStreet.Name = "cellSellerStreet";
            this.cellSellerStreet.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.cellSellerStreet.StylePriority.UseBackColor = false;
            this.cellSellerStreet.StylePriority.UseBorderColor = false;
            this.cellSellerStreet.StylePriority.UseBorders = false;
            this.cellSellerStreet.StylePriority.UsePadding = false;
            this.cellSellerStreet.StylePriority.UseTextAlignment = false;
            this.cellSellerStreet.Weight = 1.4563405026759175D;
            // 
            // SellerStreet
            // 
            this.SellerStreet.Name = "SellerStreet";
            this.SellerStreet.ValueInfo = "\"\"";
            this.SellerStreet.Visible = false;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell31,
            this.cellSellerCity});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1D;
            // 
            // xrTableCell31
            // 
            this.xrTableCell31.Name = "xrTableCell31";
            resources.ApplyResources(this.xrTableCell31, "xrTableCell31");
            this.xrTableCell31.Weight = 0.5436594973240825D;
            // 
            // cellSellerCity
            // 
            resources.ApplyResources(this.cellSellerCity, "cellSellerCity");
            this.cellSellerCity.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.cellSellerCity.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.SellerCity, "Text", "")});
            this.cellSellerCity.Name = "cellSellerCity";
            this.cellSellerCity.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.cellSellerCity.StylePriority.UseBackColor = false;
            this.cellSellerCity.StylePriority.UseBorderColor = false;
            this.cellSellerCity.StylePriority.UseBorders = false;
            this.cellSellerCity.StylePriority.UsePadding = false;
            this.cellSellerCity.StylePriority.UseTextAlignment = false;
            this.cellSellerCity.Weight = 1.4563405026759175D;
            // 
            // SellerCity
            // 
            this.SellerCity.Name = "SellerCity";
            this.SellerCity.ValueInfo = "\"\"";
            this.SellerCity.Visible = false;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell28,
            this.cellSellerVAT});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1D;
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.Name = "xrTableCell28";
            resources.ApplyResources(this.xrTableCell28, "xrTableCell28");
            this.xrTableCell28.Weight = 0.5436594973240825D;
            // 
            // cellSellerVAT
            // 
            resources.ApplyResources(this.cellSellerVAT, "cellSellerVAT");
            this.cellSellerVAT.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.cellSellerVAT.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.SellerEuVAT, "Text", "")});
            this.cellSellerVAT.Name = "cellSellerVAT";
            this.cellSellerVAT.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 0, 0, 100F);
            this.cellSellerVAT.StylePriority.UseBackColor = false;
            this.cellSellerVAT.StylePriority.UseBorderColor = false;
            this.cellSellerVAT.StylePriority.UseBorders = false;
            this.cellSellerVAT.StylePriority.UsePadding = false;
            this.cellSellerVAT.StylePriority.UseTextAlignment = false;
            this.cellSellerVAT.Weight = 1.4563405026759175D;
            // 
            // SellerEuVAT
            // 
            this.SellerEuVAT.Name = "SellerEuVAT";
            this.SellerEuVAT.ValueInfo = "\"\"";
            this.SellerEuVAT.Visible = false;
            // 
            // lblSaleDate
            // 
            this.lblSaleDate.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.SaleDate, "Text", "")});
            resources.ApplyResources(this.lblSaleDate, "lblSaleDate");
            this.lblSaleDate.Name = "lblSaleDate";
            this.lblSaleDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSaleDate.StylePriority.UseTextAlignment = false;
            // 
            // SaleDate
            // 
            this.SaleDate.Name = "SaleDate";
            this.SaleDate.ValueInfo = "\"\"";
            this.SaleDate.Visible = false;
            // 
            // Subtitle
            // 
            this.Subtitle.Name = "Subtitle";
            this.Subtitle.ValueInfo = "\"\"";
            this.Subtitle.Visible = false;
            // 
            // TotalAmountText
            // 
            this.TotalAmountText.Name = "TotalAmountText";
            this.TotalAmountText.ValueInfo = "\"\"";
            this.TotalAmountText.Visible = false;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1});
            resources.ApplyResources(this.PageFooter, "PageFooter");
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo1
            // 
            resources.ApplyResources(this.xrPageInfo1, "xrPageInfo1");
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel11,
            this.lblSellerSign,
            this.lblDotLine2,
            this.lblCustomerSign,
            this.lblDotLine1,
            this.cellTotalToPayText});
            resources.ApplyResources(this.ReportFooter, "ReportFooter");
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xrLabel11
            // 
            this.xrLabel11.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.CurrentUser, "Text", "({0})")});
            resources.ApplyResources(this.xrLabel11, "xrLabel11");
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.StylePriority.UseTextAlignment = false;
            // 
            // CurrentUser
            // 
            this.CurrentUser.Name = "CurrentUser";
            this.CurrentUser.ValueInfo = "\"\"";
            this.CurrentUser.Visible = false;
            // 
            // lblSellerSign
            // 
            resources.ApplyResources(this.lblSellerSign, "lblSellerSign");
            this.lblSellerSign.Name = "lblSellerSign";
            this.lblSellerSign.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSellerSign.StylePriority.UseFont = false;
            this.lblSellerSign.StylePriority.UseTextAlignment = false;
            // 
            // lblDotLine2
            // 
            resources.ApplyResources(this.lblDotLine2, "lblDotLine2");
            this.lblDotLine2.Name = "lblDotLine2";
            this.lblDotLine2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDotLine2.StylePriority.UseFont = false;
            this.lblDotLine2.StylePriority.UseTextAlignment = false;
            // 
            // lblCustomerSign
            // 
            resources.ApplyResources(this.lblCustomerSign, "lblCustomerSign");
            this.lblCustomerSign.Name = "lblCustomerSign";
            this.lblCustomerSign.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCustomerSign.StylePriority.UseFont = false;
            this.lblCustomerSign.StylePriority.UseTextAlignment = false;
            // 
            // lblDotLine1
            // 
            resources.ApplyResources(this.lblDotLine1, "lblDotLine1");
            this.lblDotLine1.Name = "lblDotLine1";
            this.lblDotLine1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDotLine1.StylePriority.UseFont = false;
            this.lblDotLine1.StylePriority.UseTextAlignment = false;
            // 
            // cellTotalToPayText
            // 
            this.cellTotalToPayText.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding(this.TotalToPay, "Text", "")});
            resources.ApplyResources(this.cellTotalToPayText, "cellTotalToPayText");
            this.cellTotalToPayText.Name = "cellTotalToPayText";
            this.cellTotalToPayText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.cellTotalToPayText.StylePriority.UseFont = false;
            this.cellTotalToPayText.StylePriority.UseTextAlignment = false;
            // 
            // TotalToPay
            // 
            this.TotalToPay.Name = "TotalToPay";
            this.TotalToPay.ValueInfo = "\"\"";
            this.TotalToPay.Visible = false;
            // 
            // TableHeader
            // 
            this.TableHeader.BackColor = System.Drawing.Color.SlateGray;
            this.TableHeader.BorderColor = System.Drawing.Color.White;
            this.TableHeader.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.TableHeader.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.TableHeader.BorderWidth = 1;
            this.TableHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TableHeader.ForeColor = System.Drawing.Color.White;
            this.TableHeader.Name = "TableHeader";
            this.TableHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // EvenRow
            // 
            this.EvenRow.BackColor = System.Drawing.Color.Gainsboro;
            this.EvenRow.BorderColor = System.Drawing.Color.White;
            this.EvenRow.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.EvenRow.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.EvenRow.BorderWidth = 1;
            this.EvenRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.EvenRow.Name = "EvenRow";
            this.EvenRow.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.EvenRow.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // OddRow
            // 
            this.OddRow.BackColor = System.Drawing.Color.Silver;
            this.OddRow.BorderColor = System.Drawing.Color.White;
            this.OddRow.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Solid;
            this.OddRow.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.OddRow.BorderWidth = 1;
            this.OddRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.OddRow.Name = "OddRow";
            this.OddRow.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 5, 0, 0, 100F);
            this.OddRow.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // ReportFooterInfo
            // 
            this.ReportFooterInfo.Name = "ReportFooterInfo";
            this.ReportFooterInfo.ValueInfo = "\"\"";
            this.ReportFooterInfo.Visible = false;
            // 
            // InvoiceReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.InvoiceDetail,
            this.InvoiceVatSummaryDetail,
            this.ReportHeader,
            this.PageFooter,
            this.ReportFooter});
            this.DataSource = this.bsInvoiceHeader;
            resources.ApplyResources(this, "$this");
            this.Margins = new System.Drawing.Printing.Margins(49, 51, 0, 23);
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.TotalAmountText,
            this.Subtitle,
            this.CustomerCity,
            this.SellerCity,
            this.SellerName,
            this.SellerStreet,
            this.SellerEuVAT,
            this.CurrentUser,
            this.CustomerStreet,
            this.InvoiceNumber,
            this.CustomerEuVAT,
            this.SaleDate,
            this.PaymentTerm,
            this.PaymentType,
            this.TotalToPay,
            this.ReportFooterInfo,
            this.CreateInvoiceData});
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.TableHeader,
            this.EvenRow,
            this.OddRow});
            this.Version = "12.2";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableInvoiceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoiceDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsInvoiceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsVatSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private System.Windows.Forms.BindingSource bsInvoiceHeader;
        private DevExpress.XtraReports.UI.DetailReportBand InvoiceDetail;
        private DevExpress.XtraReports.UI.DetailBand InvoiceDetailData;
        private DevExpress.XtraReports.UI.GroupHeaderBand InvoiceDetailGroupHeader;
        private System.Windows.Forms.BindingSource bsInvoiceDetails;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell cellPositionValue;
        private DevExpress.XtraReports.UI.XRTableCell cellProductValue;
        private DevExpress.XtraReports.UI.XRTableCell cellQuantityValue;
        private DevExpress.XtraReports.UI.DetailReportBand InvoiceVatSummaryDetail;
        private DevExpress.XtraReports.UI.DetailBand VatSummaryDetail;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell cellRateSummaryValue;
        private DevExpress.XtraReports.UI.XRTableCell cellNetSummaryValue;
        private DevExpress.XtraReports.UI.XRTableCell cellVatSummaryValue;
        private DevExpress.XtraReports.UI.GroupHeaderBand VatSummaryGroupHeader;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRTableCell cellUnitValue;
        private DevExpress.XtraReports.UI.XRTableCell cellPriceValue;
        private DevExpress.XtraReports.UI.XRTableCell cellVatValue;
        private DevExpress.XtraReports.UI.XRTableCell cellPriceVatValue;
        private DevExpress.XtraReports.UI.XRTableCell cellTotalAmountValue;
        private System.Windows.Forms.BindingSource bsVatSummary;
        private DevExpress.XtraReports.Parameters.Parameter TotalAmountText;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLabel cellTotalToPayText;
        private DevExpress.XtraReports.UI.XRTableCell cellTotalSummaryValue;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell cellRateSummary;
        private DevExpress.XtraReports.UI.XRTableCell cellNetSummary;
        private DevExpress.XtraReports.UI.XRTableCell cellVatSummary;
        private DevExpress.XtraReports.UI.XRTableCell cellTotalSummary;
        private DevExpress.XtraReports.UI.XRTable tableInvoiceHeader;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell cellPosition;
        private DevExpress.XtraReports.UI.XRTableCell cellProduct;
        private DevExpress.XtraReports.UI.XRTableCell cellQuantity;
        private DevExpress.XtraReports.UI.XRTableCell cellUnit;
        private DevExpress.XtraReports.UI.XRTableCell cellPrice;
        private DevExpress.XtraReports.UI.XRTableCell cellVat;
        private DevExpress.XtraReports.UI.XRTableCell cellPriceVat;
        private DevExpress.XtraReports.UI.XRTableCell cellTotalAmount;
        private DevExpress.XtraReports.UI.XRControlStyle TableHeader;
        private DevExpress.XtraReports.UI.XRControlStyle EvenRow;
        private DevExpress.XtraReports.UI.XRControlStyle OddRow;
        private DevExpress.XtraReports.UI.XRLabel lblCustomerSign;
        private DevExpress.XtraReports.UI.XRLabel lblDotLine1;
        private DevExpress.XtraReports.UI.XRLabel lblSellerSign;
        private DevExpress.XtraReports.UI.XRLabel lblDotLine2;
        private DevExpress.XtraReports.UI.XRLabel lblSaleDate;
        private DevExpress.XtraReports.UI.XRTable xrTable6;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell lblCustomer;
        private DevExpress.XtraReports.UI.XRTableCell cellCustomerName;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell40;
        private DevExpress.XtraReports.UI.XRTableCell cellCustomerStreet;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell43;
        private DevExpress.XtraReports.UI.XRTableCell cellCustomerCity;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell46;
        private DevExpress.XtraReports.UI.XRTableCell cellCustomerVat;
        private DevExpress.XtraReports.UI.XRTable xrTable5;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell lblSeller;
        private DevExpress.XtraReports.UI.XRTableCell cellSellerName;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell34;
        private DevExpress.XtraReports.UI.XRTableCell cellSellerStreet;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell31;
        private DevExpress.XtraReports.UI.XRTableCell cellSellerCity;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell28;
        private DevExpress.XtraReports.UI.XRTableCell cellSellerVAT;
        private DevExpress.XtraReports.UI.XRLabel lblPaymentTerm;
        private DevExpress.XtraReports.UI.XRLabel lblPaymentForm;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter1;
        private DevExpress.XtraReports.UI.XRTable xrTable7;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        private DevExpress.XtraReports.UI.XRTableCell cellTotalSummaryHeader;
        private DevExpress.XtraReports.UI.XRTableCell cellTotalNetHeader;
        private DevExpress.XtraReports.UI.XRTableCell cellTotalVatHeader;
        private DevExpress.XtraReports.UI.XRTableCell cellTotalValueHeader;
        private DevExpress.XtraReports.Parameters.Parameter Subtitle;
        private DevExpress.XtraReports.Parameters.Parameter CustomerCity;
        private DevExpress.XtraReports.Parameters.Parameter SellerCity;
        private DevExpress.XtraReports.Parameters.Parameter SellerName;
        private DevExpress.XtraReports.Parameters.Parameter SellerStreet;
        private DevExpress.XtraReports.Parameters.Parameter SellerEuVAT;
        private DevExpress.XtraReports.Parameters.Parameter CurrentUser;
        private DevExpress.XtraReports.UI.XRLabel lblInvoiceNumber;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.Parameters.Parameter CustomerStreet;
        private DevExpress.XtraReports.Parameters.Parameter InvoiceNumber;
        private DevExpress.XtraReports.Parameters.Parameter CustomerEuVAT;
        private DevExpress.XtraReports.Parameters.Parameter SaleDate;
        private DevExpress.XtraReports.Parameters.Parameter PaymentTerm;
        private DevExpress.XtraReports.Parameters.Parameter PaymentType;
        private DevExpress.XtraReports.Parameters.Parameter TotalToPay;
        private DevExpress.XtraReports.Parameters.Parameter ReportFooterInfo;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.Parameters.Parameter CreateInvoiceData;
        private DevExpress.XtraReports.UI.XRTableCell cellDateValue;
        private DevExpress.XtraReports.UI.XRTableCell cellSaleDate;
    }
}
