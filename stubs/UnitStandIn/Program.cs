// A plain stand-in for the GSM unit, not its firmware. It holds 64 KiB of memory and answers the
// frames that Device/CommLayer.cs builds: reads return what was written, writes are stored, and
// commands are acknowledged (command 0, set the clock, is printed). Nothing else is simulated; the
// program's own layout gives the memory its meaning.
// Usage: mono UnitStandIn.exe PTY [SEED]. SEED and standard input hold lines "address hex-bytes"
// (decimal address, '#' starts a comment) that are written into the memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace TelnoZo.UnitStandIn
{
	class Program
	{
		const byte Address = 248;
		static readonly byte[] memory = new byte[65536];

		static void Main(string[] args)
		{
			for (int i = 0; i < memory.Length; i++) memory[i] = 0xFF;
			if (args.Length > 1)
			{
				foreach (string line in File.ReadAllLines(args[1])) Apply(line);
			}
			Thread input = new Thread(() =>
			{
				string line;
				while ((line = Console.In.ReadLine()) != null)
				{
					if (Apply(line)) Console.WriteLine("written: " + line.Trim());
				}
			});
			input.IsBackground = true;
			input.Start();

			using (FileStream port = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
			using (FileStream output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
			{
				Console.WriteLine("unit stand-in ready on " + args[0]);
				List<byte> frame = new List<byte>();
				int b;
				while ((b = port.ReadByte()) >= 0)
				{
					frame.Add((byte)b);
					if (frame[0] != 0x01) { frame.Clear(); continue; }
					if (frame.Count < 4 || frame.Count < frame[3] + 5) continue;
					byte[] reply = Answer(frame.ToArray());
					frame.Clear();
					if (reply == null) continue;
					output.Write(reply, 0, reply.Length);
					output.Flush();
				}
			}
		}

		/// <summary>Writes one "address hex-bytes" line into the memory; false for a blank or comment line.</summary>
		static bool Apply(string line)
		{
			int hash = line.IndexOf('#');
			string[] parts = (hash >= 0 ? line.Substring(0, hash) : line).Trim().Split(new[] { ' ', '\t' }, 2);
			if (parts[0].Length == 0) return false;
			int address = int.Parse(parts[0]);
			string hex = parts.Length > 1 ? parts[1].Replace(" ", "").Replace("\t", "") : "";
			lock (memory)
			{
				for (int i = 0; i < hex.Length / 2; i++)
				{
					memory[(address + i) & 0xFFFF] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
				}
			}
			return true;
		}

		/// <summary>The reply to a whole request frame: 01 dev op len aLo aHi [bytes] xor.</summary>
		static byte[] Answer(byte[] request)
		{
			byte xor = 0;
			foreach (byte x in request) xor ^= x;
			if (xor != 0 || request[1] != Address) return null;
			byte op = request[2];
			int address = request[4] | (request[5] << 8);
			List<byte> reply = new List<byte> { 0x02, Address };
			lock (memory)
			{
				if (op == 0x02)
				{
					int count = request[3] == 2 ? 1 : request[6];
					reply.AddRange(new byte[] { 0x03, (byte)(count + 2), request[4], request[5] });
					for (int i = 0; i < count; i++) reply.Add(memory[(address + i) & 0xFFFF]);
				}
				else
				{
					byte[] data = new byte[request[3] - 2];
					Array.Copy(request, 6, data, 0, data.Length);
					if (op == 0x06)
					{
						for (int i = 0; i < data.Length; i++) memory[(address + i) & 0xFFFF] = data[i];
					}
					else if (op == 0x04 && address == 0 && data.Length == 6)
					{
						Console.WriteLine("clock set: {0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
							2000 + data[0], data[1], data[2], data[3], data[4], data[5]);
					}
					else if (op != 0x04) return null;
					reply.AddRange(new byte[] { (byte)(op | 0x01), 0x00 });
				}
			}
			byte sum = 0;
			foreach (byte x in reply) sum ^= x;
			reply.Add(sum);
			return reply.ToArray();
		}
	}
}
