#pragma warning disable 1591

namespace DorvoTia.Views.Dictionaries {
    
    
    /// <summary>
    /// VatRateEditView
    /// </summary>
    public partial class VatRateEditView : BaseWindow, System.Windows.Markup.IComponentConnector {
        
        
        #line 18 "..\..\..\Views\Dictionaries\VatRateEditView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutControl layoutControl;
        
        #line default
        #line hidden
        
        
        #line 20 "..\..\..\Views\Dictionaries\VatRateEditView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem lblVatGroup;
        
        #line default
        #line hidden
        
        
        #line 22 "..\..\..\Views\Dictionaries\VatRateEditView.xaml"
        internal DevExpress.Xpf.Grid.LookUp.LookUpEdit lstGroupVat;
        
        #line default
        #line hidden
        
        
        #line 24 "..\..\..\Views\Dictionaries\VatRateEditView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem laySymbol;
        
        #line default
        #line hidden
        
        
        #line 26 "..\..\..\Views\Dictionaries\VatRateEditView.xaml"
        internal DevExpress.Xpf.Editors.TextEdit txtSymbol;
        
        #line default
        #line hidden
        
        
        #line 28 "..\..\..\Views\Dictionaries\VatRateEditView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layPercentValue;
        
        #line default
        #line hidden
        
        
        #line 30 "..\..\..\Views\Dictionaries\VatRateEditView.xaml"
        internal DevExpress.Xpf.Editors.SpinEdit spPercentValue;
        
        #line default
        #line hidden
        
        
        #line 32 "..\..\..\Views\Dictionaries\VatRateEditView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layDateFrom;
        
        #line default
        #line hidden
        
        
        #line 34 "..\..\..\Views\Dictionaries\VatRateEditView.xaml"
        internal DevExpress.Xpf.Editors.DateEdit dtDateFrom;
        
        #line default
        #line hidden
        
        
        #line 36 "..\..\..\Views\Dictionaries\VatRateEditView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layDateTo;
        
        #line default
        #line hidden
        
        
        #line 38 "..\..\..\Views\Dictionaries\VatRateEditView.xaml"
        internal DevExpress.Xpf.Editors.DateEdit dtDateTo;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/DorvoTia;component/views/dictionaries/vatrateeditview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\Dictionaries\VatRateEditView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.layoutControl = ((DevExpress.Xpf.LayoutControl.LayoutControl)(target));
            return;
            case 2:
            this.lblVatGroup = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 3:
            this.lstGroupVat = ((DevExpress.Xpf.Grid.LookUp.LookUpEdit)(target));
            return;
            case 4:
            this.laySymbol = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 5:
            this.txtSymbol = ((DevExpress.Xpf.Editors.TextEdit)(target));
            return;
            case 6:
            this.layPercentValue = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 7:
            this.spPercentValue = ((DevExpress.Xpf.Editors.SpinEdit)(target));
            return;
            case 8:
            this.layDateFrom = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 9:
            this.dtDateFrom = ((DevExpress.Xpf.Editors.DateEdit)(target));
            return;
            case 10:
            this.layDateTo = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 11:
            this.dtDateTo = ((DevExpress.Xpf.Editors.DateEdit)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
