namespace TelnoZo.GSMCommCore.Protocol
{
	/// <summary>
	/// Summary description for Commands.
	/// </summary>
	public class Commands
	{
		/// <summary>
		/// Holds only constants and never needs to be instantiated.
		/// </summary>
		public Commands()
		{ }

		/// <summary>
		/// Command code for setting the device clock.
		/// </summary>
		public const int CMD_WRITE_TIME = 0;
	}
}
