/*
 * Decodes a timestamp record from the device log. Its time is a 32-bit count of seconds since 1
 * January 1980, read from the raw bytes, and it can also be cut back to midnight of the same day.
 */
using System;

namespace TelnoZo.GSMCommCore.Protocol
{
    [Serializable()]
    public class TimeStampEvent : EventBase
    {
        public TimeStampEvent() : base() { }

        public TimeStampEvent(byte[] data)
            : base(data)
        {

            this.Time = this.TimeStamp;
        }

        public ushort EventID
        {
            get { return Memory.Events.EventList.TIME_STAMP; }
        }

        public uint TimeStamp
        {
            get { return System.BitConverter.ToUInt32(this.EventRaw, Memory.Events.INDEX_TIMESTAMP); }
        }


        public uint TimeStampNormalized
        {
            get { return NormalizeTimeStamp(this.TimeStamp); }
        }

        /// <summary>
        /// For 90000 seconds the time is 1980-01-02 01:00, which becomes midnight, and the result
        /// is 86400.
        /// </summary>
        private uint NormalizeTimeStamp(uint tsRaw)
        {
            DateTime baseDT = new DateTime(1980, 1, 1, 0, 0, 0);
            DateTime original = baseDT.AddSeconds(tsRaw); //converts TimeStamp to DateTime
            DateTime normalized = new DateTime(original.Year, original.Month, original.Day, 0, 0, 0);

            return (uint)(normalized - baseDT).TotalSeconds;
        }
    }
}
