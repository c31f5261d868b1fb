/*
 * Maps the serial board's memory: nested classes group the start address, item size, count, read
 * block size and bit masks of each area, such as phone items, permissions, calendar, Dallas chips,
 * events, settings, password and firmware version. It holds only constants; the BitSettings masks
 * are static readonly rather than const, so they are not compile-time constants and cannot serve
 * as case labels.
 */
using System;

namespace TelnoZo.GSMCommCore.Protocol
{
	/// <summary>
	/// hold information about memory map of serial board memory
	/// </summary>
	public class Memory
	{
		/// <summary>Serial number address. Don't change! SBM-03 CZ compatibility</summary>
		public const int ADR_SERIAL_NUMBER		= 253;
		/// <summary>
		/// Three bytes from address 253, so the serial ends at 255; the offline marker below is
		/// also three characters long.
		/// </summary>
		public const int SERIAL_LENGTH			= 3;
		public const string OFFLINE_SERIAL_NUMBER	= "OFF";

		public class PhoneItems
		{
			public const int		ADR_PHONE_ITEMS	= 0;
			/// <summary>
			/// Phone items span 256 × 8 = 2048 bytes from address 0, and a SIZE_READ of 128 takes
			/// two reads per page.
			/// </summary>
			public const int		SIZE_PAGE		= 256;
			public const int		SIZE_PAGE_COUNT  = 8;
			public const int		SIZE_READ		= 128; // sizeof(DG_DEFINE) / 2;
			public const int		COUNT_PHONES		= 255;
			public const int		PHONE_MIN_LENGTH = 6;

			/// <summary>
			/// Offsets inside one four-byte credit item: credit at 0, then price 2 at 2 and price 1
			/// at 3, so price 1 comes last.
			/// </summary>
			public const int		ADR_CREDIT		= 0x1000;
			public const int		SIZE_CREDIT_ITEM	= 4;
			public const int		PRICE2_INDEX	= 2;
			public const int		PRICE1_INDEX	= 3;
			public const int		CREDIT_INDEX	= 0;

			public const int		ADR_VALIDITY		= 0x2C00;
			public const int		SIZE_VALIDITY_ITEM = 2;
		}

		public class Permissions
		{
			public const int			RING1_MASK	= 0x100;
			public const int			RING2_MASK	= 0x200;
			public const int			SMS1_MASK	= 0x400;
			public const int			SMS2_MASK	= 0x800;
			/// <summary>
			/// Group is a two-bit field at bits 12 and 13; e.g. perm 0x2100 gives (0x2100 &amp;
			/// 0x3000) &gt;&gt; 12 = 2, with the RING1 bit also set. Two bits hold four values, as
			/// many as Calendar.COUNT_GROUPS.
			/// </summary>
			public const ushort			GROUP_MASK_INDEX = 12;
			public static readonly ushort GROUP_MASK		= 0x3000;
			public const int			CREDIT_MASK	= 0x4000;
			public const int			MASTER_MASK  = 0x8000;

			/// <summary>
			/// These masks use the low six bits, below the 0x100 to 0x8000 masks above, so the two
			/// sets never overlap.
			/// </summary>
			public const int					AL1_SMS_SEND_MASK = 0x1;
			public const int					AL2_SMS_SEND_MASK = 0x2;
			public const int	 				AL1_RING_MASK = 0x4;
			public const int					AL2_RING_MASK = 0x8;
			public const int					SYSTEM_SMS_MASK = 0x10;
			public const int					READ_INPUTS_MASK = 0x20;
		}

		public class Calendar
		{
			/// <summary>
			/// 168 bytes is 0xA8, so the calendar fills 0x2800 to 0x28A7 and ends where the event
			/// new-index word begins at 0x28A8.
			/// </summary>
			public const int ADR_CALENDAR = 0x2800;
			public const int SIZE_CALENDAR = 168;	// sizeof(DG_CALENDAR);
			public const int COUNT_GROUPS = 4;
		}

