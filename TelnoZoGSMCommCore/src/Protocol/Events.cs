using System;
using TelnoZo.GSMCommCore.Device;

namespace TelnoZo.GSMCommCore.Protocol
{
    /// <summary>
    /// Represents base class of any event.
    /// </summary>
    [Serializable()]
    public class EventBase
    {
        public enum EEventTypes
        {
            EmptyEvent = 0,
            AppEvent = 1,
            TimeStamp = 2,
            OrdinaryEvent = 3
        }

        /// <summary>
        /// The event record data as bytearray.
        /// </summary>
        private byte[] eventRaw;

        /// <summary>
        /// Gets or sets the raw data of this event
        /// </summary>
        public byte[] EventRaw { get { return eventRaw; } set { eventRaw = value; } }

        /// <summary>
        /// The 32 bit estimated timestamp (in number of seconds since 1.1.1980)
        /// </summary>
        private uint time;

        /// <summary>
        /// Gets or sets the estimated time (in number of seconds since 1.1.1980)
        /// </summary>
        public uint Time { get { return time; } set { time = value; } }

        /// <summary>
        /// Gets the estimated timestamp.
        /// </summary>
        public DateTime Time_DT
        {
            get
            {
                DateTime bas = new DateTime(1980, 1, 1, 0, 0, 0);
                // For example, a Time of 86400 gives 2 January 1980 at midnight.
                return (bas.AddSeconds(this.time));
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public EventBase()
        {
            eventRaw = BuildEmptyEvent();
        }

        public EventBase(byte[] data)
        {
            // The given array itself is kept. ResolveType reads indexes up to 5, so it needs at
            // least six bytes.
            eventRaw = data;
        }

        #region Properties

        /// <summary>
        /// Determines whether this record contains valid event.
        /// </summary>
        public bool IsValid
        {
            get 
            {
                // A record counts as valid if any byte differs from 0xff, the value of an
                // unwritten record. An empty array yields false.
                foreach (byte d in eventRaw) if (d != 0xff) return true;
                return false;
            }
        }

        /// <summary>
        /// Gets the type of the event.
        /// </summary>
        public EEventTypes EventType
        {
            // The type is recomputed from EventRaw on every read, so replacing or editing the raw
            // bytes changes the result.
            get { return ResolveType(); }
        }
        #endregion

        #region HelperMethods

        /// <summary>
        /// Resolves the type of the event based on its raw data.
        /// </summary>
        /// <returns></returns>
        private EEventTypes ResolveType()
        {
            // resolve ordinal event first
            for (byte index = 0; index < 4; index++)
                if (eventRaw[index] != 0xff) return EEventTypes.OrdinaryEvent;

            // resolve timestamp
            for (byte index = 4; index < 6; index++)
                if (eventRaw[index] != 0xff) return EEventTypes.TimeStamp;

            // resolve application event
            for (byte index = 4; index < eventRaw.Length; index++)
            {
                // Bytes 4 and 5 are already known to be 0xff here, so only bytes 6 onward can make
                // this an application event.
                if (eventRaw[index] != 0xff) return EEventTypes.AppEvent;
            }

            // otherwise
            return EEventTypes.EmptyEvent;
        }

        /// <summary>
        /// Builds the empty event.
        /// </summary>
        /// <returns></returns>
        private byte[] BuildEmptyEvent()
        {
            // Eight bytes of 0xff form the empty record, which IsValid reports as invalid and
            // ResolveType as EmptyEvent.
            byte[] single = new byte[Memory.Events.SIZE_EVENT_ITEM];
            for (int i = 0; i < single.Length; i++) single[i] = 0xff;
            return single;
        }
        #endregion
    }

    /// <summary>
    /// Provides and interprets the data from an "application" event store.
    /// </summary>
    [Serializable()]
    public class AppEvent : EventBase
    {
        /// <summary>
        /// The alarm status of application data
        /// </summary> 
        private EMode mode;

        /// <summary>
        /// Constructs an empty instance of this class.
        /// </summary>
        public AppEvent()
        {
        }

        /// <summary>
        /// Constructs an instance of this class from the store time, application ID and mode.
        /// </summary>
        public AppEvent(DateTime storeTime, ushort AppID, EMode mode)
        {
            // The application ID is stored low byte first in bytes 6 and 7, which AppID reads back
            // as a single UInt16.
            EventRaw[Memory.Events.INDEX_APPID] = BasicFunctions.LO(AppID);
            EventRaw[Memory.Events.INDEX_APPID + 1] = BasicFunctions.HI(AppID);

            DateTime bas = new DateTime(1980, 1, 1, 0, 0, 0);
            TimeSpan change = storeTime - bas;
            // Fractional seconds are dropped by the cast, so 1980-01-02 00:00:00.9 stores 86400.
            this.Time = (uint)change.TotalSeconds;

            // The mode is held only in this field and is not written into EventRaw.
            this.mode = mode;
        }

        /// <summary>
        /// gets the application ID.
        /// </summary>
        public UInt16 AppID
        {
            // BitConverter uses the machine byte order, which matches the low-then-high layout on
            // little-endian hardware.
            get { return BitConverter.ToUInt16(EventRaw, Memory.Events.INDEX_APPID); }
        }

        public EMode Mode { get { return mode; } set { mode = value; } }
    }
}
