using System.Collections.Generic;
using System.Collections;

using TelnoZo.GSMCommCore.Protocol;
using TelnoZo.SerialBase;

namespace TelnoZo.GSMCommCore.Device
{
	public class CommLayer : IDataLayer
	{
		#region Class Data Members

		//
		// Data Members:
		//
		SerialInterface serial;
		/// <summary>
		/// A budget counter, not real elapsed time. WaitForData adds 5 per 50 ms sleep, so 100
		/// allows about 1 second.
		/// </summary>
		int timeout = 100; //ms

		#endregion
		#region Constructors, Destructors, cloning functions

		public CommLayer() : base() { }


		public CommLayer(SerialInterface serial)
		{
			this.serial = serial;

		}

		/// <summary>
		/// Finalizer closes the port and sleeps for 400 ms on the finalizer thread.
		/// </summary>
		~CommLayer()
		{
			this.Disconnect();
		}

		
		#endregion
		#region Data Layer protocol functions

		/// <summary>
		/// Read frame layout: 0x01, device, 0x02, length field, address low, address high, an
		/// optional count, then XOR checksum. A single-byte read leaves out the count, so the
		/// length field is 2 instead of 3.
		/// </summary>
		private void Read_BuildMessage(ref ArrayList msgArray, byte device, int address, byte length)
		{
			//
			// Send message
			//
			// StartFrame: 
			msgArray.Add(Datagram.DIR_PC_TO_SBM);
			// Address:
			msgArray.Add(device);
			// Message Header
			msgArray.Add(Datagram.COMM_READ_FROM_SBM);
			// Message Length
			if (length <= 1)
			{
				msgArray.Add((byte)0x02);
			}
			else
			{
				msgArray.Add((byte)0x03);
			}
			// Read Address Low
			msgArray.Add(BasicFunctions.LO(address));
			// Read Address High
			msgArray.Add(BasicFunctions.HI(address));
			// Read Length
			if (length > 1)
			{
				msgArray.Add(length);
			}
			// Message CRC
			msgArray.Add(BasicFunctions.CRC_XOR_Get(msgArray));
		}

		private void Write_BuildMessage(ref ArrayList msgArray, byte device, int address, byte[] data)
		{
			//
			// Send message
			//
			// StartFrame: 
			msgArray.Add(Datagram.DIR_PC_TO_SBM);
			// Address:
			msgArray.Add(device);
			// Message Header
			msgArray.Add(Datagram.COMM_WRITE_TO_SBM);
			// Message Length
			msgArray.Add((byte)(data.Length + 2));
			// Write Address Low
			msgArray.Add(BasicFunctions.LO(address));
			// Write Address High
			msgArray.Add(BasicFunctions.HI(address));
			// Data
			msgArray.AddRange(data);
			// Message CRC
			msgArray.Add(BasicFunctions.CRC_XOR_Get(msgArray));
		}

		private void Command_BuildMessage(ref ArrayList msgArray, byte device, int commandID, byte[] data)
		{
			//
			// Send message
			//
			// StartFrame: 
			msgArray.Add(Datagram.DIR_PC_TO_SBM);
			// Address:
			msgArray.Add(device);
			// Message Header
			msgArray.Add(Datagram.COMM_COMMAND_TO_SBM);
			// Message Length
			msgArray.Add((byte)(data.Length + 2));
			// Command ID Low
			msgArray.Add(BasicFunctions.LO(commandID));
			// Command ID High
			msgArray.Add(BasicFunctions.HI(commandID));
			// Data
			msgArray.AddRange(data);
			// Message CRC
			msgArray.Add(BasicFunctions.CRC_XOR_Get(msgArray));
		}

        private bool Read_CheckAndGetData(byte[] msg, out byte[] data)
		{
            data = null;

			try
			{
				// The XOR of every byte including the checksum must be zero.
				if (!BasicFunctions.CRC_XOR_Check(msg))
                {
                    return false;
                }

                if (msg[0] != Datagram.DIR_SBM_TO_PC)
                {
                    return false;
                }
                if (msg[2] != 0x03) //see protocol description chapter 4.2
                {
                    return false;
                }
				// The frame must hold the header, msg[3] payload bytes and the checksum.
				if (msg.Length - 1 < msg[3] + 4)
				{
					return false;
				}

				// msg[3] includes the 2 echoed address bytes, which are skipped. Payload starts at
				// index 6, and the count is msg[3] minus 2.
				data = new byte[msg[3] - 2];
				for (int i = 0; i < msg[3] - 2; i++)
				{
					data[i] = msg[4 + i + 2];
				}
			}
			catch
			{
                return false;
			}
			return true;
		}

        private bool Write_CheckAndGetData(byte[] msg)
		{
			return true;
		}

