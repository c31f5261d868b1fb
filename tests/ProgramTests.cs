using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TelnoZo.GSMCommander;
using TelnoZo.GSMCommander.Controls;
using TelnoZo.GSMCommander.Device;
using TelnoZo.GSMCommander.Device.Calendar;
using TelnoZo.GSMCommander.Device.Database;
using TelnoZo.GSMCommander.Settings;
using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommCore.Device.Database;
using TelnoZo.GSMCommCore.Protocol;
using Xunit;

namespace TelnoZo.Tests
{
	public class ProgramTests
	{
		[Fact]
		public void PhoneNumberBoxTakesAnOptionalPlusAndAtMostPhoneSizeDigits()
		{
			TBPhoneNumber box = new TBPhoneNumber();
			box.PhoneSize = 3;
			// With PhoneSize 3, up to three digits are allowed after an optional leading '+'.
			foreach (string good in new[] { "", "+420", "420", "+" })
			{
				box.Text = good;
				Assert.True(box.RestrictionCheck(), good);
			}
			// "4201" has four digits; a letter, a plus after the first place, or a space is
			// refused.
			foreach (string bad in new[] { "4201", "+42a", "4+20", "+ 42" })
			{
				box.Text = bad;
				Assert.False(box.RestrictionCheck(), bad);
			}
			// The error text names the size limit.
			Assert.Contains("3", box.ErrorMessage);
		}

		[Fact]
		public void CalendarTabLoadsEveryGroupAndSavesItBack()
		{
			GSMDevice device = DeviceJobsTests.Connect();
			try
			{
				CalendarDataArray known = new CalendarDataArray();
				known.SetValue(0, 7, 0, true, false);
				known.SetValue(6, 23, 3, false, false);
				device.Calendar_Set(known);
				using (Form owner = new Form())
				using (UCCalendar tab = new UCCalendar(device, new FLoader(owner)))
				{
					tab.Populate();
					// Clearing the unit's calendar after Populate shows that Save writes the tab's
					// loaded copy and does not reread the unit.
					device.Calendar_Set(new CalendarDataArray());
					tab.Save();
				}
				CalendarDataArray back;
				device.Calendar_Get(out back);
				Assert.Equal(known.Data, back.Data);
				// Save also leaves the same data in the device's database.
				Assert.Equal(known.Data, device.Database.Calendar);
			}
			finally { device.Disconnect(); }
		}
	
