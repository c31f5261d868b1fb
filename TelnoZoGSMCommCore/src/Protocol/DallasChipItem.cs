/*
 * Holds one Dallas chip: its slot index, 8 ID bytes and a name. The ChipID property reads and
 * writes those bytes as 16 hex characters in stored order.
 */
using System;

namespace TelnoZo.GSMCommCore.Protocol
{
    [Serializable()]
	public class DallasChipItem
	{
		//
		// Variables
		//
		public int Index = -1;
		public byte[] chipID = new byte[8];
		public string Name = "";

        public DallasChipItem()
        {
        }

		public DallasChipItem(int index)
		{
			this.Index = index;
			this.ChipID = "FFFFFFFFFFFFFFFF";
		}

		public DallasChipItem(int index, string chipID, string name)
		{
			this.Index = index;
            this.ChipID = chipID;
            this.Name = name;
		}

        public DallasChipItem(int index, byte[] chipID, string name)
        {
            this.Index = index;
            this.chipID = chipID;
            this.Name = name;
        }

		public string ChipID
		{
			get
			{
				string result = "";
				foreach(byte b in this.chipID) result += b.ToString("X2");
				return result;
			}
			set 
			{
				// Writes into the existing array, so the value needs at least 16 hex characters.
				for (int i=0;i<8;i++)
                    chipID[i] = Convert.ToByte(value.Substring(i*2,2),16);
			}
		}
		
		public string ChipID_DisplayFormat
		{
			get 
			{ 
				string result = "";
				// Takes bytes 5 down to 0. For the bytes 01 23 45 67 89 AB CD EF this gives
				// "AB8967452301".
				for (int i = 0; i < 6; i++)
				{
					result += ChipID.Substring((5-i) * 2,2);
				}
				return result;
			}
		}

        public bool IsValid
        {
            get
            {
                for (int i = 0; i < 8; i++)
                {
                    // Valid only when at least one byte is neither 0x00 nor 0xFF, so the all-0xFF
                    // placeholder is not valid.
                    if (chipID[i] != 0x00 && chipID[i] != 0xff) return true;
                }
                return false;
            }
        }
	}
}