        private bool Command_CheckAndGetData(byte[] msg)
		{
			return true;
		}
		#endregion

        /// <summary>
        /// Reads block of memory from device.
        /// </summary>
        /// <param name="device">Address of a device on serial bus.</param>
        /// <param name="address">Physical address of a memory block.</param>
        /// <param name="length">Physical length of data, 1-250.</param>
        /// <param name="data">Output.</param>
        /// <returns>Positive number - operation success - number of bytes read. Negative - error occured. <see cref="TelnoZo.GSMCommCore.Protocol.Errors"/></returns>
        public int Read(byte device, int address, byte length, out byte[] data)
		{
			ArrayList temp = new ArrayList();

            data = null;

            // The limit of 250 keeps the response inside a byte-sized length field along with its
            // overhead.
            if (length > 250)
            {
                return Errors.WRONG_PARAMETER_VALUE;
            }
			// Discards stale bytes so the reply read next belongs to this request.
			serial.Flush();
			Read_BuildMessage(ref temp, device, address, length);
            serial.Send((byte[])temp.ToArray(typeof(byte)));

			// The expected reply is 7 bytes of framing plus the requested data.
			int wait = this.WaitForData(7 + length);
			if (Errors.IsError(wait))
			{
				return wait;
			}

			byte[] msgIn = null;
            serial.Recv(ref msgIn);

			if (!this.Read_CheckAndGetData(msgIn, out data))
			{
				return Errors.PROTOCOL_UNPROCESSABLE_DATA;
			}			
			return data.Length;
		}

		public int Write(byte device, int address, byte[] data)
		{
			ArrayList temp = new ArrayList();

			if (data.Length > 250)
			{
				return Errors.WRONG_PARAMETER_VALUE;
			}
			serial.Flush();
			Write_BuildMessage(ref temp, device, address, data);
            serial.Send((byte[])temp.ToArray(typeof(byte)));

			int wait = this.WaitForData(5);
			if (Errors.IsError(wait))
			{
				return wait;
			}

			byte[] msgIn = null;
            serial.Recv(ref msgIn);
			if (!this.Write_CheckAndGetData(msgIn))
			{
				return Errors.PROTOCOL_UNPROCESSABLE_DATA;
			}			
			return msgIn.Length;
		}

		public int SendCommand(byte device, int commandID, byte[] data)
		{
			ArrayList temp = new ArrayList();

			if (data.Length > 250)
			{
				return Errors.WRONG_PARAMETER_VALUE;
			}
			serial.Flush();
			Command_BuildMessage(ref temp, device, commandID, data);
            serial.Send((byte[])temp.ToArray(typeof(byte)));

			int wait = this.WaitForData(5);
			if (Errors.IsError(wait))
			{
				return wait;
			}

			byte[] msgIn = null;
            serial.Recv(ref msgIn);
			if (!this.Command_CheckAndGetData(msgIn))
			{
				return Errors.PROTOCOL_UNPROCESSABLE_DATA;
			}			
			return msgIn.Length;
		}

		#region IDataLayer Members
        /// <summary>
        /// Establishes connection to device.
        /// </summary>
        /// <remarks>Requires valid object passed in constructor.</remarks>
		public bool Connect()
		{
			if (serial == null)
			{
				return false;
			}

			if (serial.IsOpen)
			{
				return true;
			}

			return serial.Open();
		}
        /// <summary>
        /// Closes connection to device.
        /// </summary>
        /// <remarks>Requires valid object passed in constructor.</remarks>
        public bool Disconnect()
        {
            if (serial == null)
            {
                return false;
            }
            if (serial.IsOpen)
            {
                serial.Close();
                // Gives the port time to close before any reopen.
                System.Threading.Thread.Sleep(400); //cas na uspesne zatvorenie portu
            }
            
            return true;
        }

        /// <summary>
        /// Gets number of serial port.
        /// </summary>
        public int Port
        {
            get { return BasicFunctions.ParseCOMName(serial.Cnfg.PortName); }
        }

        /// <summary>
        /// Gets last error message.
        /// </summary>
        public string ErrorMsg { get { return serial.Fault; } }


        /// <summary>
        /// Gets true if port is open and data can be sent/received.
        /// </summary>
        public bool IsOpen {get {return serial.IsOpen;}}
		
        #endregion

		#region Private Member Functions
        
		// waiting routine for slave response
		private int WaitForData(int length)
		{
			int i = 0;
            // Returns -16 on timeout. Otherwise it returns the non-negative budget used, which
            // callers check with Errors.IsError.
            while (serial.Ready() < length)
            {

                if (i > timeout)
                {
                    return Errors.DEVICE_TIMEOUT;
                }
                i += 5;
                System.Threading.Thread.Sleep(50);
            }
			return i;
		}
		
		#endregion
	}
}
