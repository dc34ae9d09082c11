/*
 * Runs the register, delete, stop, reservation and close buttons against the database. The
 * schedule is edited through the screen helpers, which save into the wrk work tables. A button is
 * then clicked, and the messages, the OrderBook_Schedule rows, the logOrderBook_Schedule entries
 * and the reset screen are checked. The reply to a confirmation box is queued in Answers before
 * the click that asks for it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TRE.Extensions;
using TRIAL.WELLATRA.OrderPurchase;
using Xunit;

namespace OrderSchedule.Tests
{
	public class RegisterAndActionTests : FormTestBase
	{
		/// <summary>
		/// Yields one string per vendor: each row becomes level:region:store:weekday:bin:seven
		/// delivery flags, and the rows are sorted and joined by spaces. Callers append the vendor
		/// code and any extra condition. For example, 0:0:0:2:1:0010000 is level 0, order weekday
		/// 2, bin 1, with only the third delivery flag set.
		/// </summary>
		private const string Registered = "SELECT GROUP_CONCAT(CONCAT_WS(':', Schedulelevel, RegionLayer_1, DeliveryDestinationCD, WeekDay, TimesID, "
			+ "CONCAT(Delivery_1, Delivery_2, Delivery_3, Delivery_4, Delivery_5, Delivery_6, Delivery_7)) ORDER BY 1 SEPARATOR ' ') "
			+ "FROM OrderBook_Schedule WHERE PurchaserCD = ";

		public RegisterAndActionTests() { Open(); }

		[Fact]
		public void RegisteringReplacesTheScheduleAndLogsEachChangedKey()
		{
			PickVendor("1001");
			// Weekday 4 bin 1 moves its tick from column 5 to column 6, which gives
			// 0:0:0:4:1:0000010. The edit is saved only when LeaveWeekdayGrid runs.
			PickWeekday(4);
			Tick(1, 5, false);
			Tick(1, 6, true);
			LeaveWeekdayGrid();
			// Deleting the level-1 row is what leaves the 1:1:0 DEL log entry.
			DeleteRow("関東|1|||木||||");
			// The new store key 201 gets weekday 7 bin 1 on column 2, which gives
			// 8:0:201:7:1:0100000 and an INS entry.
			PickLevel(8);
			Pick("cboDeliveryDestinationCD", "201");
			PickWeekday(7);
			Tick(1, 2, true);
			LeaveWeekdayGrid();
			Answers.Enqueue(DialogResult.Yes);
			Click("btnRegist");
			Assert.Equal("登録しました", Messages.Last());
			// Registering clears the vendor, so the vendor is picked again below to reread the
			// saved schedule.
			Assert.Equal("", Get<TextBox>("txtPurchaserCD").Text);
			Assert.Equal("0:0:0:2:1:0010000 0:0:0:2:2:0001000 0:0:0:4:1:0000010 4:0:0:5:1:0000001 8:0:101:6:1:0100000 8:0:201:7:1:0100000",
				Scalar(Registered + "1001 AND (Delivery_1 + Delivery_2 + Delivery_3 + Delivery_4 + Delivery_5 + Delivery_6 + Delivery_7) > 0"));
			// The log holds one entry per changed key rather than per row. The level-0 key was
			// updated, the level-1 key deleted and store 201 inserted. The unchanged level-4 key
			// and store 101 leave no entry.
			Assert.Equal("buyer01 1:1:0 DEL, buyer01 0:0:0 UPD, buyer01 8:0:201 INS",
				Scalar("SELECT GROUP_CONCAT(CONCAT(UserID, ' ', Schedulelevel, ':', RegionLayer_1, ':', DeliveryDestinationCD, ' ', Operation) ORDER BY LogID SEPARATOR ', ') FROM logOrderBook_Schedule"));
			PickVendor("1001");
			Assert.Contains("201:梅田店|1|||||||月", ScheduleRows());
			Assert.DoesNotContain(ScheduleRows(), r => r.StartsWith("関東"));
		}

		[Fact]
		public void EmptyTrailingBinsAndEmptyKeysAreNotRegistered()
		{
			PickVendor("1005");
			// Index 2 selects three bins, but only bin 1 of weekday 2 is ticked below.
			Ui(() => Get<ComboBox>("cboNumberOfTimes").SelectedIndex = 2);
			// A level-1 key for region 3 is chosen and never ticked, so no level-1 row may be
			// stored.
			PickLevel(1);
			Pick("cboRegionCD", "3");
			PickLevel(0);
			PickWeekday(2);
			Tick(1, 3, true);
			LeaveWeekdayGrid();
			Answers.Enqueue(DialogResult.Yes);
			Click("btnRegist");
			Assert.Equal("0:0:0:2:1:0010000", Scalar(Registered + "1005 AND Delivery_3 = 1"));
			Assert.Equal("1", Scalar("SELECT MAX(TimesID) FROM OrderBook_Schedule WHERE PurchaserCD = 1005"));
			Assert.Equal("0", Scalar("SELECT COUNT(*) FROM OrderBook_Schedule WHERE Schedulelevel = 1 AND PurchaserCD = 1005"));
			PickVendor("1005");
			// Bins 2 and 3 stayed empty, so the bin count reads back as 1 after the vendor is
			// reloaded.
			Assert.Equal("1", Get<ComboBox>("cboNumberOfTimes").Text);
		}

		[Fact]
		public void AKeyEmptiedBeforeAnotherDoesNotDropTheOthersLaterBin()
		{
			PickVendor("1001");
			// The level-1 key loses its only tick on weekday 3 and becomes empty. After that, the
			// level-4 key moves its weekday-5 tick from bin 1 to bin 2. The level-4 row must still
			// end up in bin 2.
			PickWeekday(3);
			ClickRow(ScheduleRows().FindIndex(r => r.StartsWith("関東|1|")));
			Tick(1, 5, false);
			LeaveWeekdayGrid();
			Ui(() => Get<ComboBox>("cboNumberOfTimes").SelectedIndex = 2);
			PickWeekday(5);
			ClickRow(ScheduleRows().FindIndex(r => r.StartsWith("青果|1|")));
			Tick(1, 7, false);
			Tick(2, 7, true);
			LeaveWeekdayGrid();
			Answers.Enqueue(DialogResult.Yes);
			Click("btnRegist");
			Assert.Equal("4:0:0:5:2:0000001", Scalar(Registered + "1001 AND Schedulelevel = 4 AND Delivery_7 = 1"));
		}

		[Fact]
		public void KeysRegisteredMeanwhileByAnotherBuyerLeaveTheInsertLogWhole()
		{
			// This level-5 key exists before the vendor loads, so the screen sees it as unchanged
			// and it gets no log entry.
			Query("INSERT INTO OrderBook_Schedule (PurchaserCD, Schedulelevel, RegionLayer_1, ProcductLayer_1, ProcductLayer_2, WeekDay, TimesID, Delivery_2) VALUES (1001, 5, 1, 1, 11, 2, 1, 1)");
			PickVendor("1001");
			PickLevel(1);
			Pick("cboRegionCD", "2");
			PickWeekday(2);
			Tick(1, 3, true);
			LeaveWeekdayGrid();
			PickLevel(5);
			Pick("cboRegionCD", "2");
			Pick("cboDepCD", "21");
			PickWeekday(2);
			Tick(1, 4, true);
			LeaveWeekdayGrid();
			// These rows appear after the screen has loaded. Registering replaces them, so they
			// are logged as DEL, while the two keys added on screen are logged as INS.
			Query("INSERT INTO OrderBook_Schedule (PurchaserCD, Schedulelevel, RegionLayer_1, ProcductLayer_1, ProcductLayer_2, WeekDay, TimesID, Delivery_2) VALUES "
				+ "(1001, 1, 3, 0, 0, 2, 1, 1), (1001, 5, 3, 1, 12, 2, 1, 1)");
			Answers.Enqueue(DialogResult.Yes);
			Click("btnRegist");
			Assert.Equal("1:2:0:0 INS, 1:3:0:0 DEL, 5:2:2:21 INS, 5:3:1:12 DEL",
				Scalar("SELECT GROUP_CONCAT(CONCAT_WS(':', Schedulelevel, RegionLayer_1, ProcductLayer_1, ProcductLayer_2), ' ', Operation "
					+ "ORDER BY Schedulelevel, RegionLayer_1 SEPARATOR ', ') FROM logOrderBook_Schedule WHERE Schedulelevel IN (1, 5)"));
		}

		[Fact]
		public void ActionsNeedAVendor()
		{
			Click("btnRegist");
			Click("btnDelete");
			Click("btnStop");
			// All three buttons stop with the same message when no vendor is chosen.
			Assert.Equal(Enumerable.Repeat("仕入先を選択してください", 3), Messages);
		}

		[Fact]
		public void DeletingAStoreRowRemovesItsKey()
		{
			PickVendor("1001");
			DeleteRow("101:新宿店|1||||||月|");
			// The delete removes the store's rows from the work table at once, with no
			// registration needed.
			Assert.Equal(new[] { "発注スケジュールを削除します。よろしいですか？", "発注スケジュールを削除しました。" }, Messages);
			Assert.DoesNotContain(ScheduleRows(), r => r.StartsWith("101:"));
			Assert.Equal("0", Scalar("SELECT COUNT(*) FROM wrkOrderBook_Schedule WHERE Schedulelevel = 8"));
		}

		[Fact]
		public void TheAllStoresRowOnlyAsks()
		{
			PickVendor("1001");
			// Two messages are shown, yet the all-stores row stays first and its three flagged
			// rows remain in the work table.
			DeleteRow("全店|1||火||木|||");
			Assert.Equal(2, Messages.Count);
			Assert.Equal("全店|1||火||木|||", ScheduleRows()[0]);
			Assert.Equal("3", Scalar("SELECT COUNT(*) FROM wrkOrderBook_Schedule WHERE Schedulelevel = 0 AND Delivery_3 + Delivery_4 + Delivery_5 > 0"));
		}

		[Fact]
		public void StoppingResetsTheScreenAndTheWorkTables()
		{
			PickVendor("1001");
			// Stopping clears the vendor, the schedule grid and both work tables.
			Answers.Enqueue(DialogResult.Yes);
			Click("btnStop");
			Assert.Equal(new[] { "中止します、よろしいですか？" }, Messages);
			Assert.Equal("", Get<ExtComboBox>("cboPurchaserCD").Text);
			Assert.Equal("", Get<TextBox>("txtPurchaserNM").Text);
			Assert.Equal(0, Schedule.RowCount);
			Assert.Equal("0", Scalar("SELECT COUNT(*) FROM wrkOrderBook_Schedule"));
			Assert.Equal("0", Scalar("SELECT COUNT(*) FROM wrkOrderBook_Input"));
		}

		[Fact]
		public void TheReservationDialogOpensWithTheRoleAndTheScreenIsReset()
		{
			PickVendor("1001");
			string role = null;
			// The dialog's private strUserRole is read by reflection when it opens. Open with no
			// argument is expected to pass role "1".
			OnDialog = f => role = (string)typeof(frmDepositOrderSchedule).GetField("strUserRole", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
			Click("btnYoya");
			Assert.IsType<frmDepositOrderSchedule>(Dialogs.Single());
			Assert.Equal("1", role);
			Assert.Equal("", Get<TextBox>("txtPurchaserCD").Text);
			// The reservation start is written to the same daily log that LogText reads.
			Assert.Contains("[INFO] 予約開始", LogText());
		}

		[Fact]
		public void ClosingAsksAndCancelKeepsTheWindow()
		{
			// Cancel keeps the form visible. With no answer queued, the second click hides it.
			Answers.Enqueue(DialogResult.Cancel);
			Click("btnClose");
			Assert.Equal(new[] { "終了して、よろしいですか？" }, Messages);
			Assert.True(Form.Visible);
			Click("btnClose");
			Assert.False(Form.Visible);
		}

		[Fact]
		public void ActionsAreLoggedBesideTheProgramFolder()
		{
			// Both the opening of the screen and the end of the stop appear in the log, even
			// though no vendor is chosen.
			Click("btnStop");
			Assert.Contains("[INFO] スケジュール画面開く", LogText());
			Assert.Contains("[INFO] 中止完了", LogText());
		}

		/// <summary>Clicks the row with that text in the schedule grid, then 削除, and answers OK.</summary>
		private void DeleteRow(string text)
		{
			// If the text is absent, IndexOf returns -1 and that value is passed to ClickRow as
			// is.
			ClickRow(ScheduleRows().IndexOf(text));
			Click("btnDelete");
		}

		private static string LogText()
		{
			// The log is named by today's date as yyyyMMdd.log in the Log folder under Root.
			return File.ReadAllText(Path.Combine(Root, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log"));
		}
	}
}
