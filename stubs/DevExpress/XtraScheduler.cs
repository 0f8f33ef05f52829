// Stand-in for DevExpress.XtraScheduler and DevExpress.XtraScheduler.Native (DevExpress Scheduler
// Core): the appointment, its resource ids and custom fields, the colour schema, the drag event
// arguments and the empty resource.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// An appointment shown by the scheduler.
    /// </summary>
    public interface Appointment
    {
        DateTime Start { get; set; }
        DateTime End { get; set; }
        object ResourceId { get; set; }
        AppointmentResourceIdCollection ResourceIds { get; }
        CustomFieldCollection CustomFields { get; }
    }

    public class AppointmentResourceIdCollection : Collection<object>
    {
    }

    /// <summary>
    /// Values kept with an appointment by name; an unknown name gives null.
    /// </summary>
    public class CustomFieldCollection
    {
        private readonly Dictionary<string, object> _fields = new Dictionary<string, object>();

        public object this[string name]
        {
            get
            {
                object value;
                return _fields.TryGetValue(name, out value) ? value : null;
            }
            set { _fields[name] = value; }
        }
    }

    /// <summary>
    /// The colours the scheduler paints a resource's cells with.
    /// </summary>
    public class SchedulerColorSchema
    {
        public SchedulerColorSchema Clone()
        {
            return (SchedulerColorSchema)MemberwiseClone();
        }
    }

    public class SchedulerColorSchemaCollection : Collection<SchedulerColorSchema>
    {
    }

    /// <summary>
    /// An appointment dragged to a new time or resource: the source appointment, its edited copy,
    /// and whether the drop is allowed.
    /// </summary>
    public class AppointmentDragEventArgs : EventArgs
    {
        public AppointmentDragEventArgs(Appointment sourceAppointment, Appointment editedAppointment)
        {
            SourceAppointment = sourceAppointment;
            EditedAppointment = editedAppointment;
            Allow = true;
        }

        public Appointment SourceAppointment { get; private set; }
        public Appointment EditedAppointment { get; private set; }
        public bool Allow { get; set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraScheduler.Native
{
    /// <summary>
    /// The resource of an appointment that belongs to no resource.
    /// </summary>
    public class EmptyResource
    {
    }
}
