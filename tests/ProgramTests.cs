using System.Windows.Forms;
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
	}
}
