/*
 * Checks the weekday grid, which shows the delivery days of each bin for one order weekday. It
 * also checks how edits there reach the schedule grid and wrkOrderBook_Schedule. Every test starts
 * with vendor 1001 loaded. Edits are saved only by LeaveWeekdayGrid, and clicking a schedule row
 * changes the key that later edits go to.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace OrderSchedule.Tests
{
	public class ScheduleTests : FormTestBase
	{
		public ScheduleTests()
		{
			Open();
			PickVendor("1001");
		}

		[Fact]
		public void AnOrderWeekdayShowsTheDeliveryDaysOfEachBin()
		{
			PickWeekday(2);
			// Each row reads bin:delivery days, taken from the all-stores key's schedule. The
			// weekday 2 column holds Tuesday's entries for bin 1 and bin 2.
			Assert.Equal(new[] { "1:火", "2:水" }, WeekdayRows());
			PickWeekday(4);
			Assert.Equal(new[] { "1:木", "2:" }, WeekdayRows());
		}

		[Fact]
		public void EditedDeliveryDaysAreSavedWhenLeavingTheGrid()
		{
			PickWeekday(6);
			Tick(1, 2, true);
			Tick(2, 7, true);
			LeaveWeekdayGrid();
			PickWeekday(1);
			// After the bin, a schedule row has one column per order weekday. The ticks for
			// weekday 6 therefore show in the sixth of those columns, in both bin rows.
			Assert.Contains("全店|1||火||木||月|", ScheduleRows());
			Assert.Contains("全店|2||水||||土|", ScheduleRows());
			PickWeekday(6);
			Assert.Equal(new[] { "1:月", "2:土" }, WeekdayRows());
		}

		[Fact]
		public void UntickingADayClearsIt()
		{
			PickWeekday(2);
			Tick(1, 3, false);
			Tick(1, 4, true);
			LeaveWeekdayGrid();
			PickWeekday(3);
			Assert.Equal("全店|1||水||木|||", ScheduleRows()[0]);
			// Delivery_3 was unticked and Delivery_4 ticked for weekday 2 bin 1, which leaves the
			// flags 0 0 0 1.
			Assert.Equal("0 0 0 1", Scalar("SELECT CONCAT_WS(' ', Delivery_1, Delivery_2, Delivery_3, Delivery_4) FROM wrkOrderBook_Schedule WHERE Schedulelevel = 0 AND WeekDay = 2 AND TimesID = 1"));
		}

		[Fact]
		public void DaysAreSavedUnderTheKeyBeingEdited()
		{
			PickLevel(8);
			Pick("cboDeliveryDestinationCD", "201");
			PickWeekday(3);
			Tick(1, 5, true);
			LeaveWeekdayGrid();
			PickWeekday(1);
			Assert.Contains("201:梅田店|1|||木||||", ScheduleRows());
			Assert.Equal("1", Scalar("SELECT COUNT(*) FROM wrkOrderBook_Schedule WHERE Schedulelevel = 8 AND DeliveryDestinationCD = 201 AND Delivery_5 = 1"));
		}

		[Fact]
		public void ClickingAScheduleRowMakesItsKeyCurrent()
		{
			int row = ScheduleRows().IndexOf("101:新宿店|1||||||月|");
			PickWeekday(6);
			ClickRow(row);
			// The clicked row turns LightSkyBlue and its store code becomes the current key.
			Assert.Equal(Color.LightSkyBlue, Schedule.Rows[row].BackColor);
			Assert.Equal("101", Get<string>("m_strDeliveryDestinationCD"));
			Assert.Equal(6, Get<int>("m_level"));
			// The weekday chosen before the click stays, so the store's own days show, and the
			// later tick lands in that store's bin 2.
			Assert.Equal(new[] { "1:月", "2:" }, WeekdayRows());
			Tick(2, 4, true);
			LeaveWeekdayGrid();
			PickWeekday(1);
			Assert.Contains("101:新宿店|2||||||水|", ScheduleRows());
		}

		[Theory]
		[InlineData("関東|1|||木||||", 1, "-1 1 -1 -1 -1 -1")]
		[InlineData("青果|1|||||土||", 3, "-1 -1 -1 1 11 -1")]
		[InlineData("全店|1||火||木|||", 0, "-1 -1 -1 -1 -1 -1")]
		public void EachRowGivesTheKeyOfItsLevel(string text, int level, string key)
		{
			// Key fields a level does not use read -1. For example, the level-3 row gives group 1
			// and department 11, and everything else is -1.
			ClickRow(ScheduleRows().IndexOf(text));
			Assert.Equal(level, Get<int>("m_level"));
			Assert.Equal(key, string.Join(" ", Get<string>("m_strDeliveryDestinationCD"), Get<string>("m_strRegionCD"),
				Get<string>("m_strCatalogue"), Get<string>("m_strGroupCD"), Get<string>("m_strDepCD"), Get<string>("m_strPriceList")));
		}
	}
}
