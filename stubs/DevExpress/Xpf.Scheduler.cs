// Stand-in for DevExpress.Xpf.Scheduler (DevExpress WPF Scheduler): the scheduler control, its
// storage and appointment labels, and the event arguments the booking diagram handles. The
// stand-in draws no appointments, so nothing raises its events.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.XtraScheduler;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/scheduler", "DevExpress.Xpf.Scheduler")]
[assembly: XmlnsPrefix("http://schemas.devexpress.com/winfx/2008/xaml/scheduler", "dxsch")]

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

    /// <summary>
    /// Which members of the appointment rows give the appointment's values.
    /// </summary>
    public class AppointmentMapping
    {
        public string Start { get; set; }
        public string End { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string ResourceId { get; set; }
        public string Label { get; set; }
        public string AllDay { get; set; }
    }

    /// <summary>
    /// A member of the appointment rows kept with each appointment under a name.
    /// </summary>
    public class SchedulerCustomFieldMapping
    {
        public string Name { get; set; }
        public string Member { get; set; }
    }

    public class SchedulerCustomFieldMappingCollection : Collection<SchedulerCustomFieldMapping>
    {
    }

    /// <summary>
    /// Which members of the resource rows give the resource's values.
    /// </summary>
    public class ResourceMapping
    {
        public string Id { get; set; }
        public string Caption { get; set; }
        public string Color { get; set; }
    }

    /// <summary>
    /// The appointments: the rows of its data source read through its mappings, and the labels.
    /// </summary>
    public class AppointmentStorage : FrameworkContentElement
    {
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(object), typeof(AppointmentStorage));

        private readonly AppointmentLabelCollection _labels = new AppointmentLabelCollection();
        private readonly SchedulerCustomFieldMappingCollection _customFieldMappings = new SchedulerCustomFieldMappingCollection();

        public AppointmentStorage()
        {
            Mappings = new AppointmentMapping();
        }

        public object DataSource
        {
            get { return GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public AppointmentMapping Mappings { get; set; }

        public SchedulerCustomFieldMappingCollection CustomFieldMappings
        {
            get { return _customFieldMappings; }
        }

        public AppointmentLabelCollection Labels
        {
            get { return _labels; }
        }
    }

    /// <summary>
    /// The resources: the rows of its data source read through its mappings.
    /// </summary>
    public class ResourceStorage : FrameworkContentElement
    {
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(object), typeof(ResourceStorage));

        public ResourceStorage()
        {
            Mappings = new ResourceMapping();
        }

        public object DataSource
        {
            get { return GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public ResourceMapping Mappings { get; set; }
    }

    /// <summary>
    /// Holds the scheduler's appointments.
    /// </summary>
    public class SchedulerStorage
    {
        public SchedulerStorage()
        {
            AppointmentStorage = new AppointmentStorage();
            ResourceStorage = new ResourceStorage();
        }

        public AppointmentStorage AppointmentStorage { get; set; }

        public ResourceStorage ResourceStorage { get; set; }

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
    /// The kind of view a scheduler shows.
    /// </summary>
    public enum SchedulerViewType
    {
        Day,
        WorkWeek,
        Week,
        Month,
        Timeline
    }

    /// <summary>
    /// How a scheduler groups its appointments.
    /// </summary>
    public enum SchedulerGroupType
    {
        None,
        Date,
        Resource
    }

    /// <summary>
    /// The timeline view: how many time intervals it shows.
    /// </summary>
    public class TimelineView : FrameworkContentElement
    {
        public static readonly DependencyProperty IntervalCountProperty =
            DependencyProperty.Register("IntervalCount", typeof(int), typeof(TimelineView), new PropertyMetadata(10));

        public int IntervalCount
        {
            get { return (int)GetValue(IntervalCountProperty); }
            set { SetValue(IntervalCountProperty, value); }
        }
    }

    /// <summary>
    /// The scheduler: its storage, the colour schemas of its resources and its events.
    /// </summary>
    public class SchedulerControl : Control
    {
        public static readonly DependencyProperty ActiveViewTypeProperty =
            DependencyProperty.Register("ActiveViewType", typeof(SchedulerViewType), typeof(SchedulerControl));

        public static readonly DependencyProperty GroupTypeProperty =
            DependencyProperty.Register("GroupType", typeof(SchedulerGroupType), typeof(SchedulerControl));

        public SchedulerViewType ActiveViewType
        {
            get { return (SchedulerViewType)GetValue(ActiveViewTypeProperty); }
            set { SetValue(ActiveViewTypeProperty, value); }
        }

        public SchedulerGroupType GroupType
        {
            get { return (SchedulerGroupType)GetValue(GroupTypeProperty); }
            set { SetValue(GroupTypeProperty, value); }
        }

        public TimelineView TimelineView { get; set; }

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
