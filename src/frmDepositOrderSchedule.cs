/*
 * Shows a fixed-size dialog with a title banner and a close button that is its CancelButton, so
 * Esc or the button closes it with DialogResult.Cancel.
 */
using System.Windows.Forms;

namespace TRIAL.WELLATRA.OrderPurchase
{
	/// <summary>
	/// 発注スケジュール予約画面。予約ボタンから利用者の権限を受け取って開きます。
	/// </summary>
	public class frmDepositOrderSchedule : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labfrmHeader;
		private System.Windows.Forms.Button btnClose;
		private string strUserRole = "";

		public frmDepositOrderSchedule(string UserRole)
		{
			InitializeComponent();
			strUserRole = UserRole;
		}

		private void InitializeComponent()
		{
			this.labfrmHeader = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labfrmHeader
			// 
			this.labfrmHeader.BackColor = System.Drawing.Color.Navy;
			this.labfrmHeader.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.labfrmHeader.ForeColor = System.Drawing.Color.White;
			this.labfrmHeader.Location = new System.Drawing.Point(0, 0);
			this.labfrmHeader.Name = "labfrmHeader";
			this.labfrmHeader.Size = new System.Drawing.Size(480, 56);
			this.labfrmHeader.Text = "発注スケジュール予約";
			this.labfrmHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btnClose.Location = new System.Drawing.Point(368, 200);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(96, 35);
			this.btnClose.Text = "閉じる";
			// 
			// frmDepositOrderSchedule
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(480, 250);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.labfrmHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmDepositOrderSchedule";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "発注スケジュール予約";
			this.ResumeLayout(false);
		}
	}
}
