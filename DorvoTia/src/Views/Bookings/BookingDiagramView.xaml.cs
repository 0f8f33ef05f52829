/*
 * Booking scheduler view that reloads its storage on each UpdateScheduleViewMessage. It gives
 * every resource one shared color schema and adds one appointment label for each configured
 * diagram color. Clearing the view model also unregisters the message.
 */
using System.Linq;
using System.Windows.Media;
using DevExpress.XtraScheduler;
using DevExpress.Xpf.Scheduler;
using GalaSoft.MvvmLight.Messaging;
using GardaLia.Hotel.Dal.Dto.ApplicationConfiguration;
using GardaLia.Hotel.ViewModel.Messages;

namespace DorvoTia.Views.Bookings
{
    public partial class BookingDiagramView
    {
        private readonly SchedulerColorSchema _resourceColorSchema;

        public BookingDiagramView()
        {
            InitializeComponent();

            Messenger.Default.Register<UpdateScheduleViewMessage>(this, m => scheduleBooking.Storage.RefreshData());
             
            // The first schema of the copy is the one that the resource color query handler hands
            // out for all resources.
            _resourceColorSchema = scheduleBooking.GetResourceColorSchemasCopy().First();

            // Labels are added in LabelId order and each caption is the id. For example, id 3 with
            // ARGB 255,0,128,0 becomes an opaque green label named "3".
            var colors = GardaLia.Hotel.Dal.ApplicationHost.Context.Configuration.ApplicationConfigDiagramColor.OrderBy(c => c.LabelId);
            foreach (ApplicationConfigDiagramColor appointmentColor in colors)
            {
                Color c = Color.FromArgb(appointmentColor.AlphaColor, appointmentColor.RedColor, appointmentColor.GreenColor, appointmentColor.BlueColor);
                scheduleBooking.Storage.AppointmentStorage.Labels.Add(new DevExpress.Xpf.Scheduler.AppointmentLabel(c, appointmentColor.LabelId.ToString()));
            }
        }

        private void HandlerScheduleBookingQueryResourceColorSchema(object sender, QueryResourceColorSchemaEventArgs e)
        {
            e.ResourceColorSchema = _resourceColorSchema;
        }

        protected override void ClearViewModel(ViewModelLocator locator)
        {
            base.ClearViewModel(locator);
            locator.ClearBookingDiagram();
            Messenger.Default.Unregister<UpdateScheduleViewMessage>(this);
        }
    }
}