		[Fact]
		public void MainWindowIsBuiltWithItsMenusAndDisconnected()
		{
			using (FGSMCommander main = new FGSMCommander())
			{
				Assert.Equal(2, main.Menu.MenuItems.Count);
				Assert.True(main.Menu.MenuItems[1].MenuItems.Count >= 8);
				// sbpDevice is private, so it is read by reflection.
				StatusBarPanel device = (StatusBarPanel)typeof(FGSMCommander).GetField("sbpDevice", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
				Assert.Equal((string)TelnoZo.GSMCommander.Localization.Texts.FGSMCommander.StatusBar.Device.sbDisconnected, device.Text);
			}
			using (FConnectDialog connect = new FConnectDialog())
			{
				connect.Port = 12;
				// After setting 12, the dialog reports port 0.
				Assert.Equal(0, connect.Port);
			}
		}

		[Fact]
		public void EachTabOpensOnTheStandInAsTheProgramOpensIt()
		{
			GSMDevice device = DeviceJobsTests.Connect();
			try
			{
				using (Form owner = new Form())
				{
					FLoader loader = new FLoader(owner);
					foreach (Type tab in new[] { typeof(TelnoZo.GSMCommander.Device.PhoneNumbers.UCPhoneList), typeof(TelnoZo.GSMCommander.Device.Events.UCEvents),
						typeof(UCCalendar), typeof(TelnoZo.GSMCommander.Device.Dallas.UCDallasList2), typeof(TelnoZo.GSMCommander.Device.Settings.UCDeviceSettings) })
					{
						// Each tab type is created by reflection through its (GSMDevice, FLoader)
						// constructor and populated.
						using (UCBaseControl control = (UCBaseControl)Activator.CreateInstance(tab, new object[] { device, loader }))
						{
							control.Populate();
							Assert.False(device.IsError, tab.Name);
							Assert.False(string.IsNullOrEmpty(control.Title), tab.Name);
						}
					}
				}
				// Populating the tabs filled the database from the unit.
				Assert.Equal("+420601234567", device.Database.PhoneItems[0].PhoneNumber);
				// A null backing field for the ProgressReport event means every tab removed the
				// handlers it added.
				Assert.Null(typeof(GSMDevice).GetField("ProgressReport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(device));
			}
			finally { device.Disconnect(); }
		}

		static object Member(object owner, string name)
		{
			Type type = owner.GetType();
			FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
			// A private field is looked up first, then a private property with the same name. If
			// neither exists, the call throws.
			return field != null ? field.GetValue(owner) : type.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		static void Call(object owner, string method, params object[] args)
		{
			// Invokes a private instance method; any exception thrown inside it arrives wrapped in
			// TargetInvocationException.
			owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
		}

		[Fact]
		public void PasswordDialogTakesPrintableAsciiOnlyAndAFailedWriteIsNoSuccess()
		{
			GSMDevice device = DeviceJobsTests.Connect();
			try
			{
				device.Pass_Set("123456");
				using (Form owner = new Form())
				using (FPassSet dialog = new FPassSet(device, new FLoader(owner)))
				{
					((TextBox)Member(dialog, "tbNewPass1")).Text = "\u0141ABCDE";
					Assert.False((bool)Member(dialog, "PassValid"));

					((TextBox)Member(dialog, "tbOldPass")).Text = "123456";
					((TextBox)Member(dialog, "tbNewPass1")).Text = ((TextBox)Member(dialog, "tbNewPass2")).Text = "ABCDEF";
					device.DeviceAddress = 0;
					Call(dialog, "butSave_Click", null, EventArgs.Empty);
					device.DeviceAddress = 248;
					Assert.True(device.IsError);
					Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
				}
			}
			finally { device.Disconnect(); }
		}

		/// <summary>
		/// After comes after the table, so reading too much or too little of the table's element
		/// shows up as a lost value.
		/// </summary>
		public class SettingsHolder { public XMLHashtable Table = new XMLHashtable(); public string After = ""; }

		[Fact]
		public void SettingsTableReadsItsWholeElementEmptyOrNot()
		{
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SettingsHolder));
			foreach (int count in new[] { 0, 2 })
			{
				SettingsHolder holder = new SettingsHolder { After = "tail" };
				for (int i = 0; i < count; i++) holder.Table["key" + i] = "value" + i;
				StringWriter xml = new StringWriter();
				serializer.Serialize(xml, holder);
				SettingsHolder back = (SettingsHolder)serializer.Deserialize(new StringReader(xml.ToString()));
				// Both an empty table and a filled one must leave the next member intact.
				Assert.Equal(count, back.Table.Count);
				Assert.Equal("tail", back.After);
			}
		}

		[Fact]
		public void CreditForAllWithAnEmptyCreditBoxChangesNothing()
		{
			// A device with no port is enough here, because only the database is used.
			GSMDevice device = new GSMDevice();
			device.Database_Init();
			PhoneDataItem phone = new PhoneDataItem(0, "+420601234567");
			phone.Credit = 5;
			device.Database.SynchronizePhones(phone);
			using (Form owner = new Form())
			using (UCBaseControl tab = new TelnoZo.GSMCommander.Device.PhoneNumbers.UCPhoneList(device, new FLoader(owner)))
			{
				tab.Populate();
				((TextBox)Member(tab, "tbCredit")).Text = "";
				// With an empty credit box, applying credit to all must leave the stored credit of
				// 5 unchanged.
				Call(tab, "Credit_ApplyForAll", -1);
			}
			Assert.Equal(5, device.Database.PhoneItems[0].Credit);
		}
	
		[Fact]
		public void PhoneTabPopulatesOnAnEmptyDatabase()
		{
			GSMDevice device = new GSMDevice();
			device.Database_Init();
			using (Form owner = new Form())
			using (UCBaseControl tab = new TelnoZo.GSMCommander.Device.PhoneNumbers.UCPhoneList(device, new FLoader(owner)))
			{
				tab.Populate();
				Assert.False(device.IsError);
			}
		}

		[Fact]
		public void OnlineExportReadsTheUnitIntoTheDatabaseAndWritesIt()
		{
			GSMDevice device = DeviceJobsTests.Connect();
			try
			{
				// One timestamp record goes in ring slot 2047. A read index of 2046 (0x07FE) and a
				// newest of 2047 (0x07FF) make it the only new record.
				device.RawData_Set(16384 + 2047 * 8, new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x68, 0x3F, 0x58 });
				device.RawData_Set(10434, new byte[] { 0xFE, 0x07 });
				device.RawData_Set(10408, new byte[] { 0xFF, 0x07 });
				// Reading every section returns 1, and the database receives that single event.
				Assert.Equal(1, device.Device_Fill_DB(EDatabaseSection.All));
				Assert.Single(device.Database.EventList);

				string path = Path.Combine(Path.GetTempPath(), "export-test.bdb");
				// Binary save and load both return 1, and the reloaded database keeps the phone
				// and the event type.
				Assert.Equal(1, DatabaseHandler.Save(device.Database, path, DatabaseHandler.DatabaseMode.Binary));
				GSMDeviceDatabase back;
				Assert.Equal(1, DatabaseHandler.Load(out back, path, DatabaseHandler.DatabaseMode.Binary));
				Assert.Equal("+420601234567", back.PhoneItems[0].PhoneNumber);
				Assert.IsType<TimeStampEvent>(back.EventList[0]);
			}
			finally { device.Disconnect(); }
		}

		[Fact]
		public void EventsExportWritesTheFilteredViewInItsOrder()
		{
			DataTable table = new DataTable();
			foreach (string column in new[] { "Index", "RTC", "Number", "Name", "EventID", "EventCaption" })
				table.Columns.Add(column, column == "Index" ? typeof(int) : typeof(string));
			table.Rows.Add(1, "a", "601", "", "10", "x");
			table.Rows.Add(2, "b", "602", "", "30", "y");
			table.Rows.Add(3, "c", "603", "", "10", "z");
			// The view keeps only the rows with EventID 10, sorted by Index descending, so row 3
			// comes before row 1.
			DataView view = new DataView(table, "EventID = '10'", "Index DESC", DataViewRowState.CurrentRows);

			string path = Path.Combine(Path.GetTempPath(), "events-test.csv");
			XSVHandler.SaveEvents(path, EFileFormat.CSV, view);
			string[] lines = File.ReadAllLines(path);
			// The file has one line before the rows, then the rows in the view's order, with
			// fields separated by ';'.
			Assert.Equal(3, lines.Length);
			Assert.StartsWith("3;c;603;", lines[1]);
			Assert.StartsWith("1;a;601;", lines[2]);
		}
	}
}
