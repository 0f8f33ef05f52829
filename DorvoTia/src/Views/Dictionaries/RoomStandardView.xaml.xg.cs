#pragma warning disable 1591

namespace DorvoTia.Views.Dictionaries {
    
    
    /// <summary>
    /// RoomStandardView
    /// </summary>
    public partial class RoomStandardView : BaseWindow, System.Windows.Markup.IComponentConnector {
        
        
        #line 16 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Grid.GridControl gridControlRoomStandards;
        
        #line default
        #line hidden
        
        
        #line 19 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Grid.TableView tabRoomStandards;
        
        #line default
        #line hidden
        
        
        #line 22 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutControl layControl;
        
        #line default
        #line hidden
        
        
        #line 24 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layStandardName;
        
        #line default
        #line hidden
        
        
        #line 26 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Editors.TextEdit txtStandardName;
        
        #line default
        #line hidden
        
        
        #line 28 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layRoomStandardShortcut;
        
        #line default
        #line hidden
        
        
        #line 30 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Editors.TextEdit txtRoomStandardShortuct;
        
        #line default
        #line hidden
        
        
        #line 32 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layRoomStandardBeds;
        
        #line default
        #line hidden
        
        
        #line 34 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Editors.SpinEdit spinBeds;
        
        #line default
        #line hidden
        
        
        #line 36 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layRollaways;
        
        #line default
        #line hidden
        
        
        #line 38 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Editors.SpinEdit spinRollaways;
        
        #line default
        #line hidden
        
        
        #line 41 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layIsActive;
        
        #line default
        #line hidden
        
        
        #line 43 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Editors.CheckEdit chkIsActive;
        
        #line default
        #line hidden
        
        
        #line 50 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal System.Windows.Controls.Button btnNewStandard;
        
        #line default
        #line hidden
        
        
        #line 51 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal System.Windows.Controls.Button btnEditStandard;
        
        #line default
        #line hidden
        
        
        #line 52 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal System.Windows.Controls.Button btnDeleteStandard;
        
        #line default
        #line hidden
        
        
        #line 53 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal System.Windows.Controls.Button btnCancelStandard;
        
        #line default
        #line hidden
        
        
        #line 54 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal System.Windows.Controls.Button btnSaveStandard;
        
        #line default
        #line hidden
        
        
        #line 59 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Grid.GridControl gridControlRooms;
        
        #line default
        #line hidden
        
        
        #line 62 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Grid.TableView tabRooms;
        
        #line default
        #line hidden
        
        
        #line 65 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layRoomStandard;
        
        #line default
        #line hidden
        
        
        #line 67 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Grid.LookUp.LookUpEdit lstRoomStandard;
        
        #line default
        #line hidden
        
        
        #line 69 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layRoomName;
        
        #line default
        #line hidden
        
        
        #line 71 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Editors.TextEdit txtRoomName;
        
        #line default
        #line hidden
        
        
        #line 73 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layBuilding;
        
        #line default
        #line hidden
        
        
        #line 75 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Grid.LookUp.LookUpEdit lstBuildings;
        
        #line default
        #line hidden
        
        
        #line 77 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layRoomFloor;
        
        #line default
        #line hidden
        
        
        #line 79 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Editors.SpinEdit spinRoomFloor;
        
        #line default
        #line hidden
        
        
        #line 81 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layRoomNumber;
        
        #line default
        #line hidden
        
        
        #line 83 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Editors.SpinEdit spinRoomNumber;
        
        #line default
        #line hidden
        
        
        #line 86 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layIsRoomActive;
        
        #line default
        #line hidden
        
        
        #line 88 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Editors.CheckEdit chkIsRoomActive;
        
        #line default
        #line hidden
        
        
        #line 91 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutItem layDescription;
        
        #line default
        #line hidden
        
        
        #line 93 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Editors.TextEdit txtDescription;
        
        #line default
        #line hidden
        
        
        #line 98 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal System.Windows.Controls.Button btnNewRoom;
        
        #line default
        #line hidden
        
        
        #line 99 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal System.Windows.Controls.Button btnEditRoom;
        
        #line default
        #line hidden
        
        
        #line 100 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal System.Windows.Controls.Button btnDeleteRoom;
        
        #line default
        #line hidden
        
        
        #line 101 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal System.Windows.Controls.Button btnCancelRoom;
        
        #line default
        #line hidden
        
        
        #line 102 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal System.Windows.Controls.Button btnSaveRoom;
        
