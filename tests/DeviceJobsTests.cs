using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Threading;
using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommCore.Protocol;
using TelnoZo.SerialBase;
using Xunit;

namespace TelnoZo.Tests
{
	/// <summary>
	/// The device jobs through GSMDevice -> CommLayer -> SerialInterface against the unit stand-in
	/// on COM1 in the working folder (tests/run starts it).
	/// </summary>
	public class DeviceJobsTests : IDisposable
	{
		readonly GSMDevice device;

		public DeviceJobsTests()
		{
			device = Connect();
		}

		public void Dispose()
		{
			device.Disconnect();
		}

		/// <summary>Connects as the program does, with a new database.</summary>
		internal static GSMDevice Connect()
		{
			EnterUnitFolder();
			GSMDevice device = new GSMDevice(1, SerialDevice.DefaultSerialConfig, 248);
			// When the unit isn't Online, the assertion message shows the data layer's error text.
			Assert.True(device.Mode == EMode.Online, device.DataLayer.ErrorMsg);
			device.Database_Init();
			return device;
		}

		/// <summary>Works in the stand-in's run folder (UNIT_DIR, set by tests/run), where COM1 is.</summary>
		internal static void EnterUnitFolder()
		{
			Directory.SetCurrentDirectory(Environment.GetEnvironmentVariable("UNIT_DIR"));
		}

		/// <summary>Gives the stand-in a line on its standard input, as a user does while the program runs.</summary>
		internal static void TellUnit(string line)
		{
			using (StreamWriter fifo = new StreamWriter(new FileStream("unit.in", FileMode.Open, FileAccess.Write)))
			{
				fifo.WriteLine(line);
			}
		}

		[Fact]
		public void ConnectReadsSerialNumberAndFirmware()
		{
			Assert.False(device.IsError);
			Assert.Equal("200", device.SerialNumber);
			Assert.Equal("02.05", device.FW_Version);
		}

		[Fact]
		public void PhoneListIsReadAndARecordIsWrittenAndReadBack()
		{
			ArrayList list = new ArrayList();
			Assert.True(device.PhoneList_Get(ref list) >= 3);
			Assert.Equal("+420601234567", ((PhoneDataItem)list[0]).PhoneNumber);

			PhoneDataItem item = new PhoneDataItem(120, "+420777888999");
			item.Group = 2;
			item.Credit = 450;
			item.Price1 = 3;
			item.Validity_DT = new DateTime(2027, 3, 1);
			// PhoneRecord_Set and PhoneRecord_Get both return the record index. The round trip
			// covers number, group, credit, price and a validity date.
			Assert.Equal(120, device.PhoneRecord_Set(120, item));

			PhoneDataItem back = null;
			Assert.Equal(120, device.PhoneRecord_Get(120, ref back));
			Assert.Equal("+420777888999", back.PhoneNumber);
			Assert.Equal(2, back.Group);
			Assert.Equal(450, back.Credit);
			Assert.Equal(3, back.Price1);
			Assert.Equal(new DateTime(2027, 3, 1), back.Validity_DT);
		}

		[Fact]
		public void PermissionsCreditAndValidityAreAppliedToOneRecord()
		{
			PhoneDataItem item = new PhoneDataItem(121, "+420601000121");
			device.PhoneRecord_Set(121, item);
			item.Credit = 258;
			item.Price1 = 4;
			item.Price2 = 5;
			item.Validity = 0x2010;
			// Each partial write must change only its own part of record 121. Credit 258 becomes
			// bytes 02 01, followed by the prices 5 and 4.
			Assert.Equal(121, device.PermissionsData_Set(121, 0x3500));
			Assert.Equal(121, device.CreditData_Set(121, item.CreditRawData));
			Assert.Equal(121, device.Validity_Set(121, item.ValidityRawData));

			PhoneDataItem back = null;
			device.PhoneRecord_Get(121, ref back);
			Assert.Equal(0x3500, back.Permissions);
			Assert.Equal(258, back.Credit);
			Assert.Equal(4, back.Price1);
			Assert.Equal(5, back.Price2);
			Assert.Equal(0x2010, back.Validity);
		}