		public class DallasChips
		{
			// address of first dallas chip (pension Dallas is last with index 240)
			public const int ADR_DALLAS = 0x1800;
			/// <summary>
			/// 256 items of 8 bytes make 2048 bytes, and a 128-byte block read covers 16 chips, so
			/// the whole table takes 16 reads.
			/// </summary>
			public const int COUNT_DALLAS = 256;
			public const int INDEX_PENSION = 240;
			public const int SIZE_DALLAS_ITEM = 8;
			public const int SIZE_BLOCK_READ = 128; // sizeof(DG_DALLAS) / 2;
			public const int DG_ORDINARY = 0;
			public const int DG_PENSION = 1;

			public const int ADR_READ_DALLAS = 0x28C8;	// address in memory for Dallas to read		ADR_READ_DALLAS
		}

		public class Events
		{
			/// <summary>
			/// 2048 events of 8 bytes make 16384 bytes, 0x4000, so the log fills 0x4000 to 0x7FFF;
			/// each event holds four two-byte fields at offsets 0, 2, 4 and 6.
			/// </summary>
			public const int SIZE_EVENT_INDEX = 2; // = sizeof(WORD);
			public const int SIZE_EVENT_ITEM = 8;	// sizeof(DG_EVENT);
			public const int SIZE_READ_BLOCK = 128; // sizeof(DG_EVENT) * 16;
			public const int COUNT_EVENTS = 2048;
			public const int ADR_EVENT_NEWINDEX = 0x28A8;
			public const int ADR_EVENT_OLDINDEX = 0x28C2;
			public const int ADR_EVENTS = 0x4000;
			public const int INDEX_DST = 0;
			public const int INDEX_EVENTID = 2;
			public const int INDEX_TIMESTAMP = 4;
			public const int INDEX_APPID = 6;
			/// <summary>
			/// Keeps the low 11 bits, 0 to 2047, matching COUNT_EVENTS, so an index wraps: 0x0805
			/// &amp; 0x07FF = 5.
			/// </summary>
			public const int MASK_EVENT_INDEX = 0x07FF;

