/*
 * Decodes an event record from the device log. The base class holds the raw bytes; this class
 * reads the event ID from them and turns bytes 3 to 7 into a number string. The event time is an
 * offset in 2-unit steps from a timestamp that the caller supplies.
 */
using System;

namespace TelnoZo.GSMCommCore.Protocol
{
    [Serializable()]
    public class OrdinaryEvent : EventBase
    {
        private string number = "";
        private string name = "";

        public OrdinaryEvent() : base() { }

        public OrdinaryEvent(byte[] data, uint ts)
            : base(data)
        {
            this.Number = this.ResolveNumber();
            // With ts = 1000 and a stored value of 30, Time becomes 1060.
            this.Time = (uint)(ts + BitConverter.ToUInt16(this.EventRaw, Memory.Events.INDEX_DST) * 2);
        }

        public string Number
        {
            get { return number; }
            set { number = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public ushort EventID
        {
            // The ID is a single raw byte widened to ushort.
            get { return this.EventRaw[Memory.Events.INDEX_EVENTID]; }
        }

        private string ResolveNumber()
        {

            string number = "";
            {

                if (EventID == Memory.Events.EventList.AL1_DISARMED_CHIP
                    || EventID == Memory.Events.EventList.AL1_DISARMED_CHIP + Memory.Events.EventList.AL2_OFFSET
                    || EventID == Memory.Events.EventList.RE1_ACTION_BY_DALLAS
                    || EventID == Memory.Events.EventList.RE2_ACTION_BY_DALLAS) //dallas
                {

                    // Dallas events keep every nibble: the low nibble of byte 3, then bytes 4 to 7
                    // as hex, 9 characters in all.
                    number = "DC: ";
                    number += ((EventRaw[3] & 0x0f).ToString("X1"));

                    for (int i = 4; i <= 7; i++)
                    {
                        number += (EventRaw[i].ToString("X2"));
                    }


                }

                else
                {
                    // Other events hold packed decimal digits, high nibble first. A byte whose low
                    // nibble is not a digit is dropped; a non-digit high nibble such as F is left
                    // out. So 0x12 gives "12", 0xF5 gives "5", and 0x1F is skipped.
                    if (BasicFunctions.CheckDigitByteLO(EventRaw[3]))
                    {
                        number += ((EventRaw[3] & 0x0f).ToString("X1"));
                    }
                    for (int i = 4; i <= 7; i++)
                    {
                        if (BasicFunctions.CheckDigitByteLO(EventRaw[i]))
                        {

                            if (!BasicFunctions.CheckDigitByteHI(EventRaw[i]))
                            {
                                number += ((EventRaw[i] & 0x0f).ToString("X1"));
                            }
                            else
                            {
                                number += (EventRaw[i].ToString("X2"));

                            }
                        }
                    }

                }

                return number;

            }
        }

    }
}
