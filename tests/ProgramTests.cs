using System;
using System.Reflection;
using System.Windows.Forms;
using TelnoZo.GSMCommander;
using TelnoZo.GSMCommander.Controls;
using TelnoZo.GSMCommander.Device;
using TelnoZo.GSMCommander.Device.Calendar;
using TelnoZo.GSMCommCore.Device;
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
			foreach (string good in new[] { "", "+420", "420", "+" })
			{
				box.Text = good;
				Assert.True(box.RestrictionCheck(), good);
			}
			foreach (string bad in new[] { "4201", "+42a", "4+20", "+ 42" })
			{
				box.Text = bad;
				Assert.False(box.RestrictionCheck(), bad);
			}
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
					device.Calendar_Set(new CalendarDataArray());
					tab.Save();
				}
				CalendarDataArray back;
				device.Calendar_Get(out back);
				Assert.Equal(known.Data, back.Data);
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
				StatusBarPanel device = (StatusBarPanel)typeof(FGSMCommander).GetField("sbpDevice", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
				Assert.Equal((string)TelnoZo.GSMCommander.Localization.Texts.FGSMCommander.StatusBar.Device.sbDisconnected, device.Text);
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
						using (UCBaseControl control = (UCBaseControl)Activator.CreateInstance(tab, new object[] { device, loader }))
						{
							control.Populate();
							Assert.False(device.IsError, tab.Name);
							Assert.False(string.IsNullOrEmpty(control.Title), tab.Name);
						}
					}
				}
				Assert.Equal("+420601234567", device.Database.PhoneItems[0].PhoneNumber);
			}
			finally { device.Disconnect(); }
		}
	}
}
