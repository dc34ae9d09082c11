/*
 * Clicks the print button and reads the report shown in the print dialog. It checks the title, the
 * print time, the vendor line and one line per schedule row. Without a vendor, only a message
 * appears and no dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DataDynamics.ActiveReports.Document;
using TRIAL.WELLATRA.OrderPurchase;
using Xunit;

namespace OrderSchedule.Tests
{
	public class PrintTests : FormTestBase
	{
		public PrintTests() { Open(); }

		[Fact]
		public void ThePrintedReportShowsTheVendorAndEachScheduleRow()
		{
			PickVendor("1001");
			List<List<string>> lines = null;
			// OnDialog receives the dialog form, so the report is read there. Its private viewer1
			// field is reached by reflection. Text items are grouped by their Top into lines, each
			// sorted left to right.
			OnDialog = f =>
			{
				object viewer = typeof(frmOrderScheduleRPT).GetField("viewer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
				Document document = ((DataDynamics.ActiveReports.Viewer.Viewer)viewer).Document;
				lines = document.Pages.Single().Items.Where(i => !i.IsLine).GroupBy(i => i.Top)
					.Select(g => g.OrderBy(i => i.Left).Select(i => i.Text).ToList()).ToList();
			};
			Click("btnPrint");
			Assert.IsType<frmOrderScheduleRPT>(Dialogs.Single());
			Assert.Equal("発注スケジュール一覧", lines[0][0]);
			Assert.StartsWith(DateTime.Now.ToShortDateString() + " ", lines[0][1]);
			Assert.Equal(new[] { "1001", "丸山食品" }, lines[1]);
			Assert.Equal(new[] { "1001", "丸山食品", "EOS", "0", "全店", "", "火", "", "木", "", "", "" }, lines[3]);
			Assert.Equal(new[] { "1001", "丸山食品", "EOS", "8", "101:新宿店", "", "", "", "", "", "月", "" }, lines.Last());
			// Three lines come before the rows, followed by the five schedule rows that vendor
			// 1001 loads with.
			Assert.Equal(3 + 5, lines.Count);
		}

		[Fact]
		public void NothingIsPrintedWithoutAVendor()
		{
			Click("btnPrint");
			Assert.Equal(new[] { "データがないです" }, Messages);
			Assert.Empty(Dialogs);
		}
	}
}
