using System;
using System.IO.Ports;

namespace TelnoZo.SerialBase
{
	/// <summary>
	/// Byte I/O over a serial port named "COM" + number.
	/// </summary>
	public class SerialInterface
	{
		SerialPort port;
		SerialConfig config;
		string fault = "";

		public SerialInterface(int com, SerialConfig config)
		{
			this.config = config.Clone();
			this.config.PortName = "COM" + com;
			port = new SerialPort(this.config.PortName, this.config.BaudRate, this.config.Parity,
				this.config.DataBits, this.config.StopBits);
			port.Handshake = this.config.Handshake;
		}

		public SerialConfig Cnfg { get { return config; } }

		/// <summary>Gets the last error text.</summary>
		public string Fault { get { return fault; } }

		public bool IsOpen { get { return port.IsOpen; } }

		/// <summary>Opens the port; false with Fault set when it can't be opened.</summary>
		public bool Open()
		{
			try
			{
				port.Open();
				Flush();
				return true;
			}
			catch (Exception e)
			{
				fault = e.Message;
				return false;
			}
		}

		public void Close()
		{
			try { port.Close(); }
			catch (Exception e) { fault = e.Message; }
		}

		/// <summary>Discards what is waiting in both directions.</summary>
		public void Flush()
		{
			try
			{
				port.DiscardInBuffer();
				port.DiscardOutBuffer();
			}
			catch (Exception e) { fault = e.Message; }
		}

		public void Send(byte[] data)
		{
			try { port.Write(data, 0, data.Length); }
			catch (Exception e) { fault = e.Message; }
		}

		/// <summary>Number of bytes waiting to be read.</summary>
		public int Ready()
		{
			try { return port.BytesToRead; }
			catch (Exception e) { fault = e.Message; return 0; }
		}

		/// <summary>Reads all waiting bytes; never null.</summary>
		public void Recv(ref byte[] data)
		{
			data = new byte[Ready()];
			try { if (data.Length > 0) Array.Resize(ref data, port.Read(data, 0, data.Length)); }
			catch (Exception e) { fault = e.Message; data = new byte[0]; }
		}
	}
}
