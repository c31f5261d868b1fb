using System.Collections;
using TelnoZo.GSMCommCore.Device.Database;
using TelnoZo.GSMCommCore.Protocol;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelnoZo.Tests
{
	public class PhoneDataItemTests
	{
		[Fact]
		public void NumberIsStoredAsReversedBcdAndReadBack()
		{
			PhoneDataItem item = new PhoneDataItem(3, "+420 601 234");
			byte[] raw = item.RawData_Get();
			// The digits 420601234 are stored last digit first, low nibble before high nibble: 4,3
			// gives 0x34, 2,1 gives 0x12, and so on. The odd last digit 4 is padded with F as
			// 0xF4, the unused digit byte is 0xFF and the last two bytes stay 0. The plus and the
			// space are not stored.
			Assert.Equal(new byte[] { 0x34, 0x12, 0x60, 0x20, 0xF4, 0xFF, 0, 0 }, raw);
			Assert.Equal("+420601234", item.PhoneNumber);
		}

		[Fact]
		public void PrefixIsAddedOnlyWithoutPlusAndLongNumbersKeepTheirLastTwelveDigits()
		{
			// PhonePrefix is static, so the old value is put back in finally for the other tests.
			string old = PhoneDataItem.PhonePrefix;
			try
			{
				PhoneDataItem.PhonePrefix = "+420";
				// The prefix is added only to a number without '+'. From the 13 digits of
				// +1234567890123 the first is dropped, and an empty number gets no prefix.
				Assert.Equal("+420601234567", new PhoneDataItem(0, "601234567").PhoneNumber);
				Assert.Equal("+385601234", new PhoneDataItem(0, "+385601234").PhoneNumber);
				Assert.Equal("+234567890123", new PhoneDataItem(0, "+1234567890123").PhoneNumber);
				Assert.Equal("", new PhoneDataItem(0, "").PhoneNumber);
			}
			finally { PhoneDataItem.PhonePrefix = old; }
		}

		[Fact]
		public void GroupLivesInBits12And13AndKeepsTheOtherPermissions()
		{
			PhoneDataItem item = new PhoneDataItem(0, "+420601234");
			item.Permissions = 0x8F0F;
			item.Group = 3;
			Assert.Equal(3, item.Group);
			// Group 3 turns 0x8F0F into 0xAF0F: only bits 12–13 change, from 00 to 10, while bit
			// 15 and the low byte stay. PermissionsHEX lists the low byte first.
			Assert.Equal(0xAF0F, item.Permissions);
			Assert.Equal("0F AF", item.PermissionsHEX);
		}

		[Fact]
		public void CreditPricesAndValidityUseTheirOwnBytes()
		{
			PhoneDataItem item = new PhoneDataItem(0, new byte[8], new byte[4], new byte[2]);
			item.Credit = 300;
			item.Price1 = 7;
			item.Price2 = 9;
			// Credit 300 = 0x012C is stored low byte first, followed by Price2 and then Price1.
			Assert.Equal(new byte[] { 0x2C, 0x01, 9, 7 }, item.CreditRawData);
			Assert.True(item.ValidityUnlimited);
			item.Validity_DT = new System.DateTime(1980, 1, 11);
			// The date 1980-01-11, ten days after 1980-01-01, gives the value 10.
			Assert.Equal(10, item.Validity);
			Assert.False(item.ValidityUnlimited);
			Assert.True(new PhoneDataItem().ValidityUnlimited);
		}
	}

	public class CalendarDataArrayTests
	{
		[Fact]
		public void HalfHoursOfEachGroupHaveTheirOwnBit()
		{
			CalendarDataArray cal = new CalendarDataArray(new byte[168]);
			cal.SetValue(1, 2, 3, true, true);
			cal.SetValue(1, 2, 0, false, true);
			// Index 26 is day 1 × 24 + hour 2. The call with true sets bit 7 (0x80) and the call
			// with false sets bit 0, giving 0x81; clearing the first leaves 0x01.
			Assert.Equal(0x81, cal[26]);
			Assert.True(cal.GetValue(1, 2, 3, true));
			Assert.False(cal.GetValue(1, 2, 3, false));
			cal.SetValue(1, 2, 3, true, false);
			Assert.Equal(0x01, cal[26]);
			// A calendar built without data reads as set at the last day, hour and group.
			Assert.True(new CalendarDataArray().GetValue(6, 23, 2, false));
		}
	}

	public class GSMDeviceDatabaseTests
	{
		[Fact]
		public void SynchronizingPhonesKeepsNamesAndDropsSlotsTheUnitNoLongerHas()
		{
			GSMDeviceDatabase db = new GSMDeviceDatabase();
			PhoneDataItem named = new PhoneDataItem(4, "+420601234");
			named.FirstName = "Jan";
			db.SynchronizePhones(named);
			db.SynchronizePhones(new PhoneDataItem(7, "+420777777"));

			// Synchronizing with a list replaces the whole phone set. Slot 4 takes the new number
			// but keeps its name, and slot 7, which is missing from the list, is emptied.
			db.SynchronizePhones(new ArrayList { new PhoneDataItem(4, "+420605555") });

			Assert.Equal("Jan", db.PhoneItems[4].FirstName);
			Assert.Equal("+420605555", db.PhoneItems[4].PhoneNumber);
			Assert.Null(db.PhoneItems[7]);
		}

		[Fact]
		public void AnApplicationEventIsStoredInANewDatabase()
		{
			GSMDeviceDatabase db = new GSMDeviceDatabase();
			Assert.Equal(0, db.Events_AddAppEvent(new AppEvent(System.DateTime.Now, 1100, TelnoZo.GSMCommCore.Device.EMode.Online)));
			ArrayList events;
			Assert.Equal(0, db.Events_Get(out events));
			Assert.Equal(1100, ((AppEvent)events[0]).AppID);
		}

		[Fact]
		public void DuplicatesAreFoundInOtherSlotsOnly()
		{
			GSMDeviceDatabase db = new GSMDeviceDatabase();
			db.SynchronizePhones(new PhoneDataItem(1, "+420601234"));
			// An item is not a duplicate of itself in its own slot, but the same number in another
			// slot is. Chip IDs are checked the same way.
			Assert.False(db.CheckForDuplicity(new PhoneDataItem(1, "+420601234")));
			Assert.True(db.CheckForDuplicity(new PhoneDataItem(2, "+420601234")));
			Assert.False(db.CheckForDuplicity(new PhoneDataItem(2, "+420601235")));

			db.SynchronizeDallas(new DallasChipItem(5, "0102030405060708", ""));
			Assert.True(db.CheckForDuplicity(new DallasChipItem(6, "0102030405060708", "")));
			Assert.False(db.CheckForDuplicity(new DallasChipItem(5, "0102030405060708", "")));
		}
	}
}
