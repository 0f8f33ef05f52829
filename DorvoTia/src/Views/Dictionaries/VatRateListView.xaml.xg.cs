#pragma warning disable 1591

namespace DorvoTia.Views.Dictionaries {
    
    
    /// <summary>
    /// VatRateListView
    /// </summary>
    public partial class VatRateListView : DorvoTia.Views.Base.BaseViewList, System.Windows.Markup.IComponentConnector {
        
        
        #line 16 "..\..\..\Views\Dictionaries\VatRateListView.xaml"
        internal DevExpress.Xpf.Grid.GridControl gridVat;
        
        #line default
        #line hidden
        
        
        #line 19 "..\..\..\Views\Dictionaries\VatRateListView.xaml"
        internal DevExpress.Xpf.Grid.TableView tableView;
        
        #line default
        #line hidden
        
        
        #line 44 "..\..\..\Views\Dictionaries\VatRateListView.xaml"
        internal System.Windows.Controls.Button btnPrint;
        
        #line default
        #line hidden
        
        
        #line 45 "..\..\..\Views\Dictionaries\VatRateListView.xaml"
        internal System.Windows.Controls.Button btnClose;
        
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
            System.Uri resourceLocater = new System.Uri("/DorvoTia;component/views/dictionaries/vatratelistview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\Dictionaries\VatRateListView.xaml"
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
            this.gridVat = ((DevExpress.Xpf.Grid.GridControl)(target));
            return;
            case 2:
            this.tableView = ((DevExpress.Xpf.Grid.TableView)(target));
            return;
            case 3:
            this.btnPrint = ((System.Windows.Controls.Button)(target));
            return;
            case 4:
            this.btnClose = ((System.Windows.Controls.Button)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
