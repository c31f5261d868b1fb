using TelnoZo.GSMCommCore.Protocol;

namespace TelnoZo.SerialBase
{
	/// <summary>
	/// Base of a device on a serial line: its data layer and the last error code.
	/// </summary>
	public class SerialDevice
	{
		protected IDataLayer dataLayer;
		protected int error;

		public SerialDevice() { }

		/// <summary>Line settings of the unit: 9600 baud, 8N1, no handshake.</summary>
		public static SerialConfig DefaultSerialConfig { get { return new SerialConfig(); } }

		public int Error { get { return error; } }

		public bool IsError { get { return Errors.IsError(error); } }

		/// <summary>Stores the value as the last error and returns it.</summary>
		public int SyncError(int value)
		{
			error = value;
			return value;
		}

		/// <summary>Closes the link; safe without a data layer and when called again.</summary>
		public virtual void Disconnect()
		{
			if (dataLayer != null)
			{
				dataLayer.Disconnect();
			}
		}
	}
}
