/*
 * Builds the order schedule report from an embedded .rpx layout and feeds it records by hand
 * instead of through a bound data source. Its data comes from the Singleton, whose DataSet and
 * purchaser code, name and EOS classification are read into fields when the report object is
 * created. The Singleton must therefore be filled before construction. During a run, ReportStart
 * sets the margins, DataInitialize declares twelve field names, and FetchData is called
 * repeatedly, copying one FpScheduleData row plus the three header values per call until EOF.
 * PageStart stamps the print date and time on each page.
 */
using System;
using System.Data;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace TRIAL.WELLATRA.OrderPurchase
{
	/// <summary>
	/// rptOrderSchedule の概要の説明です。
	/// </summary>
	public class rptOrderSchedule : DataDynamics.ActiveReports.ActiveReport
	{
        #region 宣言部
        //********************************************************
        //グロバール変数設定
        //********************************************************
        DataSet ds = Singleton.Instance.ds;
        /// <summary>
        /// The string values are captured at construction, so later reassignment of the Singleton's
        /// strings is not seen. The DataSet is held by reference, so its table is read as it stands
        /// when FetchData runs.
        /// </summary>
        string strEOSClassification = Singleton.Instance.strEOSClassification;
        string strPurchaserCD = Singleton.Instance.strPurchaserCD;
        string strPurchaserName = Singleton.Instance.strPurchaserName;

        /// <summary>
        /// Position of the next FpScheduleData row for FetchData; it starts at 0 and only
        /// increases.
        /// </summary>
        int intRowNO = 0;

        /// <summary>
        /// These section and control fields are filled by InitializeReport from the loaded layout.
        /// </summary>
        DataDynamics.ActiveReports.PageHeader PageHeader = null;
        private DataDynamics.ActiveReports.Label Label1 = null;
        private DataDynamics.ActiveReports.Label lblDateTime = null;
        private DataDynamics.ActiveReports.TextBox TextBox1 = null;
        private DataDynamics.ActiveReports.TextBox TextBox2 = null;
        private DataDynamics.ActiveReports.Line Line1 = null;
        private DataDynamics.ActiveReports.Label Label2 = null;
        private DataDynamics.ActiveReports.Label Label3 = null;
        private DataDynamics.ActiveReports.Label Label4 = null;
        private DataDynamics.ActiveReports.Label Label5 = null;
        private DataDynamics.ActiveReports.Label Label6 = null;
        private DataDynamics.ActiveReports.Label Label7 = null;
        private DataDynamics.ActiveReports.Label Label8 = null;
        private DataDynamics.ActiveReports.Label Label9 = null;
        private DataDynamics.ActiveReports.Label Label10 = null;
        private DataDynamics.ActiveReports.Label Label11 = null;
        private DataDynamics.ActiveReports.Label Label12 = null;
        private DataDynamics.ActiveReports.Label Label13 = null;
        private DataDynamics.ActiveReports.Line Line2 = null;
        private DataDynamics.ActiveReports.Line Line4 = null;
        private DataDynamics.ActiveReports.Detail Detail = null;
        private DataDynamics.ActiveReports.TextBox TextBox3 = null;
        private DataDynamics.ActiveReports.TextBox TextBox4 = null;
        private DataDynamics.ActiveReports.TextBox TextBox5 = null;
        private DataDynamics.ActiveReports.TextBox TextBox6 = null;
        private DataDynamics.ActiveReports.TextBox TextBox7 = null;
        private DataDynamics.ActiveReports.TextBox TextBox8 = null;
        private DataDynamics.ActiveReports.TextBox TextBox9 = null;
        private DataDynamics.ActiveReports.TextBox TextBox10 = null;
        private DataDynamics.ActiveReports.TextBox TextBox11 = null;
        private DataDynamics.ActiveReports.TextBox TextBox12 = null;
        private DataDynamics.ActiveReports.TextBox TextBox13 = null;
        private DataDynamics.ActiveReports.TextBox TextBox14 = null;
        private DataDynamics.ActiveReports.Line Line3 = null;
        DataDynamics.ActiveReports.PageFooter PageFooter = null;
        #endregion

        #region メソッド部
		/// <summary>
		/// Field initializers run before this body, so the Singleton values are already read when
		/// the layout is loaded.
		/// </summary>
		public rptOrderSchedule()
		{
			//
			// 必要なデザイナ サポート
			//
			InitializeReport();
        }

        //*********************************************************************
        //名称                ：DataInitializeデータ初期化イベント
        //機能説明            ：レポートに表示される項目の情報を初期化
        //注意事項            ：ラベルのデータは必要なデータで格納
        //*********************************************************************
        private void rptOrderSchedule_DataInitialize(object sender, System.EventArgs eArgs)
        {
            //フィールド一覧が作る
            Fields.Add("VendorCD");
            // FetchData looks up Fields by these exact names, so both lists must stay in step.
            Fields.Add("VendorName");
            Fields.Add("EOSClassification");
            Fields.Add("LoginType");
            Fields.Add("DeliveryDestinationCD");
            Fields.Add("Delivery_1");
            Fields.Add("Delivery_2");
            Fields.Add("Delivery_3");
            Fields.Add("Delivery_4");
            Fields.Add("Delivery_5");
            Fields.Add("Delivery_6");
            Fields.Add("Delivery_7");
        }
       
        //*********************************************************************
        //名称                ：FetchDataデータ提供イベント
        //機能説明            ：データレコード一杯の一時書き込み
        //注意事項            ：データが提供された場合、処理状態特定データの割当
        //*********************************************************************
        private void rptOrderSchedule_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // EOF is set once every row has been consumed, so an empty table ends the report with
            // no detail rows. If the DataSet has no FpScheduleData table, the indexer returns null
            // and Rows fails.
            if (this.intRowNO >= ds.Tables["FpScheduleData"].Rows.Count)
                eArgs.EOF = true;
            else
            {
                // EOF false means this call supplies a record. The three header values repeat on
                // every record. Row columns map as follows: 0 to LoginType, 2 to
                // DeliveryDestinationCD, and 4 through 10 to Delivery_1 through Delivery_7.
                // Columns 1 and 3 are not read.
                eArgs.EOF = false;

                //利用先CD
                this.Fields["VendorCD"].Value = this.strPurchaserCD;

                //利用先名称
                this.Fields["VendorName"].Value = this.strPurchaserName;

                //Eos区分
                this.Fields["EOSClassification"].Value = this.strEOSClassification;

                //納入先CD
                this.Fields["DeliveryDestinationCD"].Value = ds.Tables["FpScheduleData"].Rows[this.intRowNO][2];

                //ログイン種別
                this.Fields["LoginType"].Value = ds.Tables["FpScheduleData"].Rows[this.intRowNO][0];

                //納品日1
                this.Fields["Delivery_1"].Value = ds.Tables["FpScheduleData"].Rows[this.intRowNO][4];

                //納品日2
                this.Fields["Delivery_2"].Value = ds.Tables["FpScheduleData"].Rows[this.intRowNO][5];

                //納品日3
                this.Fields["Delivery_3"].Value = ds.Tables["FpScheduleData"].Rows[this.intRowNO][6];

                //納品日4
                this.Fields["Delivery_4"].Value = ds.Tables["FpScheduleData"].Rows[this.intRowNO][7];

                //納品日5
                this.Fields["Delivery_5"].Value = ds.Tables["FpScheduleData"].Rows[this.intRowNO][8];

                //納品日6
                this.Fields["Delivery_6"].Value = ds.Tables["FpScheduleData"].Rows[this.intRowNO][9];

                //納品日7
                this.Fields["Delivery_7"].Value = ds.Tables["FpScheduleData"].Rows[this.intRowNO][10];

                // Advanced only after every field is copied, so each call maps exactly one row.
                // After row 0 the next call reads row 1, and after the last row the next call sets
                // EOF.
                intRowNO++;
            }
        }

        //*********************************************************************
        //名称                ：PageStartページ開始イベント
        //機能説明            ：PAGEヘッダーの端に印刷年月日の情報割当
        //注意事項            ：なし
        //*********************************************************************
        private void rptOrderSchedule_PageStart(object sender, System.EventArgs eArgs)
        {
            // Set at each page start from the current clock, so each page shows when it was
            // generated. The format follows the current culture's short date and long time.
            this.lblDateTime.Text = System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString();
        }

        //*********************************************************************
        //名称                ：ReportStartレポート開始イベント
        //機能説明            ：レポートの初期化
        //注意事項            ：用紙規格
        //*********************************************************************
        private void rptOrderSchedule_ReportStart(object sender, System.EventArgs eArgs)
        {
            //ページ左余白５
            this.PageSettings.Margins.Left = (float)(0.5);

            //ページ右余白５
            this.PageSettings.Margins.Right = (float)(0.5);

            //ページ上余白５
            this.PageSettings.Margins.Top = (float)(0.5);

            //ページ下余白５
            this.PageSettings.Margins.Bottom = (float)(0.5);
        }
        #endregion

        #region ActiveReports Designer 生成コード (変更しないでください)
        /// <summary>
        /// レポート デザイナで必要とされるメソッドです。コード エディタはこの 
        /// メソッドの内容を変更しないでください。
        /// </summary>
        public void InitializeReport()
		{
			// The layout resource with this name must be embedded in the assembly, and every
			// lookup below depends on the sections and control order it defines.
			this.LoadLayout(this.GetType(), "frmOrderSchedule.rptOrderSchedule.rpx");

			// Sections are fetched by name and cast, so these names must match those in the .rpx.
			this.PageHeader = ((DataDynamics.ActiveReports.PageHeader)(this.Sections["PageHeader"]));
			this.Detail = ((DataDynamics.ActiveReports.Detail)(this.Sections["Detail"]));
			this.PageFooter = ((DataDynamics.ActiveReports.PageFooter)(this.Sections["PageFooter"]));
			// Header controls are taken by position, so the control order in the .rpx decides
			// which object each field gets. Moving controls in the designer changes what
			// lblDateTime points to, and PageStart writes to lblDateTime.
			this.Label1 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[0]));
			this.lblDateTime = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[1]));
			this.TextBox1 = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[2]));
			this.TextBox2 = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[3]));
			this.Line1 = ((DataDynamics.ActiveReports.Line)(this.PageHeader.Controls[4]));
			this.Label2 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[5]));
			this.Label3 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[6]));
			this.Label4 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[7]));
			this.Label5 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[8]));
			this.Label6 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[9]));
			this.Label7 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[10]));
			this.Label8 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[11]));
			this.Label9 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[12]));
			this.Label10 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[13]));
			this.Label11 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[14]));
			this.Label12 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[15]));
			this.Label13 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[16]));
			this.Line2 = ((DataDynamics.ActiveReports.Line)(this.PageHeader.Controls[17]));
			this.Line4 = ((DataDynamics.ActiveReports.Line)(this.PageHeader.Controls[18]));
			// Detail controls 0 to 11 must be text boxes and 12 a line, or these casts fail.
			this.TextBox3 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[0]));
			this.TextBox4 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[1]));
			this.TextBox5 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[2]));
			this.TextBox6 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[3]));
			this.TextBox7 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[4]));
			this.TextBox8 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[5]));
			this.TextBox9 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[6]));
			this.TextBox10 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[7]));
			this.TextBox11 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[8]));
			this.TextBox12 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[9]));
			this.TextBox13 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[10]));
			this.TextBox14 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[11]));
			this.Line3 = ((DataDynamics.ActiveReports.Line)(this.Detail.Controls[12]));
			// Handlers are attached after the controls are bound, so PageStart finds lblDateTime
			// already set.
			this.DataInitialize += new System.EventHandler(this.rptOrderSchedule_DataInitialize);
			this.FetchData += new DataDynamics.ActiveReports.ActiveReport.FetchEventHandler(this.rptOrderSchedule_FetchData);
			this.PageStart += new System.EventHandler(this.rptOrderSchedule_PageStart);
			this.ReportStart += new System.EventHandler(this.rptOrderSchedule_ReportStart);
		}

		#endregion
	}
}
