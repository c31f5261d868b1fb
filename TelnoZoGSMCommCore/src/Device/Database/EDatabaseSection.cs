using System;

namespace TelnoZo.GSMCommCore.Device.Database
{
	/// <summary>
	/// used to choose saving section
	/// </summary>
	[Flags]
	public enum EDatabaseSection
	{
		/// <summary>
		/// This is a flags enum, so sections can be combined with |. All covers every section.
		/// </summary>
		None			= 0,
		PhoneItems		= 1 << 0,
		GroupLabels		= 1 << 1,
		DallasChips		= 1 << 2,
		Calendar		= 1 << 3,
		EventList		= 1 << 4,
		All				= PhoneItems | GroupLabels | DallasChips | Calendar | EventList
	}
}
