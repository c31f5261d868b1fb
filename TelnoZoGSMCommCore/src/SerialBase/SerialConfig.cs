/*
 * Holds serial line settings that default to 9600 baud, 8 data bits, no parity, one stop bit and
 * no handshake. Clone returns a field-by-field copy.
 */
using System.IO.Ports;

namespace TelnoZo.SerialBase
{
	/// <summary>
	/// Serial line settings.
	/// </summary>
	public class SerialConfig
	{
		public string PortName = "";
		public int BaudRate = 9600;
		public int DataBits = 8;
		public Parity Parity = Parity.None;
		public StopBits StopBits = StopBits.One;
		public Handshake Handshake = Handshake.None;

		public SerialConfig Clone()
		{
			return (SerialConfig)this.MemberwiseClone();
		}
	}
}
