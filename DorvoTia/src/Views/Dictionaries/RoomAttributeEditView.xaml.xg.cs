#pragma warning disable 1591

namespace DorvoTia.Views.Dictionaries {
    
    
    /// <summary>
    /// RoomAttributeEditView
    /// </summary>
    public partial class RoomAttributeEditView : BaseWindow, System.Windows.Markup.IComponentConnector {
        
        
        #line 18 "..\..\..\Views\Dictionaries\RoomAttributeEditView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutControl layoutControl;
        
        #line default
        #line hidden
        
        
        #line 20 "..\..\..\Views\Dictionaries\RoomAttributeEditView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layName;
        
        #line default
        #line hidden
        
        
        #line 22 "..\..\..\Views\Dictionaries\RoomAttributeEditView.xaml"
        internal DevExpress.Xpf.Editors.TextEdit txtName;
        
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
            System.Uri resourceLocater = new System.Uri("/DorvoTia;component/views/dictionaries/roomattributeeditview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\Dictionaries\RoomAttributeEditView.xaml"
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
            this.layName = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 3:
            this.txtName = ((DevExpress.Xpf.Editors.TextEdit)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
