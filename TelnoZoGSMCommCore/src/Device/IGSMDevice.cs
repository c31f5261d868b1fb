/*
 * Declares the three connection modes and the contract for a GSM device: paired get and set calls
 * for phone records and lists, permissions, the calendar, Dallas chips, credit and validity bytes,
 * plus an event read. Every call returns an int, while read results come back through ref or out
 * parameters.
 */
using System.Collections;
using TelnoZo.GSMCommCore.Protocol;

namespace TelnoZo.GSMCommCore.Device
{
	/// <summary>Lists possible device connection</summary>
	public enum EMode
	{
		/// <summary>
		/// First member, so an EMode field that is never assigned reads Disconnected.
		/// </summary>
		Disconnected,
		Online,
		Offline
	}

	/// <summary>
	/// GSM device basic interface.
	/// </summary>
	public interface IGSMDevice
	{
		// phone section
		int PhoneRecord_Get(int index, ref PhoneDataItem outItem);
		int PhoneRecord_Set(int index, PhoneDataItem record);
		int PermissionsData_Set(int index, ushort perm);
		// list section
		int PhoneList_Get(ref ArrayList outList);
		int PhoneList_Set(PhoneDataItem[] data);
		// calendar section
		int Calendar_Get(out CalendarDataArray calendar);
		int Calendar_Set(CalendarDataArray calendar);
		// dallas section
		int DallasChip_Get(int index, ref DallasChipItem outItem);
		int DallasChip_Set(int index, DallasChipItem item);
		int DallasList_Get(ref ArrayList outList);
		int DallasList_Set(DallasChipItem[] data);
		// credit
		int CreditData_Get(int index, ref byte[] credit);
		int CreditData_Set(int index, byte[] credit);
		// validity
		int Validity_Get(int index, ref byte[] validity);
		int Validity_Set(int index, byte[] validity);
		// events
		int Events_Get(out ArrayList events);
	}
}
