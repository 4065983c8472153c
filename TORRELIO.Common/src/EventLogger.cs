/*
 * Writes application events to the Windows event log under a named source, registering the source
 * with its log if it does not yet exist when logging is first enabled. Toggling Enabled raises
 * PropertyChanged, which the logger handles itself: it initializes if needed, then writes either a
 * start entry listing loaded assemblies or a stop entry. Every entry passes through one private
 * LogEvent, which appends the caller's member, file and line and prefixes the binary data with a
 * big-endian timestamp. The generic subclasses map event ids to an enabled state, entry type and
 * default text, and one of them builds that map from attributes on enum fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;
using System.Text;

namespace TORRELIO.Common
{
    // Custom event logger class/utility should inherit from either of these classes.
    // We encourage that EventIDs are defined in a seperate enum with attributes for all
    // the different events. Creating descriptions for all the events in the same place.
    public class EventLogger : INotifyPropertyChanged
    {
        public const ushort EventCategoryNone = 0;      //  ID(0) - No category
        public const ushort EventCategoryLogger = 1;    //  ID(1) - This is the category for events from this logger itself.

        /// <summary>
        /// Event ids for the logger's own entries. They are written through the same Source as
        /// subclass events, so they share one id space with them.
        /// </summary>
        protected enum LoggerEventIds
        {
            [Description("Event logger started.")]
            Start = 1,

            [Description("Event logger stopped.")]
            Stop = 2,

            [Description("Event logger encountered an exception.")]
            Exception = 3
        }

        bool enabled;
        public bool Enabled
        {
            get => enabled;
            set
            {
                if (enabled != value)
                {
                    enabled = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Enabled)));
                }
            }
        }

        bool initialized;
        public bool Initialized
        {
            get => initialized;
            // Set only after the event source is confirmed or created; while it is false, LogEvent
            // writes nothing.
            private set
            {
                if (initialized != value)
                {
                    initialized = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Initialized)));
                }
            }
        }

        private string Source { get; }
        private string LogName { get; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        protected EventLogger(string logSource, string logName, bool initiallyEnabled)
        {
            LogName = logName;
            // The handler must be attached, and LogName and Source set, before Enabled is
            // assigned. With initiallyEnabled true, that assignment raises PropertyChanged, which
            // creates the source and writes the start entry here in the constructor. With false,
            // the field already holds false, so nothing is raised.
            this.PropertyChanged += EventLogger_PropertyChanged;

            Source = logSource;

            Enabled = initiallyEnabled;
        }

        private void EventLogger_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Enabled))
            {
                // Initialization is attempted on every enable until it succeeds, so a later enable
                // retries source creation.
                if (this.Enabled && !Initialized)
                {
                    // Checking or creating the source can fail without the needed rights. Both
                    // failures are swallowed, leaving Initialized false, so LogEvent returns false
                    // rather than throwing.
                    try
                    {
                        if (!EventLog.SourceExists(Source))
                        {
                            // An event source with the specified name does not currently exist on the local computer. To create the event source and the custom log, you must be an administrator.
                            EventLog.CreateEventSource(Source, LogName);
                        }

                        Initialized = true;
                    }
                    catch (SecurityException)
                    {
                    }
                    catch (Exception)
                    {
                    }
                }

                // Runs whether or not initialization succeeded; LogEvent itself declines to write
                // when the logger is uninitialized. The stop entry is written after Enabled turned false.
                if (Enabled)
                {
                    LogStarted();
                }
                else
                {
                    LogStopped();
                }
            }
        }

        private bool LogStarted()
        {
            StringBuilder sb = new StringBuilder(700);
            {
                sb.AppendLine("Event logger started.");
                sb.AppendLine("Loaded Assemblies:");
                sb.AppendLine("-------------------------------------------------------------------");

                var assemblies = AppDomain.CurrentDomain.GetAssemblies();
                for (int i = 0; i < assemblies.Count(); i++)
                {
                    // Writes one numbered line per assembly in the current AppDomain, counting
                    // from 1, with its simple name and version.
                    sb.AppendFormat("{0}. {1} ( v{2} )\r\n", i + 1, assemblies[i].GetName().Name, assemblies[i].GetName().Version);
                }
            }

            // Calls the private overload directly with Source, so the caller info recorded is
            // LogStarted's own.
            return LogEvent(sb.ToString(), EventLogEntryType.Information, (int)LoggerEventIds.Start, EventCategoryLogger, Source, null);
        }

        private bool LogStopped()
        {
            return LogEvent(Utility.GetEnumDescription(LoggerEventIds.Stop), EventLogEntryType.Information, (int)LoggerEventIds.Stop, EventCategoryLogger, Source, null);
        }

        protected bool LogEvent(string message, EventLogEntryType eventType, int eventId, ushort category, byte[] rawData,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0)
        {
            // Forwards the caller info it received, so the entry names the subclass method that
            // logged, not this wrapper. A disabled logger writes nothing for its callers.
            return Enabled && LogEvent(message, eventType, eventId, category, Source, rawData, memberName, sourceFilePath, sourceLineNumber);
        }

        private bool LogEvent(string message, EventLogEntryType eventType, int eventId, ushort category, string logSource, byte[] rawData,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            // An uninitialized logger returns false without writing anything and without
            // building the payload.
            if (!Initialized)
            {
                return false;
            }

            var timeStamp = DateTime.Now;

            if (!string.IsNullOrEmpty(memberName))
            {
                // append call stack description to the message string
                message += "\r\n\r\nFunction: " + memberName + "()";
                message += "\r\nFile: " + sourceFilePath;
                message += $"\r\nLine: {sourceLineNumber}";
            }

            // serialize to format YYYYMMDD HHMM SSSS MIL
            var yearBytes = BitConverter.GetBytes((ushort)timeStamp.Year);
            // Each time field becomes a two-byte value, so every field has the same width.
            var monthBytes = BitConverter.GetBytes((short)timeStamp.Month);
            var dayBytes = BitConverter.GetBytes((short)timeStamp.Day);
            var hourBytes = BitConverter.GetBytes((short)timeStamp.Hour);
            var minuteBytes = BitConverter.GetBytes((short)timeStamp.Minute);
            var secondBytes = BitConverter.GetBytes((short)timeStamp.Second);
            var millisecondBytes = BitConverter.GetBytes((ushort)timeStamp.Millisecond);

            // BitConverter yields machine order, so on little-endian machines each pair is
            // reversed to big-endian; a minute of 5 is stored as 00 05.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(yearBytes);
                Array.Reverse(monthBytes);
                Array.Reverse(dayBytes);
                Array.Reverse(hourBytes);
                Array.Reverse(minuteBytes);
                Array.Reverse(secondBytes);
                Array.Reverse(millisecondBytes);
            }

            // The header is 14 bytes: year, month, day, hour, minute, second and millisecond, two
            // bytes each in that order, followed by any rawData.
            var bytes = new byte[0]
                    .Concat(yearBytes)
                    .Concat(monthBytes)
                    .Concat(dayBytes)
                    .Concat(hourBytes)
                    .Concat(minuteBytes)
                    .Concat(secondBytes)
                    .Concat(millisecondBytes);

            // append rawdata sent by the user to binary data.
            if (rawData != null)
            {
                bytes = bytes.Concat(rawData);
            }

            try
            {
                // The category is narrowed to short as WriteEntry requires. Any exception from the
                // write is swallowed and reported as false.
                EventLog.WriteEntry(logSource, message, eventType, eventId, (short)category, bytes.ToArray());
            }
            catch (Exception) // IOException, ArgumentException, InvalidOperationException
            {
                return false;
            }

            return true;
        }
    }

    public class EventLogger<TEventID> : EventLogger
        where TEventID : struct, IConvertible
    {
        /// <summary>
        /// Dictionary of supported events with enabled state, event log entry type and description.
        /// </summary>
        public IReadOnlyDictionary<TEventID, EventLogDescription> Events { get; }

        /// <summary>
        /// Event category that is passed to log entries logged through this logger.
        /// </summary>
        public ushort EventCategory { get; }

        public EventLogger(string logSource, string logName, ushort eventCategory, IReadOnlyDictionary<TEventID, EventLogDescription> events, bool initiallyEnabled = true)
            : base(logSource, logName, initiallyEnabled)
        {
            EventCategory = eventCategory;
            Events = events;
        }

        public void LogEvent(TEventID eventId, string message = "", byte[] rawData = null,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0)
        {
            // The indexer throws KeyNotFoundException for an id with no entry in Events, so every
            // id that is logged must be described there.
            var eventDescription = Events[eventId];

            if (!eventDescription.Enabled)
            {
                return;
            }

            // An empty or null message is replaced by the event's description text.
            if (string.IsNullOrEmpty(message))
            {
                message = eventDescription.Description;
            }

            // The id is converted to its integer value through IConvertible and used as the
            // entry's event id. This call resolves to the protected base overload, which forwards
            // the original caller info.
            LogEvent(message, eventDescription.Type, eventId.ToInt32(System.Globalization.NumberFormatInfo.InvariantInfo), EventCategory, rawData, memberName, sourceFilePath, sourceLineNumber);
        }        
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class EventLogDescriptionAttribute : Attribute
    {
        /// <summary>
        /// Defaults to true, so events marked with the attribute are logged unless the attribute
        /// turns them off.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public EventLogEntryType EntryType { get; set; }
        public string Description { get; set; }
    }

    public class EnumDescriptionEventLogger<TEventIdEnum> : EventLogger<TEventIdEnum>
        where TEventIdEnum : struct, IConvertible
    {
        private static readonly System.Collections.Generic.Dictionary<TEventIdEnum, EventLogDescription> SupportedEvents;

        /// <summary>
        /// Runs once for each closed generic type, so all loggers for the same TEventIdEnum share
        /// one map. The map is built by reflection over the type's public static fields, which for
        /// an enum are its members.
        /// </summary>
        static EnumDescriptionEventLogger()
        {
            SupportedEvents = new System.Collections.Generic.Dictionary<TEventIdEnum, EventLogDescription>();

            foreach (var field in typeof(TEventIdEnum).GetFields(BindingFlags.Static | BindingFlags.Public))
            {
                var attributes = (EventLogDescriptionAttribute[])field.GetCustomAttributes(typeof(EventLogDescriptionAttribute), false);
                // Fields without the attribute are left out of the map, so logging them later
                // throws in EventLogger<TEventID>.LogEvent. Only the first attribute on a field is
                // used.
                if (attributes.Length > 0)
                {
                    var attribute = attributes[0];
                    SupportedEvents[(TEventIdEnum)field.GetValue(null)] = new EventLogDescription(attribute.Enabled, attribute.EntryType, attribute.Description);
                }
            }
        }

        public EnumDescriptionEventLogger(string logSource, string logName, ushort eventCategory, bool initiallyEnabled = true)
            : base(logSource, logName, eventCategory, SupportedEvents, initiallyEnabled)
        {
        }
    }

    /// <summary>
    /// Immutable description of one event: whether it is logged, its entry type, and its default
    /// message text.
    /// </summary>
    public class EventLogDescription
    {
        public bool Enabled { get; }
        public EventLogEntryType Type { get; }
        public string Description { get; }

        /// <summary>
        /// Makes a new instance of the EventLogDescription class.
        /// </summary>
        public EventLogDescription(bool enabled, EventLogEntryType type, string description)
        {
            Enabled = enabled;
            Type = type;
            Description = description;
        }
    }
}
