/*
 * Holds the field declarations and lifetime code of a Windows Forms screen for maintaining order
 * schedules. The fields cover the entry controls (purchaser, region, price list, delivery
 * destination, department, seven weekday radio buttons, time inputs), two FarPoint Spread grids,
 * message texts, a DataSet and schedule table, and role and selection state in m_ prefixed fields.
 * The constructor builds the controls, creates a log writer, then stores the caller's role.
 * Dispose releases the designer's component container before the base form cleans up.
 */
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
namespace TRIAL.WELLATRA.OrderPurchase
{
	public partial class frmOrderSchedule : System.Windows.Forms.Form
	{
		
		private System.Windows.Forms.Label labPurchaserNM;

		private System.Windows.Forms.TextBox txtPurchaserNM;
		private System.Windows.Forms.Label labLoginType;
		private System.Windows.Forms.Label labfrmHeader;
		private System.Windows.Forms.CheckBox chkTimesCorrespond;
		private System.Windows.Forms.CheckBox chkAppointmentCorrespond;
		/// <summary>
		/// Error text saying an entered time is wrong and asking for a ××:×× layout.
		/// </summary>
		private string strTimesError="入力した時間が間違いましたが　××：××の格式のようなをお願いします";
		/// <summary>
		/// Prompt text asking the user to select a purchaser.
		/// </summary>
		private string strPurchaserCD="仕入先を選択してください";
		private System.Windows.Forms.Label labRegionNM;

		private System.Windows.Forms.TextBox txtRegionNM;

		private System.Windows.Forms.Label labPriceList;
		private System.Windows.Forms.TextBox txtPriceListNM;
		private System.Windows.Forms.Label labDeliveryDestinationNM;

		private System.Windows.Forms.TextBox txtDeliveryDestinationNM;

		private System.Windows.Forms.Label labDepNM;

		private System.Windows.Forms.TextBox txtDepNM;
		private System.Windows.Forms.TextBox txtCatalogue;
		private System.Windows.Forms.TextBox txtGroupCD;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labNumber;

		private System.Windows.Forms.Label labMail;

		private System.Windows.Forms.Label labTimesNo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// One of the form's two FarPoint Spread grids, paired with the sheet view fpsShow_Sheet1.
		/// </summary>
		private FarPoint.Win.Spread.FpSpread fpsShow;
		private FarPoint.Win.Spread.SheetView fpsShow_Sheet1;
		private System.Windows.Forms.GroupBox gboShow;
		private System.Windows.Forms.Button btnRegist;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		/// <summary>
		/// Created in the constructor, so it is null until then.
		/// </summary>
		private TRIAL.WELLATRA.ClassLibrary.LogFile logWriter;
        private FarPoint.Win.Spread.FpSpread fpnouhinnList;
        private FarPoint.Win.Spread.SheetView fpnouhinnList_Sheet1;
        private TextBox txtEOSClassification;
        private TextBox txtTime;
        private TextBox txtGetLetterTime;
        private RadioButton rbtnOrderWeekday1;
        private RadioButton rbtnOrderWeekday7;
        private RadioButton rbtnOrderWeekday6;
        private RadioButton rbtnOrderWeekday5;
        private RadioButton rbtnOrderWeekday3;
        private RadioButton rbtnOrderWeekday4;
        private RadioButton rbtnOrderWeekday2;

        private TRE.Extensions.ExtComboBox cboPurchaserCD;
        
        private System.Windows.Forms.ListBox lstLoginType;
		
		/// <summary>
		/// No initializer, so it stays null until assigned.
		/// </summary>
		private System.Data.DataTable ScheduleTable;

		/// <summary>
		/// The three log strings have no initializer and stay null until assigned.
		/// </summary>
		private string strDeleteLog;
		private string strUpdateLog;
		private string strInsertLog;
		/// <summary>
		/// Starts null and is released in Dispose only when not null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string strCancel="終了して、よろしいですか？";
		private string strDelete="発注スケジュールを削除します。よろしいですか？";
		private string strDeleted="発注スケジュールを削除しました。";
		private string strLabel="発注スケジュールメンテナンス";
		private string strDestinationNM = "全店";
		private string strNoData="データがないです";
		/// <summary>
		/// Created by a field initializer, which runs before the constructor body, so it already
		/// exists when InitializeComponent runs.
		/// </summary>
		private DataSet ds=new DataSet();
		/// <summary>
		/// Starts at 0, the first-item index of the lstLoginType list box.
		/// </summary>
		private int intLoginTypeIndex=0;
		private int intChkWeekDay=1;
		private string strLoginMessage="登録します、よろしいですか？";
		private string strLoginedMess="登録しました";
		private TRE.Extensions.ExtComboBox cboRegionCD;
		private TRE.Extensions.ExtComboBox cboPriceList;
		private TRE.Extensions.ExtComboBox cboDeliveryDestinationCD;
		private TRE.Extensions.ExtComboBox cboDepCD;
		private TRE.Extensions.ExtComboBox cboTimes;
		private System.Windows.Forms.TextBox txtEOSFAX;
		private System.Windows.Forms.Label labAppointmentCorrespond;
		private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtDepCD;
        /// <summary>
        /// These fields start as empty strings rather than null, and m_level starts at 0, so reads
        /// before any assignment see those values.
        /// </summary>
        private string strUserRole = "";
        private string m_strDepCD = "";
        private string m_strGroupCD = "";
        private string m_strRegionCD = "";
        private string m_strDeliveryDestinationCD = "";
        private int m_level = 0;
        private string m_strCatalogue = "";
        private string m_strPriceList = "";
		private string m_strOrderType = "";
		private System.Windows.Forms.TextBox txtNouHinCD;
		private System.Windows.Forms.TextBox txtPriceList;
		private System.Windows.Forms.TextBox txtRegionCD;
		private System.Windows.Forms.TextBox txtPurchaserCD;
		private System.Windows.Forms.ComboBox cboNumberOfTimes;
		private System.Windows.Forms.Label labTimesCorrespond;
		private System.Windows.Forms.Button btnYoya;


		/// <summary>
		/// UserRole is kept in strUserRole after the controls and the log writer are created.
		/// </summary>
		public frmOrderSchedule(string UserRole)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// The log folder is built from the working directory at construction time, not the
			// executable's folder. For example, with C:\App\bin as the working directory, the path
			// becomes C:\App\Log.
			logWriter = new TRIAL.WELLATRA.ClassLibrary.LogFile(Directory.GetParent(Directory.GetCurrentDirectory()).FullName + @"\Log");
			
			strUserRole = UserRole;
		}

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when the form is disposed explicitly, so components is released
			// only on that path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the base Form always releases its own resources.
			base.Dispose( disposing );
		}
	}
}