			public class EventList
			{
				// events from crontoller
				public const byte RING_RE1_OK				= 10;
				public const byte RING_RE1_NO_CREDIT		= 11;
				public const byte RING_RE1_NO_BLOCKED		= 13;
				public const byte RING_RE2_OK				= 15;
				public const byte RING_RE2_NO_CREDIT		= 16;
				public const byte RING_RE2_NO_BLOCKED		= 18;
				public const byte RING_NO_CALENDAR			= 20;
				public const byte RING_NO_RIGHTS			= 21;
				public const byte RING_NO_SAFE_OPEN			= 22;
				public const byte UNKNOWN_NUMBER			= 30;
				public const byte HIDDEN_NUMBER				= 31;
				public const byte ORDINARY_SMS_UNKNOWN		= 34;
				public const byte ORDINARY_SMS_KNOWN		= 35;
				public const byte USING_PASSWORD			= 40;
				public const byte PARAMETER_EVENT			= 50;
				public const byte GETIN_ANSWERED			= 60;
				public const byte GETOUT_ANSWERED			= 61;
				public const byte GETALSTAT_ANSWERED		= 62;
				public const byte GETRTC_ANSWERED			= 63;
				public const byte SETRTC_PERFORMED			= 70;
				public const byte NUM_DEL_OK				= 100;
				public const byte NUM_DEL_NOT_FOUND			= 101;
				public const byte NUM_DEL_WRONG_NUM			= 102;
				public const byte NUM_ADD_OK				= 110;
				public const byte NUM_ADD_ALREADY_IN		= 111;
				public const byte NUM_ADD_WRONG_RIGHTS		= 112;
				public const byte NUM_ADD_WRONG_NUM			= 113;
				public const byte NUM_ADD_NO_MEMORY			= 114;
				public const byte NUM_NO_RIGHTS				= 115;
				public const byte NUM_WRONG					= 119;
				public const byte SET_RE1_OK				= 120;
				public const byte SET_RE1_TIME_OK			= 121;
				public const byte SET_RE1_OFF_OK			= 122;
				public const byte SET_RE1_ON_OK				= 123;
				public const byte SET_RE1_WRONG_TIME		= 124;
				public const byte SET_RE1_NO_CREDIT			= 125;
				public const byte SET_RE1_NO_CALENDAR		= 126;
				public const byte SET_RE1_WRONG				= 129;
				/// <summary>
				/// SET_RE2_OFFSET is a distance, not a code, and equals RING_RE1_OK; adding it to
				/// SET_RE1_OK gives 130, which no constant here names.
				/// </summary>
				public const byte SET_RE2_OFFSET			= 10;
				public const byte AL1_WAITTIME_OK			= 140;
				public const byte AL1_WAITTIME_NOK			= 141;
				public const byte AL2_WAITTIME_OK			= 142;
				public const byte AL2_WAITTIME_NOK			= 143;
				public const byte ALx_WAITTIME_WRONG		= 149;
				public const byte AL1_GOTIME_OK				= 150;
				public const byte AL1_GOTIME_NOK			= 151;
				public const byte AL2_GOTIME_OK				= 152;
				public const byte AL2_GOTIME_NOK			= 153;
				public const byte ALx_GOTIME_WRONG			= 159;
				public const byte AL1_I1ACT_SMS				= 160;
				public const byte AL1_I2ACT_SMS				= 161;
				public const byte AL1_I3ACT_SMS				= 162;
				public const byte AL1_I1ACT_RING			= 163;
				public const byte AL1_I2ACT_RING			= 164;
				public const byte AL1_I3ACT_RING			= 165;
				public const byte AL1_ARMED_SMS				= 166;
				public const byte AL1_ARMED_SWITCH			= 167;
				public const byte AL1_DISARMED_SMS			= 168;
				public const byte AL1_DISARMED_CHIP			= 169;
				/// <summary>
				/// Likewise 10: AL1 codes 160 to 169 plus this offset give 170 to 179, a range left
				/// unnamed just below AL1_SET_ALREADY_DONE at 180.
				/// </summary>
				public const byte AL2_OFFSET				= 10;
				public const byte AL1_SET_ALREADY_DONE		= 180;
				public const byte AL2_SET_ALREADY_DONE		= 181;
				public const byte RE1_ACTION_BY_DALLAS		= 184;
				public const byte RE2_ACTION_BY_DALLAS		= 186;
				public const byte PEN_ADD_OK				= 190;
				public const byte TIME_SYNCHRONIZED			= 230;
				public const byte INFO_TURN_ON				= 240;
				public const byte INFO_POWER_DOWN			= 241;
				public const byte INFO_TURN_OFF				= 242;
				public const byte INFO_TURN_OFF_NOW			= 243;
				public const byte INFO_POWER_RECOVERY		= 244;
				public const byte TURN_ON					= 247;
				public const byte TURN_OFF					= 248;
				public const byte NUM_VALIDITY_ERASE		= 253;
				public const byte NO_SIGNAL					= 254;
				public const byte TIME_STAMP				= 255;
			}

			/// <summary>
			/// Application events are ushort values from 1000, above the 255 ceiling of the byte
			/// controller codes, so the two lists cannot share a value.
			/// </summary>
			public class AppEventList
			{
				// defined events for Application
				public const ushort APP_DEVSETTINGS_CHANGED	= 1000;
				public const ushort APP_PASS_CHANGED		= 1002;
				public const ushort APP_PHONE_ADDED			= 1010;
				public const ushort APP_PHONE_CHANGED		= 1012;
				public const ushort APP_PHONE_ERASED		= 1014;
				public const ushort APP_CALENDAR_CHANGED	= 1022;
				public const ushort APP_CHIP_ADDED			= 1030;
				public const ushort APP_CHIP_CHANGED		= 1032;
				public const ushort APP_CHIP_ERASED			= 1034;
				public const ushort APP_CONNECTED			= 1100;
				public const ushort APP_DISCONNECTED		= 1102;
				public const ushort APP_APPSTORE_CHANGE		= 1104;
			}
		}
		
