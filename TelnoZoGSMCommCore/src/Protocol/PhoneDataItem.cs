using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace TelnoZo.GSMCommCore.Protocol
{
    /// <summary>
    /// Holds one phone record: 6 BCD bytes of number stored last digit pair first, 2 permission
    /// bytes, 4 credit bytes and 2 validity bytes. Only number and permissions travel in
    /// RawData_Get and RawData_Set.
    /// </summary>
    [Serializable()]
	public class PhoneDataItem : IComparable
	{
		//
		// Consts
		//
        public static readonly int PHONE_LENGTH = 6;
		public static readonly int PERM_LENGTH = 2;
        public static readonly int CREDIT_LENGTH = 4;
        public static readonly int VALIDITY_LENGTH = 2;

		/// <summary>
		/// Twelve characters, one per BCD digit of the 6-byte number field. The PhoneNumber setter
		/// turns this value into all 0xFF bytes.
		/// </summary>
		public static readonly string INVALID_PHONE = "------------";

		//
		// Static 
		//
        private static string phonePrefix = "";
        /// <summary>
        /// The prefix is stored without '+'. It is prepended only to numbers entered without a
        /// leading '+'.
        /// </summary>
        public static string PhonePrefix
        {
            get { return phonePrefix; }
            set 
            {
                if (value != "")
                {
                    phonePrefix = value.Replace("+", "");
                }
                else
                {
                    phonePrefix = "";
                }
            }
        }

		//
		// Variables
		//
		private int position = -1;
		private byte[] phoneNumber = new byte[PHONE_LENGTH];
		private byte[] permissions = new byte[PERM_LENGTH];
		private byte[] credit = new byte[CREDIT_LENGTH];
		private byte[] validity = new byte[VALIDITY_LENGTH];
		private string firstName = "";
		private string surname = "";



		//
		// Constructors and destructors
		//
		public PhoneDataItem(int position, string number)
		{
			this.position = position;
			// Goes through the PhoneNumber setter, so the PhonePrefix in effect now is applied
			// once and kept in the bytes.
			PhoneNumber = number;
		}

		public PhoneDataItem(int position, byte[] data)
		{
			this.position = position;
			// RawData_Set ignores input whose length is not 8, so the number and permissions can
			// stay all zero here.
			this.RawData_Set(data);
		}

		public PhoneDataItem(int position, byte[] data, byte[] credit, byte[] validity)
		{
			this.position = position;
			this.RawData_Set(data);
			// These arrays are kept by reference, not copied. Later changes through Credit, Price1
			// or Validity write into the caller's array.
			this.credit = credit;
			this.validity = validity;
		}

		public PhoneDataItem(int position)
		{
			this.position = position;
			this.PhoneNumber = INVALID_PHONE;
		}

        public PhoneDataItem()
        {
            PhoneNumber = INVALID_PHONE;
            // 0xFFFF counts as unlimited validity, see ValidityUnlimited.
            Validity = 0xffff;
        }

		//
		// Properties
		//
        /// <summary>
        /// Gets or sets position of record in list. Must match this item's position in physical list at device.
        /// </summary>
		public int Position
		{
			get { return position; }
			set { this.position = value; }
		}

		public string FirstName
		{
			get { return firstName; }
			set { firstName = value; }
		}

		public string Surname
		{
			get { return surname; }
			set { surname = value; }
		}

		public string WholeName
		{
			get
			{
				string result = "";
				// With both parts empty the result is the empty firstName.
				if (firstName.Length > 0 && surname.Length > 0)
				{
					result = firstName + " " + surname;
				}
				else if (surname.Length > 0)
				{
					result = surname;
				}
				else
				{
					result = firstName;
				}
				return result;
			}
		}

        /// <summary>
        /// Gets or sets permissions as hexadecimal value.
        /// </summary>
        /// <see cref="PermissionsBIN"/> <cref="Permissions"/>
		public string PermissionsHEX
		{
			// Bytes are emitted in reverse array order, so permissions[1] comes first. For example
			// bytes {0x12, 0x34} give "34 12".
			get
			{
				string result = "";
				foreach (byte item in permissions)
				{
					if (result.Length > 0)
					{
						result = " " + result;
					}
					result = item.ToString("X2") + result;
				}
				return result;
			}
			set
			{
				// Expects the getter's "HH HH" layout, 5 characters with a separator at index 2. A
				// shorter string throws.
				this.permissions[1] = Convert.ToByte(value.Substring(0, 2), 16);
				this.permissions[0] = Convert.ToByte(value.Substring(3, 2), 16);
			}
		}

        /// <summary>
        /// Gets permissions as binary value.
        /// </summary>
        /// <see cref="PermissionsHEX"/> <cref="Permissions"/>
		public string PermissionsBIN
		{
			get
			{
				string result = "";
				foreach (byte item in permissions)
				{
					if (result.Length > 0)
					{
						result = " " + result;
					}
                    result = BasicFunctions.FormatByteToBIN(item) + result;
				}
				return result;
			}
		}

        /// <summary>
        /// Gets or sets permissions as ushort value.
        /// </summary>
        /// <see cref="PermissionsHEX"/> <cref="PermissionsBIN"/>
        public ushort Permissions
        {
            // Here permissions[0] is the high byte. PermissionsHEX prints permissions[1] first, so
            // the two views show the bytes in opposite orders.
            get { return (ushort)((permissions[0] << 8) + permissions[1]); }
            set 
            { 
                this.permissions[0] = (byte)(value >> 8);
                this.permissions[1] = (byte)(value & 255);
            }
        }

        /// <summary>
        /// Presentes permission bits as integer group number.
        /// </summary>
        public int Group
        {
            get
            {
                // Group is stored zero-based in the GROUP_MASK bits from bit 12 upward and shown
                // one-based. Field value 0 reads as group 1.
                return ((this.Permissions & TelnoZo.GSMCommCore.Protocol.Memory.Permissions.GROUP_MASK) >> TelnoZo.GSMCommCore.Protocol.Memory.Permissions.GROUP_MASK_INDEX) + 1;
            }
            set 
            {
                // Clear the group bits first so the OR below does not merge with the old group.
                this.Permissions &= (ushort)~TelnoZo.GSMCommCore.Protocol.Memory.Permissions.GROUP_MASK;
                // Values outside the field are cut off by the mask. With the shift of 12, groups
                // wrap modulo the mask width.
                this.Permissions |= (ushort)(((value - 1) << TelnoZo.GSMCommCore.Protocol.Memory.Permissions.GROUP_MASK_INDEX) & TelnoZo.GSMCommCore.Protocol.Memory.Permissions.GROUP_MASK);
            }
        }

        /// <summary>
        /// Gets or sets phone number.
        /// </summary>
		public string PhoneNumber
		{
			get
			{
                bool valid = false;
                // A number counts as present when at least one byte holds two decimal nibbles.
                // All-0xFF storage returns "".
                foreach (byte item in phoneNumber)
                {
                    if (BasicFunctions.CheckDigitByte(item))
                    {
                        valid = true;
                    }
                }
					
                if (!valid)
                {
                    return "";
                }

				//value == phoneNumber as text
				string result = "+"; 
				// Walks from the last byte, which holds the leading digits. High nibbles that are
				// not decimal, such as the F padding, are dropped, and a byte with a non-decimal
				// low nibble is skipped whole.
				for (int i = phoneNumber.Length-1; i >= 0; i--)
				{
                    if(BasicFunctions.CheckDigitByteLO(phoneNumber[i]))
                    {
                        if (!BasicFunctions.CheckDigitByteHI(phoneNumber[i]))
                        {
                            result += ((phoneNumber[i] & 0x0f).ToString("X1"));
                        }
                        else
                        {
                            result += (phoneNumber[i].ToString("X2"));
                        }
                    }
                    
				}
				return result;
			}
			set
			{
				//value == phoneNumber as text
				string sph = value.Replace(" ","");
                // Both empty input and the INVALID_PHONE marker erase the slot with 0xFF.
                if (sph.Length == 0 || sph == INVALID_PHONE)
                {
                    for (int i = 0; i < phoneNumber.Length; i++)
                    {
                        phoneNumber[i] = 0xff;
                    }
                    return;
                }

                // A leading '+' means the number is already international, so it skips
                // PhonePrefix.
                if (sph[0] == '+') sph = sph.Substring(1, sph.Length-1);
                else sph = PhonePrefix + sph;

				// Keeps only the last 12 digits, so over-long numbers lose their leading digits.
				if (sph.Length > 2*PHONE_LENGTH)
				{
					sph = sph.Substring(sph.Length-2*PHONE_LENGTH, 2*PHONE_LENGTH);
				}
                // An odd count or a short number is filled on the left with 'F', a non-digit
                // nibble that the getter skips. For example "12345" becomes "FFFFFFF12345".
                sph = sph.PadLeft(PHONE_LENGTH * 2, 'F');
				for (int i = 0; i < sph.Length; i+=2)
				{
					// The first digit pair goes to the last byte. The number is stored in reverse
					// byte order, with the high nibble first within each byte.
					phoneNumber[PHONE_LENGTH-1-(i/2)] = BasicFunctions.StrToByte(sph[i], sph[i+1], true);
				}
			}
		}

        /// <summary>
        /// Gets or sets 4 bytes of raw credit.
        /// </summary>
        public byte[] CreditRawData
		{
			get
			{
				return credit;
			}
			set
			{
				this.credit = value;
			}
		}

        /// <summary>
        /// Gets or sets max. limitation of call in seconds.
        /// </summary>
        public int Credit
        {
            get
            {
                // Credit is only the first 2 of the 4 bytes, read little-endian. Bytes 2 and 3
                // hold Price2 and Price1.
                return BitConverter.ToUInt16(credit, Memory.PhoneItems.CREDIT_INDEX);
            }
            set
            {
                // Values above 65535 are truncated by the ushort cast. Bytes 2 and 3 are left
                // untouched.
                Array.Copy(BitConverter.GetBytes((ushort)value), 0, credit, 0, 2);
            }
        }

        /// <summary>
        /// Gets or sets cost per minute inside the monitoring group (first voltage inside monitoring group).
        /// </summary>
        public byte Price1
        {
            get
            {
                return credit[Memory.PhoneItems.PRICE1_INDEX];
            }
            set
            {
                credit[Memory.PhoneItems.PRICE1_INDEX] = value;
            }
        }

        /// <summary>
        /// Gets or sets cost per minute outside the monitoring group (second voltage inside monitoring group, first outside).
        /// </summary>
        public byte Price2
        {
            get
            {
                return credit[Memory.PhoneItems.PRICE2_INDEX];
            }
            set
            {
                credit[Memory.PhoneItems.PRICE2_INDEX] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets 2 bytes of raw validity.
        /// </summary>
        public byte[] ValidityRawData
        {
            get
            {
                return validity;
            }
            set
            {
                this.validity = value;
            }
        }

        /// <summary>
        /// Gets information about valid days count. If true then means device forever.
        /// </summary>
        [XmlIgnore]
        public bool ValidityUnlimited
        {
            get
            {
                // Both 0xFFFF and 0 mean no expiry.
                return (this.Validity == 0xffff || this.Validity == 0x0000);
            }
        }

        /// <summary>
        /// Gets or sets valid date expressed in number of days from (1.1.1980).
        /// </summary>
        [XmlIgnore]
        public int Validity
        {
            get
            {
                return BitConverter.ToUInt16(validity, 0);
            }
            set
            {
                // Replaces the array instead of writing into it, which breaks any shared reference
                // taken through ValidityRawData.
                this.validity = (BitConverter.GetBytes((ushort)value));
            }
        }

        /// <summary>
        /// Gets or sets valid date as DateTime object.
        /// </summary>
        public DateTime Validity_DT
        {
            get
            {
                return new DateTime(1980, 1, 1, 0, 0, 0).AddDays(Validity);
            }
            set
            {
                // Fractions of a day are dropped, and dates beyond 65535 days from 1980 wrap
                // because of the ushort cast.
                this.Validity = ((ushort)((value - new DateTime(1980, 1, 1, 0, 0, 0)).TotalDays));
            }
        }


		//
		// Public methods
		//
        /// <summary>
        /// Gets raw data stream from this item.
        /// </summary>
        /// <returns></returns>
        public byte[] RawData_Get()
		{
			byte[] output = new byte[PHONE_LENGTH + PERM_LENGTH];
			phoneNumber.CopyTo(output, 0);
            permissions.CopyTo(output, phoneNumber.Length);
			return output;
		}

        /// <summary>
        /// Sets raw data of this item.
        /// </summary>
        /// <param name="data"></param>
		public void RawData_Set(byte[] data)
		{
			// A wrong length is ignored silently and the item keeps its previous bytes.
			if (data.Length != (PHONE_LENGTH + PERM_LENGTH))
			{
				return;
			}
			for (int i = 0; i < PHONE_LENGTH; i++)
			{
				phoneNumber[i] = data[i];
			}
			for (int i = 0; i < PERM_LENGTH; i++)
			{
				permissions[i] = data[i + PHONE_LENGTH];
			}
		}

       
        /// <summary>
        /// Merge firstname and surname of current instance with another PhoneDataItem instance. Instance of this class must have allready set firstName and surname properties.
        /// </summary>
        /// <param name="rec">instance of PhoneDataItem to merge</param>
        /// <returns></returns>
        public PhoneDataItem Merge(PhoneDataItem rec)
        {
            // Copies names into rec and returns rec, not this. The caller gets the incoming item
            // with the names it already had.
            rec.Surname = this.Surname;
            rec.FirstName = this.FirstName;
            return rec;
        }

        /// <summary>
        /// Compares phone digits of this instance with those of parameter, starting from the last digit.
        /// </summary>
        /// <param name="phoneToCompare"></param>
        /// <returns></returns>
        public int CompareToPhone(PhoneDataItem phoneToCompare)
        {
            // Compares the text form from the end, so numbers that differ only in leading country
            // digits compare equal. An empty number yields cycles of -1, so the result is 0.
            int cycles = phoneToCompare.PhoneNumber.Length < this.PhoneNumber.Length ? phoneToCompare.PhoneNumber.Length : this.PhoneNumber.Length;
            cycles--; //ignore plus char
            for (int i = 0; i < cycles; i++)
            {
                if (this.PhoneNumber[this.PhoneNumber.Length - i - 1] > phoneToCompare.PhoneNumber[phoneToCompare.PhoneNumber.Length - i - 1])
                {
                    return 1;
                }
                else if (this.PhoneNumber[this.PhoneNumber.Length - i - 1] < phoneToCompare.PhoneNumber[phoneToCompare.PhoneNumber.Length - i - 1])
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// See IComparable interface description. Looks only in position property.
        /// </summary>
        /// <param name="val">Object to compare of.</param>
        /// <returns>See IComparable interface description.</returns>
        public int CompareTo(object val)
        {
            // Throws if val is not a PhoneDataItem. Only Position is compared, not the number.
            return this.Position.CompareTo(((PhoneDataItem)val).Position);
        }

    }
}
