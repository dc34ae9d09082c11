/*
 * Checks the form right after it opens: the order of the vendor list, the user label, and the
 * buttons enabled for each role. A role of "2" disables every button that changes data and leaves
 * printing enabled.
 */
using System.Linq;
using System.Windows.Forms;
using TRE.Extensions;
using Xunit;

namespace OrderSchedule.Tests
{
	public class OpenScreenTests : FormTestBase
	{
		[Fact]
		public void OpensWithTheVendorsOfTheMasterAndEosClassZeroLast()
		{
			Open();
			ExtComboBox vendors = Get<ExtComboBox>("cboPurchaserCD");
			// The expected order puts 1005 before 1004, so the list is not ordered by code alone.
			Assert.Equal(new[] { "1001", "1002", "1003", "1005", "1004" }, vendors.Items.Cast<object>().Select(i => i.ToString()));
			Assert.Equal("田中さん", Get<Label>("lblUserName").Text);
			Assert.True(Get<Button>("btnRegist").Enabled);
			Assert.Empty(Messages);
		}

		[Fact]
		public void RoleTwoCanOnlyLook()
		{
			Open("2");
			Assert.False(Get<Button>("btnRegist").Enabled);
			Assert.False(Get<Button>("btnDelete").Enabled);
			Assert.False(Get<Button>("btnStop").Enabled);
			Assert.False(Get<Button>("btnYoya").Enabled);
			Assert.True(Get<Button>("btnPrint").Enabled);
		}
	}
}