		[Fact]
		public void ChipListIsReadAndWritten()
		{
			ArrayList chips = new ArrayList();
			// The list reads 256 entries, and entry 240 comes from the seed.
			Assert.Equal(256, device.DallasList_Get(ref chips));
			Assert.Equal("017765432100005D", ((DallasChipItem)chips[240]).ChipID);

			DallasChipItem[] all = (DallasChipItem[])chips.ToArray(typeof(DallasChipItem));
			all[12] = new DallasChipItem(12, "0112233445566778", "door");
			// The whole array is written back with slot 12 changed, then slot 12 alone is read to
			// check it.
			Assert.Equal(256, device.DallasList_Set(all));
			DallasChipItem one = new DallasChipItem(12);
			Assert.Equal(12, device.DallasChip_Get(12, ref one));
			Assert.Equal("0112233445566778", one.ChipID);
		}

		[Fact]
		public void ChipIsCapturedFromTheReader()
		{
			byte[] id;
			Assert.Equal(0, device.DallasRead_Enable());
			// Filling 10440 with 0xFF leaves nothing to capture, so GetChip returns 0.
			device.RawData_Set(10440, new byte[] { 0xFF });
			Assert.Equal(0, device.DallasRead_GetChip(out id));

			TellUnit("10440 01 A1 B2 C3 D4 00 00 77");
			int got = 0;
			for (int i = 0; i < 50 && got == 0; i++)
			{
				Thread.Sleep(100);
				got = device.DallasRead_GetChip(out id);
			}
			Assert.Equal(8, got);
			Assert.Equal("01A1B2C3D4000077", new DallasChipItem(0, id, "").ChipID);
			// A capture is returned once; the next poll finds nothing again.
			Assert.Equal(0, device.DallasRead_GetChip(out id));
		}

		[Fact]
		public void CalendarIsWrittenAndReadBack()
		{
			CalendarDataArray cal = new CalendarDataArray();
			cal.SetValue(2, 9, 1, false, false);
			Assert.False(Errors.IsError(device.Calendar_Set(cal)));
			CalendarDataArray back;
			device.Calendar_Get(out back);
			Assert.False(device.IsError);
			Assert.Equal(cal.Data, back.Data);
		}

		[Fact]
		public void NewEventsAreReadOnceAndTheReadIndexMoves()
		{
			byte[] idx;
			device.RawData_Get(10408, 2, out idx);
			// Copying the word at 10408 into 10434 leaves no new records, and next is the slot
			// after the last record written.
			device.RawData_Set(10434, idx);
			int next = BitConverter.ToUInt16(idx, 0) + 1;
			// The ring holds 2048 records of 8 bytes starting at 16384, so slot n sits at 16384 +
			// (n & 2047) × 8. For example, next = 2048 wraps to slot 0 at 16384.
			device.RawData_Set(16384 + (next & 2047) * 8, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x68, 0x3F, 0x58 });
			device.RawData_Set(16384 + ((next + 1) & 2047) * 8, new byte[] { 0x0F, 0x00, 10, 0x06, 0x01, 0x23, 0x45, 0x67 });
			// Advancing 10408 by two makes both written records new.
			device.RawData_Set(10408, new byte[] { (byte)(next + 1), (byte)((next + 1) >> 8) });
			Assert.Equal(2, device.Events_NewCountGet());

			ArrayList events;
			Assert.Equal(2, device.Events_Get(out events));
			Assert.IsType<TimeStampEvent>(events[0]);
			OrdinaryEvent ring = Assert.IsType<OrdinaryEvent>(events[1]);
			Assert.Equal("601234567", ring.Number);
			// The ordinary record's time is 30 more than the timestamp record before it.
			Assert.Equal(((TimeStampEvent)events[0]).Time + 30, ring.Time);

