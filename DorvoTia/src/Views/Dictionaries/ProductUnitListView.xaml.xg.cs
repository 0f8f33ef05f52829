#pragma warning disable 1591

namespace DorvoTia.Views.Dictionaries {
    
    
    /// <summary>
    /// ProductUnitListView
    /// </summary>
    public partial class ProductUnitListView : DorvoTia.Views.Base.BaseViewList, System.Windows.Markup.IComponentConnector {
        
        
        #line 16 "..\..\..\Views\Dictionaries\ProductUnitListView.xaml"
        internal DevExpress.Xpf.Grid.GridControl gridControl;
        
        #line default
        #line hidden
        
        
        #line 19 "..\..\..\Views\Dictionaries\ProductUnitListView.xaml"
        internal DevExpress.Xpf.Grid.TableView tableView;
        
        #line default
        #line hidden
        
        
        #line 22 "..\..\..\Views\Dictionaries\ProductUnitListView.xaml"
        internal System.Windows.Controls.Button btnPrint;
        
        #line default
        #line hidden
        
        
        #line 23 "..\..\..\Views\Dictionaries\ProductUnitListView.xaml"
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
            System.Uri resourceLocater = new System.Uri("/DorvoTia;component/views/dictionaries/productunitlistview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\Dictionaries\ProductUnitListView.xaml"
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
            this.gridControl = ((DevExpress.Xpf.Grid.GridControl)(target));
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
