/*
 * Holds device configuration values as plain bytes, one property per setting, with eight on/off
 * flags packed into the single BitSettings byte. Each flag property reads or sets its own bit in
 * bBitSettings using the masks in Memory.BitSettings, so assigning BitSettings as a whole changes
 * all eight flags at once. SyncOnSMS is also cached in its own field, and both its setter and the
 * BitSettings setter keep that cache equal to the bit. FactoryDefaults gives a preset instance.
 */
using System;

namespace TelnoZo.GSMCommCore.Protocol
{
	/// <summary>
	/// Summary description for DeviceSettings.
	/// </summary>
	public class DeviceSettings
	{
		/// <summary>
		/// Leaves every field zero and every flag false; FactoryDefaults applies the nonzero
		/// presets.
		/// </summary>
		public DeviceSettings()
		{
		}

		private byte bRe1SwTime;
		public byte Re1SwTime
		{
			get { return bRe1SwTime; }
			set { bRe1SwTime = value; }
		}

		private byte bRe2SwTime;
		public byte Re2SwTime
		{
			get { return bRe2SwTime; }
			set { bRe2SwTime = value; }
		}

		/// <summary>
		/// Mirror of bit 0x80 of bBitSettings; the other flag setters touch only their own bits, so
		/// they leave this copy valid.
		/// </summary>
		private bool bfSyncOnSMS;
		private byte bBitSettings;

		public byte BitSettings
		{
			get { return bBitSettings; }
			set 
			{ 
				bBitSettings = value; 
				// The byte AND yields an int; e.g. value 0x90 gives 0x90 & 0x80 = 0x80 > 0, so the
				// cache becomes true, while 0x10 gives 0 and false.
				bfSyncOnSMS = (value & TelnoZo.GSMCommCore.Protocol.Memory.BitSettings.MASK_SYNC_ON_SMS) > 0;
			}
		}

		public bool SyncOnSMS
		{
			get { return bfSyncOnSMS; }
			set 
			{
				bfSyncOnSMS = value;
				// Clearing uses AND with the complement; ~ on a byte yields an int (~0x80 is
				// -129), and the byte cast keeps the low eight bits, 0x7F, so only that one bit is
				// cleared.
				if (value)
					bBitSettings |= Memory.BitSettings.MASK_SYNC_ON_SMS;
				else
					bBitSettings &= (byte)~Memory.BitSettings.MASK_SYNC_ON_SMS;
			}
		}

		public bool SmsOnPowerDown
		{
			// Unlike SyncOnSMS this flag has no cached copy and is read live from the byte, e.g.
			// bBitSettings 0x40 reads true.
			get { return (bBitSettings & Memory.BitSettings.MASK_SMS_ON_POWER_DOWN) > 0; }
			set
			{
				if (value)
					bBitSettings |= Memory.BitSettings.MASK_SMS_ON_POWER_DOWN;
				else
					bBitSettings &= (byte)~Memory.BitSettings.MASK_SMS_ON_POWER_DOWN;
			}
		}

		public bool SmsOnTurnOff
		{
			get { return (bBitSettings & Memory.BitSettings.MASK_SMS_ON_TURN_OFF) > 0; }
			set
			{
				if (value)
					bBitSettings |= Memory.BitSettings.MASK_SMS_ON_TURN_OFF;
				else
					bBitSettings &= (byte)~Memory.BitSettings.MASK_SMS_ON_TURN_OFF;
			}
		}

		public bool SmsOnPowerRecovery
		{
			get { return (bBitSettings & Memory.BitSettings.MASK_SMS_ON_POWER_RECOVERY) > 0; }
			set
			{
				if (value)
					bBitSettings |= Memory.BitSettings.MASK_SMS_ON_POWER_RECOVERY;
				else
					bBitSettings &= (byte)~Memory.BitSettings.MASK_SMS_ON_POWER_RECOVERY;
			}
		}

		public bool SmsOnTurnOn
		{
			get { return (bBitSettings & Memory.BitSettings.MASK_SMS_ON_TURN_ON) > 0; }
			set
			{
				if (value)
					bBitSettings |= Memory.BitSettings.MASK_SMS_ON_TURN_ON;
				else
					bBitSettings &= (byte)~Memory.BitSettings.MASK_SMS_ON_TURN_ON;
			}
		}

		public bool HostileMode
		{
			get { return (bBitSettings & Memory.BitSettings.MASK_HOSTILE_MODE) > 0; }
			set
			{
				if (value)
					bBitSettings |= Memory.BitSettings.MASK_HOSTILE_MODE;
				else
					bBitSettings &= (byte)~Memory.BitSettings.MASK_HOSTILE_MODE;
			}
		}

