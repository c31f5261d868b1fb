using System.Collections;

namespace TelnoZo.GSMCommCore.Protocol
{
	/// <summary>
	/// Represents packaging model.
	/// </summary>
	public class Datagram
	{
		#region Constants
		/// <summary>specify direction from PC to SBM.</summary>
		public const byte DIR_PC_TO_SBM = 0x01;
		/// <summary>specify direction from SBM to PC.</summary>
		public const byte DIR_SBM_TO_PC = 0x02;

		/// <summary>command to SBM byte indicating read operation.</summary>
		public const byte COMM_READ_FROM_SBM = 0x02;
		/// <summary>command to SBM byte indicating write operation.</summary>
		public const byte COMM_WRITE_TO_SBM = 0x06;
		/// <summary>command to SBM byte indicating execute command.</summary>
		public const byte COMM_COMMAND_TO_SBM = 0x04;

		/// <summary>
		/// Device address that is placed at POSITION_ADDRESS when no other address is given.
		/// </summary>
		public const byte DEFAULT_ADDRESS = 0xf8;
		/// <summary>
		/// All bits are set, which addresses every unit on the bus.
		/// </summary>
		public const byte BROADCAST_ADDRESS = 0xff;
		/// <summary>where is position of direction in message.</summary>
		public const int POSITION_DIRECTION = 0;
		/// <summary>where is position of address in message.</summary>
		public const int POSITION_ADDRESS = 1;
		/// <summary>where is position of operation in message.</summary>
		public const int POSITION_OPERATION = 2;
		/// <summary>where is position of size in message.</summary>
		public const int POSITION_SIZE = 3;
		/// <summary>where is position of data section in message.</summary>
		public const int POSITION_DATA = 4;
		/// <summary>position of crc = size - 1</summary>
		public static int POSITION_CRC(ArrayList msg)
		{
			// Copies the list into a byte array, so it must contain only bytes. Any other element
			// type makes ToArray throw InvalidCastException.
			return POSITION_CRC((byte[])msg.ToArray(typeof(byte)));
		}

		public static int POSITION_CRC(byte[] msg)
		{
			// The checksum is always the last byte of the packet. For a null or empty message this
			// returns 0 instead of -1.
			return (msg != null && msg.Length > 0) ? msg.Length - 1 : 0;
		}

		/// <summary>size of packet without data</summary>
		public const int SIZE_BASE = 7;

		/// <summary>
		/// The address and command fields each take two bytes, and a read request carries one byte.
		/// </summary>
		public const int SIZE_ADDRESS = 2;
		public const int SIZE_COMMAND = 2;
		public const int SIZE_READ	  = 1;
		#endregion
	}
}
