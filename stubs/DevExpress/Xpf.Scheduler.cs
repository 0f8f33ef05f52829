// Stand-in for DevExpress.Xpf.Scheduler (DevExpress WPF Scheduler): the scheduler control, its
// storage and appointment labels, and the event arguments the booking diagram handles. The
// stand-in draws no appointments, so nothing raises its events.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.XtraScheduler;

namespace DevExpress.Xpf.Scheduler
{
    /// <summary>
    /// A named colour an appointment can be labelled with.
    /// </summary>
    public class AppointmentLabel
    {
        public AppointmentLabel(Color color, string displayName)
        {
            Color = color;
            DisplayName = displayName;
        }

        public Color Color { get; private set; }
        public string DisplayName { get; private set; }
    }

    public class AppointmentLabelCollection : Collection<AppointmentLabel>
    {
    }

    public class AppointmentStorage
    {
        private readonly AppointmentLabelCollection _labels = new AppointmentLabelCollection();

        public AppointmentLabelCollection Labels
        {
            get { return _labels; }
        }
    }

    /// <summary>
    /// Holds the scheduler's appointments.
    /// </summary>
    public class SchedulerStorage
    {
        private readonly AppointmentStorage _appointmentStorage = new AppointmentStorage();

        public AppointmentStorage AppointmentStorage
        {
            get { return _appointmentStorage; }
        }

        /// <summary>
        /// The stand-in keeps no appointments of its own, so there is nothing to read again.
        /// </summary>
        public void RefreshData()
        {
        }
    }

    public class EditAppointmentFormEventArgs : EventArgs
    {
        public EditAppointmentFormEventArgs(Appointment appointment)
        {
            Appointment = appointment;
        }

        public Appointment Appointment { get; private set; }
        public bool Cancel { get; set; }
    }

    public class QueryResourceColorSchemaEventArgs : EventArgs
    {
        public QueryResourceColorSchemaEventArgs(SchedulerColorSchema resourceColorSchema)
        {
            ResourceColorSchema = resourceColorSchema;
        }

        public SchedulerColorSchema ResourceColorSchema { get; set; }
    }

    public delegate void AppointmentFormEventHandler(object sender, EditAppointmentFormEventArgs e);

    public delegate void AppointmentDragEventHandler(object sender, AppointmentDragEventArgs e);

    public delegate void QueryResourceColorSchemaEventHandler(object sender, QueryResourceColorSchemaEventArgs e);

    /// <summary>
    /// The scheduler: its storage, the colour schemas of its resources and its events.
    /// </summary>
    public class SchedulerControl : Control
    {
        private readonly SchedulerColorSchemaCollection _resourceColorSchemas = new SchedulerColorSchemaCollection { new SchedulerColorSchema() };

        public SchedulerControl()
        {
            Storage = new SchedulerStorage();
        }

        public SchedulerStorage Storage { get; set; }

        public event AppointmentFormEventHandler EditAppointmentFormShowing;
        public event AppointmentDragEventHandler AppointmentDrop;
        public event QueryResourceColorSchemaEventHandler QueryResourceColorSchema;

        public SchedulerColorSchemaCollection GetResourceColorSchemasCopy()
        {
            var copy = new SchedulerColorSchemaCollection();
            foreach (var schema in _resourceColorSchemas.Select(c => c.Clone()))
            {
                copy.Add(schema);
            }

            return copy;
        }
    }
}