			// A second read finds nothing, so the first read moved 10434 up to 10408.
			Assert.Equal(0, device.Events_Get(out events));
			Assert.Empty(events);

			// The unit stops answering after the first read of 20 new records: the read fails and
			// keeps them for the next one.
			for (int k = 2; k < 22; k++)
				device.RawData_Set(16384 + ((next + k) & 2047) * 8, new byte[] { 0x0F, 0x00, 10, 0x06, 0x01, 0x23, 0x45, 0x67 });
			device.RawData_Set(10408, new byte[] { (byte)(next + 21), (byte)((next + 21) >> 8) });
			GSMDevice.ProgressReportDelegate silence = (val, max, op) => device.DeviceAddress = 0;
			device.ProgressReport += silence;
			Assert.True(Errors.IsError(device.Events_Get(out events)));
			device.ProgressReport -= silence;
			device.DeviceAddress = 248;
			Assert.Empty(events);
			// All 20 records are read again, so the failed read left the read index unchanged.
			Assert.Equal(20, device.Events_Get(out events));
		}

		[Fact]
		public void AFullOrOverwrittenRingIsReadWholeOldestFirst()
		{
			const int newest = 5000;
			// Slot s holds the record written (s - newest - 1) mod 2048 records after the oldest,
			// kept in its 2-second offset.
			for (int block = 0; block < 128; block++)
			{
				byte[] data = new byte[128];
				for (int r = 0; r < 16; r++)
				{
					// With newest = 5000, 5000 & 2047 = 904. Slot 905 gets order (905 − 5001) &
					// 2047 = 0, the oldest, and slot 904 gets order 2047, the newest.
					int order = (block * 16 + r - newest - 1) & 2047;
					Array.Copy(new byte[] { (byte)order, (byte)(order >> 8), 10, 0x06, 0x01, 0x23, 0x45, 0x67 }, 0, data, r * 8, 8);
				}
				// Each block is one 128-byte write of 16 records; 128 blocks fill the whole ring.
				device.RawData_Set(16384 + block * 128, data);
			}
			foreach (int unread in new[] { 2048, 2100 })
			{
				// With 2048 unread the ring is exactly full; with 2100, more records were written
				// than it holds. In both cases exactly 2048 come back, oldest first.
				device.RawData_Set(10434, BitConverter.GetBytes((ushort)(newest - unread)));
				device.RawData_Set(10408, BitConverter.GetBytes((ushort)newest));
				ArrayList events;
				Assert.Equal(2048, device.Events_Get(out events));
				uint oldest = ((OrdinaryEvent)events[0]).Time;
				for (int k = 0; k < 2048; k++)
					Assert.Equal(oldest + 2 * k, ((OrdinaryEvent)events[k]).Time);
			}
		}

		[Fact]
		public void SettingsAndPasswordAreWrittenAndReadBack()
		{
			DeviceSettings set = new DeviceSettings();
			Assert.False(Errors.IsError(device.DeviceSettings_Get(ref set)));
			set.Alarm1WaitTime = 42;
			set.Re2SwTime = 17;
			set.SyncOnSMS = !set.SyncOnSMS;
			Assert.False(Errors.IsError(device.DeviceSettings_Set(set)));
			DeviceSettings back = new DeviceSettings();
			device.DeviceSettings_Get(ref back);
			Assert.Equal(42, back.Alarm1WaitTime);
			Assert.Equal(17, back.Re2SwTime);
			Assert.Equal(set.SyncOnSMS, back.SyncOnSMS);

			// Relay times and sync-on-SMS come first; when they fail, the unit answers again only
			// at the first progress report.
			GSMDevice.ProgressReportDelegate answer = (val, max, op) => device.DeviceAddress = 248;
			device.ProgressReport += answer;
			device.DeviceAddress = 0;
			// DeviceAddress is set to 0 before each call because the handler put it back to 248
			// during the previous call.
			Assert.True(Errors.IsError(device.DeviceSettings_Get(ref back)));
			device.DeviceAddress = 0;
			Assert.True(Errors.IsError(device.DeviceSettings_Set(set)));
			device.ProgressReport -= answer;
			device.DeviceAddress = 248;

			Assert.False(Errors.IsError(device.Pass_Set("4321")));
			string pass;
			device.Pass_Get(out pass);
			Assert.Equal("4321", pass);
		}

