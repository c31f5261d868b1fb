namespace TelnoZo.SerialBase
{
	/// <summary>
	/// Link to a device: opens and closes the connection and tells its state.
	/// </summary>
	public interface IDataLayer
	{
		bool Connect();
		bool Disconnect();
		int Port { get; }
		string ErrorMsg { get; }
		bool IsOpen { get; }
	}
}
