using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using DevExpress.Xpf.Grid;
using GardaLia.Hotel.ViewModel;


namespace DorvoTia.Views.Dictionaries
{
    /// <summary>
    /// Interaction logic for RoomStandardView.xaml
    /// </summary>
    public partial class RoomStandardView : BaseWindow
    {

        #region Constructor...

        /// <summary>
        /// Initializes a new instance of the <see cref="RoomStandardView"/> class.
        /// </summary>
        public RoomStandardView()
        {
            this.InitializeComponent();

            // Close is wired here in code rather than through a bound command.
            btnClose.Click += (sender, e) => { this.Close(); };

            // When a standard edit begins, focus goes to the standard name field. The
            // token must match the one the sender uses.
            Messenger.Default.Register<GalaSoft.MvvmLight.Messaging.NotificationMessage>(this, EventMenu.RoomStandardBeginEdit,
              m => txtStandardName.Focus()
            );

            // Likewise, beginning a room edit puts focus on the room name.
            Messenger.Default.Register<GalaSoft.MvvmLight.Messaging.NotificationMessage>(this, EventMenu.RoomBeginEdit,
              m => txtRoomName.Focus()
            );

            // Plain string tokens: the sender must use exactly "RefreshRoomStandards" and
            // "RefreshRooms", or the grids will not redraw.
            Messenger.Default.Register<GalaSoft.MvvmLight.Messaging.MessageBase>(this, "RefreshRoomStandards",
              m => gridControlRoomStandards.RefreshData()
            );

            Messenger.Default.Register<GalaSoft.MvvmLight.Messaging.MessageBase>(this, "RefreshRooms",
              m => gridControlRooms.RefreshData()
            );
        }


        #endregion

        #region Overrides...

        protected override Control DefaultFocusControl
        {
            // The standards name field is focused first, not the room fields.
            get { return txtStandardName; }
        }

        #endregion

        protected override string ViewNamespace
        {
            get { return "DorvoTia.Views.Dictionaries.RoomStandardView"; }
        }

        #region Overrides...

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            // Unlike the other edit windows, this one does not call the base cleanup before
            // releasing its view model.
            locator.ClearRoomStandard();
        }

        #endregion
    }
}