        #line default
        #line hidden
        
        
        #line 105 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.LayoutControl.LayoutGroup layShowAllRooms;
        
        #line default
        #line hidden
        
        
        #line 107 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
        internal DevExpress.Xpf.Editors.CheckEdit chkShowAllRooms;
        
        #line default
        #line hidden
        
        
        #line 110 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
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
            System.Uri resourceLocater = new System.Uri("/DorvoTia;component/views/dictionaries/roomstandardview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Views\Dictionaries\RoomStandardView.xaml"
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
            this.gridControlRoomStandards = ((DevExpress.Xpf.Grid.GridControl)(target));
            return;
            case 2:
            this.tabRoomStandards = ((DevExpress.Xpf.Grid.TableView)(target));
            return;
            case 3:
            this.layControl = ((DevExpress.Xpf.LayoutControl.LayoutControl)(target));
            return;
            case 4:
            this.layStandardName = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 5:
            this.txtStandardName = ((DevExpress.Xpf.Editors.TextEdit)(target));
            return;
            case 6:
            this.layRoomStandardShortcut = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 7:
            this.txtRoomStandardShortuct = ((DevExpress.Xpf.Editors.TextEdit)(target));
            return;
            case 8:
            this.layRoomStandardBeds = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 9:
            this.spinBeds = ((DevExpress.Xpf.Editors.SpinEdit)(target));
            return;
            case 10:
            this.layRollaways = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 11:
            this.spinRollaways = ((DevExpress.Xpf.Editors.SpinEdit)(target));
            return;
            case 12:
            this.layIsActive = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 13:
            this.chkIsActive = ((DevExpress.Xpf.Editors.CheckEdit)(target));
            return;
            case 14:
            this.btnNewStandard = ((System.Windows.Controls.Button)(target));
            return;
            case 15:
            this.btnEditStandard = ((System.Windows.Controls.Button)(target));
            return;
            case 16:
            this.btnDeleteStandard = ((System.Windows.Controls.Button)(target));
            return;
            case 17:
            this.btnCancelStandard = ((System.Windows.Controls.Button)(target));
            return;
            case 18:
            this.btnSaveStandard = ((System.Windows.Controls.Button)(target));
            return;
            case 19:
            this.gridControlRooms = ((DevExpress.Xpf.Grid.GridControl)(target));
            return;
            case 20:
            this.tabRooms = ((DevExpress.Xpf.Grid.TableView)(target));
            return;
            case 21:
            this.layRoomStandard = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 22:
            this.lstRoomStandard = ((DevExpress.Xpf.Grid.LookUp.LookUpEdit)(target));
            return;
            case 23:
            this.layRoomName = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 24:
            this.txtRoomName = ((DevExpress.Xpf.Editors.TextEdit)(target));
            return;
            case 25:
            this.layBuilding = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 26:
            this.lstBuildings = ((DevExpress.Xpf.Grid.LookUp.LookUpEdit)(target));
            return;
            case 27:
            this.layRoomFloor = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 28:
            this.spinRoomFloor = ((DevExpress.Xpf.Editors.SpinEdit)(target));
            return;
            case 29:
            this.layRoomNumber = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 30:
            this.spinRoomNumber = ((DevExpress.Xpf.Editors.SpinEdit)(target));
            return;
            case 31:
            this.layIsRoomActive = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 32:
            this.chkIsRoomActive = ((DevExpress.Xpf.Editors.CheckEdit)(target));
            return;
            case 33:
            this.layDescription = ((DevExpress.Xpf.LayoutControl.LayoutItem)(target));
            return;
            case 34:
            this.txtDescription = ((DevExpress.Xpf.Editors.TextEdit)(target));
            return;
            case 35:
            this.btnNewRoom = ((System.Windows.Controls.Button)(target));
            return;
            case 36:
            this.btnEditRoom = ((System.Windows.Controls.Button)(target));
            return;
            case 37:
            this.btnDeleteRoom = ((System.Windows.Controls.Button)(target));
            return;
            case 38:
            this.btnCancelRoom = ((System.Windows.Controls.Button)(target));
            return;
            case 39:
            this.btnSaveRoom = ((System.Windows.Controls.Button)(target));
            return;
            case 40:
            this.layShowAllRooms = ((DevExpress.Xpf.LayoutControl.LayoutGroup)(target));
            return;
            case 41:
            this.chkShowAllRooms = ((DevExpress.Xpf.Editors.CheckEdit)(target));
            return;
            case 42:
            this.btnClose = ((System.Windows.Controls.Button)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