		public bool DisarmAlarmByOpen
		{
			get { return (bBitSettings & Memory.BitSettings.MASK_DISARM_ALARM_BY_OPEN) > 0; }
			set
			{
				if (value)
					bBitSettings |= Memory.BitSettings.MASK_DISARM_ALARM_BY_OPEN;
				else
					bBitSettings &= (byte)~Memory.BitSettings.MASK_DISARM_ALARM_BY_OPEN;
			}
		}

		/// <summary>
		/// Lowest bit 0x01; with BitSettings set to 0x81 only this flag and SyncOnSMS read true.
		/// </summary>
		public bool SafeRe2Only
		{
			get { return (bBitSettings & Memory.BitSettings.MASK_SAFE_RE2_ONLY) > 0; }
			set
			{
				if (value)
					bBitSettings |= Memory.BitSettings.MASK_SAFE_RE2_ONLY;
				else
					bBitSettings &= (byte)~Memory.BitSettings.MASK_SAFE_RE2_ONLY;
			}
		}

		/// <summary>
		/// This byte and the timing bytes below are stored as given, with no range check, so any
		/// value 0 to 255 is accepted.
		/// </summary>
		private byte bAl1Settings;
		public byte Alarm1Settings
		{
			get { return bAl1Settings; }
			set { bAl1Settings = value; }
		}

		private byte bAl2Settings;
		public byte Alarm2Settings
		{
			get { return bAl2Settings; }
			set { bAl2Settings = value; }
		}

		private byte bAl1_waitTime;
		public byte Alarm1WaitTime
		{
			get { return bAl1_waitTime; }
			set { bAl1_waitTime = value; }
		}

		private byte bAl2_waitTime;
		public byte Alarm2WaitTime
		{
			get { return bAl2_waitTime; }
			set { bAl2_waitTime = value; }
		}

		private byte bAl1_goTime;
		public byte Alarm1GoTime
		{
			get { return bAl1_goTime; }
			set { bAl1_goTime = value; }
		}

		private byte bAl2_goTime;
		public byte Alarm2GoTime
		{
			get { return bAl2_goTime; }
			set { bAl2_goTime = value; }
		}

		private byte bAlRecoveryTime;
		public byte AlarmRecoveryTime
		{
			get { return bAlRecoveryTime; }
			set { bAlRecoveryTime = value; }
		}

		private byte bAlRingBackDuration;
		public byte AlarmRingBackDuration
		{
			get { return bAlRingBackDuration; }
			set { bAlRingBackDuration = value; }
		}

		private byte bSmsOnPowerDownTimeout;
		public byte SmsOnPowerDownTimeout
		{
			get { return bSmsOnPowerDownTimeout; }
			set { bSmsOnPowerDownTimeout = value; }
		}

		private byte bRingOnPowerDownInterval;
		public byte RingOnPowerDownInterval
		{
			get { return bRingOnPowerDownInterval; }
			set { bRingOnPowerDownInterval = value; }
		}

		private byte bSmsBeforeTurnOffTimeout;
		public byte SmsBeforeTurnOffTimeout
		{
			get { return bSmsBeforeTurnOffTimeout; }
			set { bSmsBeforeTurnOffTimeout = value; }
		}

		private byte bTurnOffVoltage;
		public byte TurnOffVoltage
		{
			get { return bTurnOffVoltage; }
			set { bTurnOffVoltage = value; }
		}

		private byte bDefaultPermission;
		public byte PensionDefaultPermission
		{
			get { return bDefaultPermission; }
			set { bDefaultPermission = value; }
		}

		private byte bDefaultValidity;
		public byte PensionDefaultValidity
		{
			get { return bDefaultValidity; }
			set { bDefaultValidity = value; }
		}

		/// <summary>
		/// Builds a new instance on every read, so callers can change the result without affecting
		/// later reads.
		/// </summary>
		public static DeviceSettings FactoryDefaults
		{
			get
			{
				DeviceSettings devSet = new DeviceSettings();
				devSet.Re1SwTime = 10;	// secs
				devSet.Re2SwTime = 10;
				devSet.Alarm1WaitTime = 10;
				devSet.Alarm2WaitTime = 10;
				devSet.Alarm1GoTime = 0;
				devSet.Alarm2GoTime = 0;
				// Goes through the BitSettings setter, so all eight flags and the SyncOnSMS cache
				// are cleared together.
				devSet.BitSettings = 0;
				devSet.Alarm1Settings = 0;
				devSet.Alarm2Settings = 0;
				devSet.AlarmRecoveryTime = 10;
				devSet.AlarmRingBackDuration = 5;
				devSet.SmsOnPowerDownTimeout = 1;
				devSet.RingOnPowerDownInterval = 0;
				devSet.SmsBeforeTurnOffTimeout = 1;
				devSet.TurnOffVoltage = 225;
				devSet.PensionDefaultValidity = 0;
				devSet.PensionDefaultPermission = 0;
				return devSet;
			}
		}
	}
}
