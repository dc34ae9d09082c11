/*
 * Checks how picking or typing a vendor fills the header, the bins, the letter times and the
 * schedule grid. Each order level takes its own key fields, which are written to
 * wrkOrderBook_Input and shown as an empty row in the schedule grid. The bin count and the per-bin
 * letter times saved in wrkOrderBook_GetLetter are also covered, along with the hours:minutes
 * check. Unknown codes clear their box and show one message.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TRE.Extensions;
using Xunit;

namespace OrderSchedule.Tests
{
	public class VendorAndKeyTests : FormTestBase
	{
		public VendorAndKeyTests() { Open(); }

		[Fact]
		public void PickingAVendorShowsItsHeaderBinsTimesAndSchedule()
		{
			PickVendor("1001");
			Assert.Equal("丸山食品", Get<TextBox>("txtPurchaserNM").Text);
			Assert.Equal("1001", Get<TextBox>("txtPurchaserCD").Text);
			Assert.Equal("EOS", Get<TextBox>("txtEOSClassification").Text);
			Assert.True(Get<CheckBox>("chkTimesCorrespond").Checked);
			Assert.True(Get<CheckBox>("chkAppointmentCorrespond").Checked);
			Assert.Equal("2", Get<ComboBox>("cboNumberOfTimes").Text);
			Assert.Equal(2, Get<ExtComboBox>("cboTimes").Items.Count);
			Assert.Equal("09:00", Get<TextBox>("txtTime").Text);
			Assert.True(Get<ListBox>("lstLoginType").Enabled);
			// A row is target|bin|, then one column per order weekday. Vendor 1001 has two
			// all-stores bins, plus one row each for a region, a department and a store.
			Assert.Equal(new[] { "全店|1||火||木|||", "全店|2||水|||||", "関東|1|||木||||", "青果|1|||||土||", "101:新宿店|1||||||月|" }, ScheduleRows());
			Assert.Equal(new[] { "1:", "2:" }, WeekdayRows());
			Assert.Empty(Messages);
		}

		[Fact]
		public void TypingAVendorCodeChoosesItAndFaxLocksTheTimes()
		{
			// The last argument names the form handler that reacts to the typed code.
			Type("txtPurchaserCD", "1002", "txtPurchaserCD_Validated");
			Assert.Equal("1002", Get<ExtComboBox>("cboPurchaserCD").Text);
			Assert.Equal("青葉物産", Get<TextBox>("txtPurchaserNM").Text);
			Assert.Equal("FAX", Get<TextBox>("txtEOSClassification").Text);
			// A FAX vendor gets the bin and letter-time inputs disabled and a single all-stores
			// row with no days.
			Assert.False(Get<ExtComboBox>("cboTimes").Enabled);
			Assert.False(Get<TextBox>("txtGetLetterTime").Enabled);
			Assert.Equal(new[] { "全店|1|||||||" }, ScheduleRows());
		}

		[Fact]
		public void AnUnknownVendorCodeIsRefused()
		{
			Type("txtPurchaserCD", "9999", "txtPurchaserCD_Validated");
			Assert.Equal(new[] { "仕入先CDがない" }, Messages);
			Assert.Equal("", Get<TextBox>("txtPurchaserCD").Text);
			Assert.Equal("", Get<ExtComboBox>("cboPurchaserCD").Text);
		}

		[Fact]
		public void ChoosingARegionWritesTheKeyAndHighlightsItsRow()
		{
			PickVendor("1001");
			PickLevel(1);
			Assert.True(Get<ExtComboBox>("cboRegionCD").Enabled);
			Assert.False(Get<ExtComboBox>("cboDepCD").Enabled);
			Pick("cboRegionCD", "2");
			Assert.Equal("関西", Get<TextBox>("txtRegionNM").Text);
			// Header lists vendor, region, catalogue, price list, group, department and store.
			// Region 2 at level 1 sets RegionCD alone.
			Assert.Equal("1001 2 0 0 0 0 0", Header());
			// The row for the new key has no days yet and is highlighted as current.
			int row = ScheduleRows().FindLastIndex(r => r.StartsWith("関西|"));
			Assert.Equal("関西|2|||||||", ScheduleRows()[row]);
			Assert.Equal(Color.LightSkyBlue, Schedule.Rows[row].BackColor);
			Assert.Empty(Messages);
		}

		[Fact]
		public void ARegionPickedInTheComboStaysTheKeyWhenItsCodeBoxIsCleared()
		{
			PickVendor("1001");
			PickLevel(1);
			Pick("cboRegionCD", "1");
			// Clearing the code box afterwards keeps the key, so the tick still lands under
			// RegionLayer_1 = 1.
			Type("txtRegionCD", "", "txtRegionCD_Validated");
			PickWeekday(3);
			Assert.Equal(new[] { "1:木", "2:" }, WeekdayRows());
			Tick(2, 2, true);
			LeaveWeekdayGrid();
			Assert.Equal("1", Scalar("SELECT Delivery_2 FROM wrkOrderBook_Schedule WHERE Schedulelevel = 1 AND RegionLayer_1 = 1 AND WeekDay = 3 AND TimesID = 2"));
		}

		/// <summary>
		/// Each case picks the combos written as box=code, then checks the header and a row for the
		/// target with bin 1 and no days. For example, price list 102 also fills catalogue 10, and
		/// department 21 fills group 2.
		/// </summary>
		[Theory]
		[InlineData(2, "cboPriceList=102", "0 10 102 0 0 0", "特売売価")]
		[InlineData(4, "cboDepCD=21", "0 0 0 2 21 0", "洗剤")]
		[InlineData(5, "cboRegionCD=3 cboDepCD=12", "3 0 0 1 12 0", "精肉/九州")]
		[InlineData(6, "cboPriceList=201 cboDepCD=11", "0 20 201 1 11 0", "青果/業務用売価")]
		[InlineData(8, "cboDeliveryDestinationCD=102", "0 0 0 0 0 102", "102:渋谷店")]
		[InlineData(9, "cboDepCD=22 cboDeliveryDestinationCD=201", "0 0 0 2 22 201", "201:梅田店/紙製品")]
		public void EachOrderTypeStoresItsOwnKey(int level, string picks, string header, string target)
		{
			PickVendor("1001");
			PickLevel(level);
			// Each pick is split at '=' into the combo name and the code.
			foreach (string pick in picks.Split(' '))
				Pick(pick.Split('=')[0], pick.Split('=')[1]);
			Assert.Equal("1001 " + header, Header());
			Assert.Contains(target + "|1|||||||", ScheduleRows());
			Assert.Empty(Messages);
		}

		/// <summary>
		/// Region and price list codes are checked in their Validated handlers, and department and
		/// store codes in their Leave handlers.
		/// </summary>
		[Theory]
		[InlineData(1, "txtRegionCD", "9", "txtRegionCD_Validated", "地域CDがない")]
		[InlineData(2, "txtPriceList", "999", "txtPriceList_Validated", "売価リストCDがない")]
		[InlineData(4, "txtDepCD", "99", "txtDepCD_Leave", "部門cdがない")]
		[InlineData(8, "txtNouHinCD", "999", "txtNouHinCD_Leave", "納品先CDがない")]
		public void AnUnknownKeyCodeIsRefused(int level, string box, string code, string handler, string message)
		{
			PickVendor("1001");
			PickLevel(level);
			Type(box, code, handler);
			Assert.Equal(new[] { message }, Messages);
			Assert.Equal("", Get<TextBox>(box).Text);
		}

		[Fact]
		public void ATypedKeyCodeChoosesItsRow()
		{
			PickVendor("1001");
			PickLevel(8);
			Type("txtNouHinCD", "201", "txtNouHinCD_Leave");
			Assert.Equal("梅田店", Get<TextBox>("txtDeliveryDestinationNM").Text);
			// At level 8, a typed store code fills only the store column of the key.
			Assert.Equal("1001 0 0 0 0 0 201", Header());
		}

		[Fact]
		public void ChangingTheNumberOfBinsSavesItAndItsTimes()
		{
			PickVendor("1001");
			// Index 2 means three bins. The count is written to wrkOrderBook_Input at once, and
			// the added bin gets 00:00 while 09:00 and 15:00 are kept.
			Ui(() => Get<ComboBox>("cboNumberOfTimes").SelectedIndex = 2);
			Assert.Equal("3", Scalar("SELECT NumberOfTimes FROM wrkOrderBook_Input"));
			Assert.Equal("09:00 15:00 00:00", Scalar("SELECT GROUP_CONCAT(GetLetterTime ORDER BY TimesID SEPARATOR ' ') FROM wrkOrderBook_GetLetter"));
			Assert.Equal(3, Get<ExtComboBox>("cboTimes").Items.Count);
			Assert.Equal(new[] { "1:", "2:", "3:" }, WeekdayRows());
		}

		[Fact]
		public void ALetterTimeTypedForABinIsSavedOnEnter()
		{
			PickVendor("1001");
			Pick("cboTimes", "2");
			Assert.Equal("15:00", Get<TextBox>("txtTime").Text);
			// The text is saved for the bin chosen in cboTimes, here bin 2, and txtTime then shows
			// it.
			PressEnterIn("16:30");
			Assert.Equal("16:30", Scalar("SELECT GetLetterTime FROM wrkOrderBook_GetLetter WHERE TimesID = 2"));
			Assert.Equal("16:30", Get<TextBox>("txtTime").Text);
			Assert.Empty(Messages);
		}

		[Fact]
		public void AWrongLetterTimeIsRefused()
		{
			PickVendor("1001");
			Pick("cboTimes", "1");
			// 9:00 has no leading zero and fails the format check, so bin 1 keeps 09:00.
			PressEnterIn("9:00");
			Assert.Equal(new[] { "入力した時間が間違いましたが　××：××の格式のようなをお願いします" }, Messages);
			Assert.Equal("09:00", Scalar("SELECT GetLetterTime FROM wrkOrderBook_GetLetter WHERE TimesID = 1"));
		}

		/// <summary>
		/// 24:59 passes while 25:00 and 12:60 fail. Any separator other than a single colon fails,
		/// and so do seconds.
		/// </summary>
		[Theory]
		[InlineData("24:59", true)]
		[InlineData("25:00", false)]
		[InlineData("12:60", false)]
		[InlineData("12-30", false)]
		[InlineData("12:30:00", false)]
		[InlineData("1230", false)]
		public void LetterTimesAreHoursColonMinutes(string time, bool valid)
		{
			Assert.Equal(valid, (bool)Call("IsTimes", time));
		}

		private void PressEnterIn(string time)
		{
			Ui(() => Get<TextBox>("txtGetLetterTime").Text = time);
			// '\r' stands for the Enter key, and Form is passed as the sender.
			Call("txtGetLetterTime_KeyPress", Form, new KeyPressEventArgs('\r'));
		}

		/// <summary>The work header: vendor and key (region, catalogue, price list, group, department, store).</summary>
		private static string Header()
		{
			// Only the first row of wrkOrderBook_Input is read, with each value turned to text.
			// For example, picking region 2 at level 1 gives 1001 2 0 0 0 0 0.
			return string.Join(" ", Query("SELECT PurchaserCD, RegionCD, Catalogue, PriceList, GroupCD, DepartmentCD, DeliveryDestinationCD FROM wrkOrderBook_Input")
				.Rows[0].ItemArray.Select(v => v.ToString()));
		}
	}
}