		/// <summary>
		/// Old layout packs the RE1 time into the low seven bits (0 to 127) and the sync flag into
		/// bit 0x80; e.g. 0x8A means time 10 with sync on.
		/// </summary>
		public class SwitchingTimesOld
		{
			public const int ADR_SWTIME_RE1	= 0x07FF;
			public const int ADR_SWTIME_RE2	= 0x06FF;
			public const int MASK_SWTIME_RE1	= 0x7F;
			public const int MASK_SYNC_ON_SMS	= 0x80;
		}

		public class SwitchingTimesNew
		{
			/// <summary>
			/// New layout gives each relay time its own whole byte at consecutive addresses.
			/// </summary>
			public const int ADR_SWTIME_RE1	= 0x28AC;
			public const int ADR_SWTIME_RE2	= 0x28AD;
		}

		public class Battery
		{
			public const int ADR_BATTERY_BEGIN = 0x28B6;
			public const int ADR_RING_ON_POWD = 0x28C7;
		}

		public class PensionDefaults
		{
			/// <summary>
			/// Starts at 0x28B4, two bytes before Battery.ADR_BATTERY_BEGIN.
			/// </summary>
			public const int ADR_DEFAULTS_BEGIN = 0x28B4;
		}

		public class BitSettings
		{
			/// <summary>
			/// Masks here follow the same bit order as BitMasks below: SYNC_ON_SMS is b7 (0x80) and
			/// SAFE_RE2_ONLY is b0 (0x01).
			/// </summary>
			public const int ADR_BIT_SETTINGS = 0x28B9;
			public static readonly byte MASK_SYNC_ON_SMS			= 0x80;
			public static readonly byte MASK_SMS_ON_POWER_DOWN		= 0x40;
			public static readonly byte MASK_SMS_ON_TURN_OFF		= 0x20;
			public static readonly byte MASK_SMS_ON_POWER_RECOVERY	= 0x10;
			public static readonly byte MASK_SMS_ON_TURN_ON			= 0x08;
			public static readonly byte MASK_HOSTILE_MODE			= 0x04;
			public static readonly byte MASK_DISARM_ALARM_BY_OPEN	= 0x02;
			public static readonly byte MASK_SAFE_RE2_ONLY			= 0x01;
		}

		public class Alarm
		{
			public const int ADR_ALARM_SETTINGS = 0x28AA;
			public const int ADR_ALARM_TIMES = 0x28AE;
		}

		public class Pass
		{
			/// <summary>
			/// Six bytes at 0x28BA end at 0x28BF, right before the firmware version at 0x28C0;
			/// MIN_LENGTH equals SIZE_PASS.
			/// </summary>
			public const int ADR_PASS = 0x28BA;
			public const int SIZE_PASS = 6;
			public const int MIN_LENGTH = 6;
		}

		public class FwVersion
		{
			/// <summary>
			/// Two bytes, 0x28C0 and 0x28C1, followed by the event old-index word at 0x28C2.
			/// </summary>
			public const int ADR_FWV = 0x28C0;
			public const int SIZE_FWV = 2;
			public const int OLD_FWV_VALUE = 255;
			public const string OLD_FWV_STRING = "2.11";
		}

		public class BitMasks
		{
			public const byte b7 = 0x80;
			public const byte b6 = 0x40;
			public const byte b5 = 0x20;
			public const byte b4 = 0x10;
			public const byte b3 = 0x08;
			public const byte b2 = 0x04;
			public const byte b1 = 0x02;
			public const byte b0 = 0x01;
		}

	}
}
