/*
 * Integer status codes: zero is success and each failure is negative, the only test IsError makes,
 * so any value of zero or above counts as success.
 */
namespace TelnoZo.GSMCommCore.Protocol
{
	/// <summary>
	/// Summary description for Errors.
	/// </summary>
	public class Errors
	{
		public const int NO_ERROR = 0;
		public const int DATA_NOT_FOUND = -1;

		public const int DEVICE_IO = -10;
		public const int DEVICE_DATA = -12;
		/// <summary>
		/// Alias sharing -12 with DEVICE_DATA, as PROTOCOL_UNPROCESSABLE_DATA shares -14, so
		/// callers cannot tell these apart.
		/// </summary>
		public const int WRONG_PARAMETER_VALUE = DEVICE_DATA;
		public const int DEVICE_PROTOCOL = -14;
		public const int PROTOCOL_UNPROCESSABLE_DATA = DEVICE_PROTOCOL;
		public const int DEVICE_TIMEOUT = -16;
		public const int DEVICE_CONNECT = -18;

		public const int DB_FILE_IO = -20;
		public const int DB_FILE_NOT_FOUND = -22;
		public const int DB_FILE_XML = -24;
		public const int DB_NO_SERIAL = -26;
		public const int DB_NO_DATA = -28;
		/// <summary>Check if value is error</summary>
		public static bool IsError(int val) { return val < 0; }
	}
}
