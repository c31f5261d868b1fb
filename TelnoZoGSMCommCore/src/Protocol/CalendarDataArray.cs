namespace TelnoZo.GSMCommCore.Protocol
{
    /// <summary>
    /// This class is used for holding monitoring group calendar.
    /// </summary>
    public class CalendarDataArray
    {
        /// <summary>
        /// 168 bytes array containing calendar data.
        /// </summary>
        private byte[] data;

        /// <summary>
        /// Class constructor. Initializes calendar byte array instance.
        /// </summary>
        public CalendarDataArray()
        {
            data = new byte[Memory.Calendar.SIZE_CALENDAR];
            // 0xFF in every byte makes every group active in every half-hour.
            this.SetUnlimited();
        }

        /// <summary>
        /// Class constructor. Initializes calendar byte array instance.
        /// </summary>
        public CalendarDataArray(byte[] data)
        {
            // Keeps the caller's array without copying or checking its length.
            this.data = data;
        }


        /// <summary>
        /// Gets or sets value of indexed calendar byte.
        /// </summary>
        public byte this[int index]
        {
            get
            {
                return data[index];
            }
            set
            {
                data[index] = value;
            }
        }

        public byte[] Data
        {
            get { return data; }
        }

        /// <summary>
        /// Gets binary value of calendar bit. Bit determines whether a specified monitoring group is active in a specified day, hour and half-hour.
        /// </summary>
        /// <param name="day">Answer for a day (0-6).</param>
        /// <param name="hour">Answer for hour (0-23).</param>
        /// <param name="group">Monitoring group (0-3).</param>
        /// <param name="isFirst">Determines whether an answer is for a first or second part of an hour.</param>
        public bool GetValue(int day, int hour, int group, bool isFirst)
        {
            if (isFirst)
            {
                // Each byte covers one hour, at index day*24+hour. Bits 4 to 7 are the first
                // half-hour for groups 0-3 and bits 0 to 3 the second. For example day 1, hour 2,
                // group 3 first half is data[26] bit 0x80.
                return ((this.data[day * 24 + hour] & (0x10 << group)) != 0x00);
            }
            else
            {
                return ((this.data[day * 24 + hour] & (0x01 << group)) != 0x00);
            }
        }

        /// <summary>
        /// Sets binary value of calendar bit. Bit determines whether a specified monitoring group is active in a specified day, hour and half-hour.
        /// </summary>
        /// <param name="day">Answer for a day (0-6).</param>
        /// <param name="hour">Answer for hour (0-23).</param>
        /// <param name="group">Monitoring group (0-3).</param>
        /// <param name="isFirst">Determines whether an answer is for a first or second part of an hour.</param>
        /// <param name="val">Value to set.</param>
        public void SetValue(int day, int hour, int group, bool isFirst, bool val)
        {
            if (isFirst)
            {
                if (val)
                {
                    this.data[day * 24 + hour] |= (byte)(0x10 << group);
                }
                else
                {
                    this.data[day * 24 + hour] &= (byte)~(0x10 << group);
                }
            }
            else
            {
                if (val)
                {
                    this.data[day * 24 + hour] |= (byte)(0x01 << group);
                }
                else
                {
                    this.data[day * 24 + hour] &= (byte)~(0x01 << group);
                }
            }
        }

        public void SetUnlimited()
        {
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = 0xff;
            }
        }
        
    }
}