		[Fact]
		public void ClockIsSetByCommand()
		{
			Assert.Equal(5, device.Time_Set(new DateTime(2026, 12, 14, 8, 30, 5)));
			Thread.Sleep(200);
			Assert.Contains("clock set: 2026-12-14 08:30:05", File.ReadAllText("unit.log"));
		}

		[Fact]
		public void RawMemoryIsWrittenAndReadBack()
		{
			// RawData_Set returns 5 for four bytes, while RawData_Get returns the 4 bytes it read.
			Assert.Equal(5, device.RawData_Set(30000, new byte[] { 1, 2, 3, 250 }));
			byte[] back;
			Assert.Equal(4, device.RawData_Get(30000, 4, out back));
			Assert.Equal(new byte[] { 1, 2, 3, 250 }, back);
		}

		[Fact]
		public void FactoryResetsClearTheirParts()
		{
			Assert.False(Errors.IsError(device.ResetPermissions()));
			Assert.False(Errors.IsError(device.ResetCredits()));
			Assert.False(Errors.IsError(device.ResetValidities()));
			Assert.False(Errors.IsError(device.ResetCalendar()));
			Assert.False(Errors.IsError(device.ResetSystemValues()));
			PhoneDataItem item = null;
			device.PhoneRecord_Get(0, ref item);
			// These are the values each reset leaves in record 0 and in the calendar.
			Assert.Equal(0x0F00, item.Permissions);
			Assert.Equal(0xFFFF, item.Credit);
			Assert.True(item.ValidityUnlimited);
			CalendarDataArray cal;
			device.Calendar_Get(out cal);
			Assert.True(cal.GetValue(5, 3, 0, true));
			byte[] sys;
			device.RawData_Get(10436, 3, out sys);
			// ResetSystemValues leaves the three bytes at 10436 at zero.
			Assert.Equal(new byte[3], sys);
		}
	}

	public class DeviceErrorTests
	{
		[Fact]
		public void APortThatCannotBeOpenedGivesConnectErrorAndOneNobodyAnswersGivesTimeout()
		{
			DeviceJobsTests.EnterUnitFolder();
			// Nothing in the folder answers to port 9, so opening fails with DEVICE_CONNECT and
			// the device stays Disconnected.
			GSMDevice none = new GSMDevice(9, SerialDevice.DefaultSerialConfig, 248);
			Assert.Equal(Errors.DEVICE_CONNECT, none.Error);
			Assert.Equal(EMode.Disconnected, none.Mode);
			none.Disconnect();

			// An old COM2 link is deleted first, so the wait below sees the new one that socat
			// creates.
			File.Delete("COM2");
			// socat joins two pseudo-terminals named COM2 and NOBODY2. Nothing reads NOBODY2, so
			// requests sent on COM2 get no reply and end in a timeout.
			Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=COM2 pty,raw,echo=0,link=NOBODY2") { UseShellExecute = false });
			try
			{
				// Waits up to 5 s for the link to appear.
				for (int i = 0; i < 50 && !File.Exists("COM2"); i++) Thread.Sleep(100);
				GSMDevice silent = new GSMDevice(2, SerialDevice.DefaultSerialConfig, 248);
				Assert.True(Errors.DEVICE_TIMEOUT == silent.Error, silent.DataLayer.ErrorMsg);
				silent.Disconnect();
			}
			finally { socat.Kill(); }
		}
	}
}
