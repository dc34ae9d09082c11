/*
 * Event handlers for a form that edits a vendor's order and delivery schedule in a spread grid and
 * registers it through SQL Server stored procedures. Loading the form fills the vendor combo and
 * caches the login-type table in the shared DataSet ds. Picking a vendor reads its EOS settings,
 * enables or disables the time controls and reloads ScheduleTable. Each filter combo (region,
 * price list, delivery destination, department) then reruns the same sequence of calls to requery
 * and repaint the grid. Registration first deletes empty bins, then runs log SQL and the delete
 * and register procedures over connections configured in setting.ini.
 */
using System;
using System.Windows.Forms;
using TRIAL.WELLATRA.ClassLibrary;
using System.Data;
using System.Data.SqlClient;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace TRIAL.WELLATRA.OrderPurchase
{
	/// <summary>
	/// クラス名：OrderSchedule
	/// 概　　要：登録と更新の機能を持ちます、ベンダーが各倉庫の納品スケジュールが設定できます。
	/// </summary>
	public partial class frmOrderSchedule : System.Windows.Forms.Form
	{
		/// <summary>
		/// エントリポイント
		/// </summary>
		[STAThread]
		static void Main(string[] arg)
		{
			// The form needs at least one command-line argument, since arg[0] is passed straight
			// to its constructor.
			Application.Run(new frmOrderSchedule(arg[0]));
		}
		

		#region "スケジュール画面"

		/// <summary>
		/// 画面閉じるボタンの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Close raises the form's Closing event, so where frmOrderSchedule_Closing is attached
			// the user can still cancel from there.
			this.Close();
		}

		/// <summary>
		/// 画面初期化
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmOrderSchedule_Load(object sender, System.EventArgs e)
		{
			try
			{
				// A single empty menu is shared by all five text boxes and takes the place of each
				// box's default context menu.
				ContextMenu menuCopyPaste = new ContextMenu();
				txtPurchaserCD.ContextMenu = menuCopyPaste;
				txtRegionCD.ContextMenu = menuCopyPaste;
				txtPriceList.ContextMenu = menuCopyPaste;
				txtNouHinCD.ContextMenu = menuCopyPaste;
				txtDepCD.ContextMenu = menuCopyPaste;
				// Role "2" disables the register, delete and stop buttons and btnYoya, so that
				// role can only view and print.
				if (strUserRole == "2")
				{
					btnRegist.Enabled = false;
					btnDelete.Enabled = false;
					btnStop.Enabled = false;
					btnYoya.Enabled = false;
				}
				lblUserName.Text = PubSection.Instance.UserName;
				//初期フォカス
				txtPurchaserCD.Focus();
				//ベンダー
				string strSql = getstrSql(1);
				string strLoginTypeSql = getstrSql(2);
				// The CASE maps V_EOS区分 = 0 to 9 and every other value to 1. Vendors with a
				// nonzero EOS value therefore sort first. For example, a vendor with EOS 2 and
				// code 500 comes before one with EOS 0 and code 100.
				strSql = strSql + "ORDER BY case  when [V_EOS区分]=0 then 9 else 1 end, MST_VENDOR.V_ベンダーCD,MST_VENDOR.V_ベンダー名カナ";
				setExtComboBoxData(cboPurchaserCD, getDataTable(strSql, "OrderSchedulePurchaser"));
				getDataTable(strLoginTypeSql, "OrderScheduleLoginType");
				//スプレーッドの行を初期化
				fpnouhinnList.Sheets[0].RowCount = 0;
				fpspreadformat();
				// Both time combos stay disabled until a vendor whose schedule flag is "1" is
				// selected.
				cboTimes.Enabled = false;
				cboNumberOfTimes.Enabled = false;
				WriteLog(false, "スケジュール画面開く", "");
			}
			catch (Exception ex)
			{
				// In this file WriteLog gets true as its first argument only in catch blocks and
				// false everywhere else.
				WriteLog(true, "スケジュール画面開くとき、エラー発生", ex.Message);
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region "イベント一式"

		/// <summary>
		/// 印刷ボタンの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				WriteLog(false, "印刷開始", "");
				// The report form is created before validation, so it is created even when nothing
				// is printed.
				frmOrderScheduleRPT frmReport = new frmOrderScheduleRPT();
				if (txtPurchaserCD.Text == string.Empty)
				{
					MessageBox.Show("データがないです", strLabel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					cboPurchaserCD.Focus();
				}
				else if (ds.Tables["OrdSchedsPurchChanInit"].Rows.Count == 0)
					MessageBox.Show("データがないです", "発注スケジュール", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				else
				{
					// ds and the current vendor code, name and EOS class are stored on the
					// Singleton before ShowDialog, because the report is opened right after this.
					Singleton.Instance.ds = ds;
					Singleton.Instance.strPurchaserCD = cboPurchaserCD.Text.ToString().Trim();
					Singleton.Instance.strPurchaserName = txtPurchaserNM.Text.ToString().Trim();
					Singleton.Instance.strEOSClassification = txtEOSClassification.Text.ToString().Trim();
					frmReport.ShowDialog(this);
					// The grid is enabled again after the modal report dialog returns.
					fpnouhinnList.Enabled = true;
					WriteLog(false, "印刷完了", "");
				}
			}
			catch (Exception ex)
			{
				WriteLog(true, "印刷開始", ex.Message);
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 中止スケジュール
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			// The start and end log lines are written even when the code is empty or the user
			// answers No.
			WriteLog(false, "中止開始", "");
			if (txtPurchaserCD.Text == string.Empty)
			{
				MessageBox.Show(strPurchaserCD, strLabel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtPurchaserCD.Focus();
			}
			else
			{
				// The default button is No (Button2). frmOrderScheduleIni runs only when the
				// answer is Yes.
				if (MessageBox.Show("中止します、よろしいですか？", "発注スケジュール", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					frmOrderScheduleIni();
				}
			}
			WriteLog(false, "中止完了", "");
		}

		/// <summary>
		/// 画面閉じる前に、尋ねます。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmOrderSchedule_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Choosing Cancel keeps the form open; the log is written only if the close goes ahead.
			if (MessageBox.Show(strCancel, strLabel, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
				== DialogResult.Cancel)
			{
				e.Cancel = true;
			}
			else
				WriteLog(false, "スケジュール画面閉じる", "");
		}

		/// <summary>
		/// 発注者コンボボックスのイベント（スキームのキーを押し、訂正できません）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboPurchaserCD_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Every key press is swallowed, so the vendor code can change only by picking from the
			// list.
			e.Handled = true;
		}

		/// <summary>
		/// 発注者コンボボックスの値が変わる時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboPurchaserCD_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// An empty code skips all processing, including fpspreadformat.
			if(cboPurchaserCD.Text.ToString().Trim()!="")
			{
				try
				{
					DataTable dt;
					string strVendorCD="";
					string strSql = getstrSql(1);
					//名前
					txtPurchaserNM.Text = cboPurchaserCD.SelectedValue.ToString();
					//コード
					txtPurchaserCD.Text = cboPurchaserCD.Text;
					//名前
					strVendorCD = txtPurchaserNM.Text.ToString().Trim();
					//ログ
					setLoginTypeData(ds.Tables["OrderScheduleLoginType"]);
					// strVendorCD holds the combo's value member, as copied into txtPurchaserNM,
					// so the query filters on vendor name. Single quotes are doubled, so O'Neil is
					// sent as O''Neil.
					if (strVendorCD != "")
					{
						strSql = strSql + " and MST_VENDOR.[V_ベンダー名]='";
						strSql = strSql + strVendorCD.Replace("'", "''");
						strSql = strSql + "' ORDER BY case  when [V_EOS区分]=0 then 9 else 1 end, MST_VENDOR.V_ベンダー名カナ, MST_VENDOR.V_ベンダーCD";
						dt = getDataTable(strSql, "GetEOSClass");
						// Columns 2 to 5 of the first row are read. If no vendor matches, Rows[0]
						// throws and the catch below shows the message.
						txtEOSClassification.Text = dt.Rows[0][2].ToString();//EOS分類
						txtEOSFAX.Text = dt.Rows[0][3].ToString();//FAX
						labTimesCorrespond.Text = dt.Rows[0][4].ToString();//納品スケジュール対応
						labAppointmentCorrespond.Text = dt.Rows[0][5].ToString();//指定日対応

						//visible
						if (txtEOSClassification.Text != "") txtEOSClassification.Visible = true;
						//チェック
						if (labTimesCorrespond.Text.ToString() == "1")
						{
							// Flag "1" enables both time combos. Otherwise the count combo is
							// disabled and reset to "1", while cboTimes keeps its state until the
							// FAX check below.
							chkTimesCorrespond.Checked = true;
							cboNumberOfTimes.Enabled = true;
							cboTimes.Enabled = true;
						}
						else
						{
							cboNumberOfTimes.Enabled = false;
							cboNumberOfTimes.Text = "1";
							chkTimesCorrespond.Checked = false;
						}
						// The FAX check runs after the flag check and overrides it for cboTimes. A
						// non-FAX vendor gets cboTimes and txtGetLetterTime enabled, but txtTime
						// is left as it was.
						if (txtEOSClassification.Text.ToString().Trim() == "FAX")
						{
							cboTimes.Enabled = false;
							txtTime.Enabled = false;
							txtGetLetterTime.Enabled = false;
						}
						else
						{
							cboTimes.Enabled = true;
							txtGetLetterTime.Enabled = true;
						}
						//1に指定日対応できる
						if (labAppointmentCorrespond.Text.ToString() == "1") chkAppointmentCorrespond.Checked = true;
						else chkAppointmentCorrespond.Checked = false;
						// funPurchaserCDChanges runs first, then ScheduleTable is reloaded.
						// Setting SelectedIndex to 0 can raise lstLoginType_SelectedValueChanged,
						// which requeries for the first login type.
						funPurchaserCDChanges();
						ScheduleTable = getDataTable(getstrSql(15), "OldSchedule");
						lstLoginType.Enabled = true;
						lstLoginType.SelectedIndex = 0;
					}
					else
					{
						// Clears the vendor fields when the selected value is blank.
						cboPurchaserCD.Text = "";
						txtEOSClassification.Text = "";
						chkTimesCorrespond.Checked = false;
						chkAppointmentCorrespond.Checked = false;
					}
					// This runs in both branches, so the grid is reformatted whether or not a
					// vendor was found.
					fpspreadformat();
				}
				catch (Exception ex)
				{
					// This error is shown without a WriteLog entry, unlike the other catch blocks.
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// 発注区分ListBox選択値が変わるとき
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstLoginType_SelectedValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				string strLoginTypeCD = "";
				int intIndex = 0;
				strLoginTypeCD = lstLoginType.SelectedValue.ToString();//ログタイプCD
				// The login-type code from the list is mapped to an index, and that index selects
				// the mode.
				intIndex = setLoginTypeIndex(strLoginTypeCD);
				setLoginType(intIndex);	//モードをセットする
				funOrderSelect();
				fpspreadformat();
			}
			catch
			{
				// Any failure, such as SelectedValue being null while the list is still binding,
				// silently resets intLoginTypeIndex to 0.
				intLoginTypeIndex = 0;
			}
		}

		/// <summary>
		/// 地域
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboRegionCD_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				//名前
				txtRegionNM.Text = cboRegionCD.SelectedValue.ToString();
				//コード
				txtRegionCD.Text = cboRegionCD.Text;
				//内容が変わる
				int intIndex = getTypeIndex(intLoginTypeIndex);
				// Region, price list, delivery destination and department all run the same order
				// of calls: getTypeIndex, funSelectedLoginIndex, funOrderSelect, fpspreadformat
				// and then funMatchColorChange.
				funSelectedLoginIndex(intIndex);
				funOrderSelect();
				fpspreadformat();
				funMatchColorChange();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 売価リスト
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboPriceList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				string strCD = "";
				string strSql = getstrSql(4);
				// The filter prefix is added before the blank check, but the query runs only in
				// the non-blank branch.
				strSql = strSql + " and VEOS_LEVELS_CAT.[V_売価リスト名]='";
				//名前
				txtPriceListNM.Text = cboPriceList.SelectedValue.ToString();
				//code
				txtPriceList.Text = cboPriceList.Text;
				strCD = txtPriceListNM.Text.ToString().Trim();
				if (strCD != "")
				{
					strSql = strSql + strCD.Replace("'", "''");
					strSql = strSql + "'";
					// The catalogue is column 2 of the first matching row. No match throws and is
					// reported by the catch.
					txtCatalogue.Text = getDataTable(strSql, "GetCatalogue").Rows[0][2].ToString();
				}
				else
				{
					// A blank price-list value clears the code, the text and the catalogue, and
					// the grid is still requeried below.
					cboPriceList.Text = "";
					txtPriceList.Text = "";
					txtCatalogue.Text = "";
				}
				//データの変更
				int intIndex = getTypeIndex(intLoginTypeIndex);
				funSelectedLoginIndex(intIndex);
				funOrderSelect();
				fpspreadformat();
				funMatchColorChange();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 納入先
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboDeliveryDestinationCD_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				//名前
				txtDeliveryDestinationNM.Text = cboDeliveryDestinationCD.SelectedValue.ToString();
				//コード
				txtNouHinCD.Text = cboDeliveryDestinationCD.Text;
				//データの変更
				int intIndex = getTypeIndex(intLoginTypeIndex);
				funSelectedLoginIndex(intIndex);
				funOrderSelect();
				fpspreadformat();
				funMatchColorChange();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 部門
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboDepCD_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				string strCD = "";
				string strSql = getstrSql(6);
				//コード
				txtDepCD.Text = cboDepCD.Text;
				strCD = txtDepCD.Text.ToString().Trim();
				if (strCD != "")
				{
					// This filters on V_商品階層_2 equal to the department code, with quotes doubled.
					strSql = strSql + " and VEOS_LEVELS_PROD.[V_商品階層_2]='";
					strSql = strSql + strCD.Replace("'", "''");
					strSql = strSql + "' ORDER BY [V_商品階層_2],[V_商品階層_1]";
					txtGroupCD.Text = getDataTable(strSql, "GetGroupCD").Rows[0][3].ToString();
					// The same query runs a second time, this time for column 1. The name is built
					// as column 1, then "/", then the combo value, so "A" and "B" give "A/B".
					txtDepNM.Text = getDataTable(strSql, "GetGroupCD").Rows[0][1].ToString() + "/";
					txtDepNM.Text += cboDepCD.SelectedValue.ToString();
				}
				else
				{
					cboDepCD.Text = "";
					txtDepCD.Text = "";
					txtGroupCD.Text = "";
				}
				//データの変更
				int intIndex = getTypeIndex(intLoginTypeIndex);
				funSelectedLoginIndex(intIndex);
				funOrderSelect();
				fpspreadformat();
				funMatchColorChange();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 時間数の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboNumberOfTimes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				SqlParameter[] arrSqlParameter;
				clsSetStoredParameter ps = new clsSetStoredParameter();
				//時間数データベース登録
				arrSqlParameter = ps.setSqlParameter(Convert.ToInt32(cboNumberOfTimes.Text.ToString().Trim()), "@NumberOfTimes");
				this.getRunStoredTable("sp_OrderSchedulesUpdateNumberOfTimes", arrSqlParameter, "OrdSchedsNumberOfTimes");
				funOrderSelect();
				fpspreadformat();
				//納品スケジュール時間登録
				arrSqlParameter = ps.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()),
								cboNumberOfTimes.Text.ToString().Trim(), "@PurchaserCD", "@ScheduleTimes");
				// The second procedure gets the vendor code as an int and the count as a string.
				// It then sets the schedule times, which funSetTime uses.
				this.getRunStoredTable("sp_SetOrderSchedulesTimes", arrSqlParameter, "OrdSchedsNumberOfTimes");
				funSetTime();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 時間数が終わって離し時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboNumberOfTimes_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Empty text falls back to "1" before parsing. A selection followed by leaving the
				// combo runs the same pair of procedures again with the same values.
				if (cboNumberOfTimes.Text == string.Empty) cboNumberOfTimes.Text = "1";
				SqlParameter[] arrSqlParameter;
				clsSetStoredParameter ps = new clsSetStoredParameter();
				//時間数データベース登録
				arrSqlParameter = ps.setSqlParameter(Convert.ToInt32(cboNumberOfTimes.Text.ToString().Trim()), "@NumberOfTimes");
				this.getRunStoredTable("sp_OrderSchedulesUpdateNumberOfTimes", arrSqlParameter, "OrdSchedsNumberOfTimes");
				funOrderSelect();
				fpspreadformat();
				//納品スケジュール時間登録
				arrSqlParameter = ps.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()),
								cboNumberOfTimes.Text.ToString().Trim(), "@PurchaserCD", "@ScheduleTimes");
				this.getRunStoredTable("sp_SetOrderSchedulesTimes", arrSqlParameter, "OrdSchedsNumberOfTimes");
				funSetTime();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// On any error the count is put back to "1" on screen, but no procedure is rerun.
				cboNumberOfTimes.Text = "1";
			}
		}

		/// <summary>
		/// 納品スケジュールの時間
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboTimes_Validated(object sender, System.EventArgs e)
		{
			// Copies the value member, not the displayed text, into txtTime before funSetTime is
			// called.
			txtTime.Text = cboTimes.SelectedValue.ToString();
			funSetTime();
		}

		/// <summary>
		/// 地域コンボボックスのイベント（スキームを手動で入ります）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboRegionCD_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// && binds tighter than ||, so only the digits 0 to 9, Backspace (char 8) and Enter
			// (char 13) get through. For example, 'a' is blocked.
			if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == Convert.ToChar(Keys.Back) || e.KeyChar == Convert.ToChar(Keys.Enter))
				e.Handled = false;
			else
				e.Handled = true;
		}

		/// <summary>
		/// 売場コンボボックスのイベント（スキームを手動で入ります）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cboPriceList_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == Convert.ToChar(Keys.Back) || e.KeyChar == Convert.ToChar(Keys.Enter))
				e.Handled = false;
			else
				e.Handled = true;
		}

		/// <summary>
		/// 登録を更新の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRegist_Click(object sender, System.EventArgs e)
		{
			try
			{
				SqlParameter[] arrSqlParameter;
				// The register procedure takes no parameters, so an empty array is passed.
				SqlParameter[] arrNoParameter = new SqlParameter[0] ;
				clsSetStoredParameter ps = new clsSetStoredParameter();
				if (cboPurchaserCD.Text.ToString().Trim() == "")
				{
					MessageBox.Show(strPurchaserCD, strLabel, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					txtPurchaserCD.Focus();
					return;
				}
				//データを全部ごデータベースの中に入ります
				funsetFpScheduleData();
				fpspreadformat();
				if (MessageBox.Show(strLoginMessage, "発注スケジュール", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					WriteLog(false, "登録開始", "");
					//空のデータを削除する
					ScheduleIsNullDelete();
					string strLogPurchaserCD = cboPurchaserCD.Text.ToString().Trim();
					string strLogPurchaserNM = txtPurchaserNM.Text.ToString().Trim();
					string strLog = "発注スケジュール " + " ベンダーCD:" + strLogPurchaserCD + "  ベンダー名：" + strLogPurchaserNM + "  登録されました";
					//登録対象になって
					GetScheduleLogCondition(strLogPurchaserCD);
					// setting.ini is looked up in the current working directory, which is not
					// necessarily the executable's folder.
					INIFile inifile = new INIFile(Environment.CurrentDirectory, "setting.ini");
					DBAccess dby_Order = new DBAccess(inifile, "dbOrder_TM");
					dby_Order.Open();
					try
					{
						// The order is: delete log, update log, delete this vendor's past
						// schedule, register the new schedule, insert log. The finally block
						// closes the connection even when a step throws.
						if (strDeleteLog != "")
							dby_Order.ExecuteSQL(strDeleteLog, TranType.TRANSACTION);
						if (strUpdateLog != "")
							dby_Order.ExecuteSQL(strUpdateLog, TranType.TRANSACTION);
						//アルゴリズム                1.過去の発注スケジュールを削除する
						arrSqlParameter = ps.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()), "@PurchaserCD");
						dby_Order.ExecuteStoredProcedure("sp_OrderSchedulesRegisterDel", arrSqlParameter, TranType.TRANSACTION);
						dby_Order.ExecuteStoredProcedure("sp_OrderSchedulesRegisterReg", arrNoParameter, TranType.TRANSACTION);
						if (strInsertLog != "")
							dby_Order.ExecuteSQL(strInsertLog, TranType.TRANSACTION);
					}
					finally
					{
						dby_Order.Close();
					}
					// These log lines are written only after every step has succeeded.
					WriteLog(false, strLog, "");
					WriteLog(false, "登録完了", "");
					MessageBox.Show(strLoginedMess, "発注スケジュールを登録しました", MessageBoxButtons.OK, MessageBoxIcon.Information);
					frmOrderScheduleIni();
				}
			}
			catch (Exception ex)
			{
				WriteLog(true, "登録の間、エラー発生", ex.Message);
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				// After a failure, focus returns to row 0, column 2 of fpsShow.
				fpsShow.ActiveSheet.SetActiveCell(0, 2);
			}
		}

		//登録の前、空のデータを削除する
		private void ScheduleIsNullDelete()
		{
			// First pass, from the highest bin down. With a count of "3": if bin 3 has no day
			// filled, its database rows are deleted and bin 2 is checked next. The pass stops at
			// the first bin that has data, or after bin 1.
			int nBin = 0;
			bool bEmpty = true;
			// A count of "0" still runs the do-while once, for bin 0.
			nBin = Convert.ToInt32(cboNumberOfTimes.Text);
			do
			{
				bEmpty=DeleteNotNeedBin(nBin);
				nBin--;
			} while (nBin >= 1 && bEmpty != false);
			
			nBin = 0;
			bEmpty = true;
			// Second pass: for each row with bin "1", counts every row sharing the same level,
			// level name and target, that is the same key. If none of those rows has a day filled and
			// the count reaches the current number of times, that key's schedule is deleted.
			for (int i = 0; i < fpsShow.ActiveSheet.RowCount; i++)
			{
				if (fpsShow.ActiveSheet.Cells[i, 3].Text.ToString().Trim() == "1")
				{
					string strLevel = fpsShow.ActiveSheet.Cells[i, 0].Text.ToString().Trim();
					string strLevelNM = fpsShow.ActiveSheet.Cells[i, 1].Text.ToString().Trim();
					string strTarget = fpsShow.ActiveSheet.Cells[i, 2].Text.ToString().Trim();
					nBin = 0;
					for (int j = 0; j < fpsShow.ActiveSheet.RowCount; j++)
					{
						if (fpsShow.ActiveSheet.Cells[j, 0].Text.ToString().Trim() == strLevel &&
							fpsShow.ActiveSheet.Cells[j, 1].Text.ToString().Trim() == strLevelNM &&
							fpsShow.ActiveSheet.Cells[j, 2].Text.ToString().Trim() == strTarget)
						{
							nBin++;
							// Columns 4 to 10 are the schedule cells. If any of them is non-blank,
							// the key counts as used.
							if (fpsShow.ActiveSheet.Cells[j, 4].Text.ToString().Trim() != "" ||
								fpsShow.ActiveSheet.Cells[j, 5].Text.ToString().Trim() != "" ||
								fpsShow.ActiveSheet.Cells[j, 6].Text.ToString().Trim() != "" ||
								fpsShow.ActiveSheet.Cells[j, 7].Text.ToString().Trim() != "" ||
								fpsShow.ActiveSheet.Cells[j, 8].Text.ToString().Trim() != "" ||
								fpsShow.ActiveSheet.Cells[j, 9].Text.ToString().Trim() != "" ||
								fpsShow.ActiveSheet.Cells[j, 10].Text.ToString().Trim() != "")
							{
								bEmpty = false;
							}
							// A single filled row keeps the whole key. The counters are reset and
							// the search moves on to the next bin-1 row.
							if (bEmpty == false)
							{
								nBin = 0;
								bEmpty = true;
								break;
							}
							// Rows are counted in sheet order, so the delete fires when the nth
							// matching row is reached, n being the current count.
							if (bEmpty == true && nBin == Convert.ToInt32(cboNumberOfTimes.Text))
							{
								//削除
								fpsShow.ActiveSheet.SetActiveCell(j, 2);
								getInfo();
								SqlParameter[] arrSqlParameter;
								clsSetStoredParameter ps = new clsSetStoredParameter();
								// Each m_ code is converted to an int. Non-numeric text throws
								// here, and the exception reaches btnRegist_Click's catch.
								arrSqlParameter = ps.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim())
															, Convert.ToInt32(m_strRegionCD), Convert.ToInt32(m_strCatalogue)
															, Convert.ToInt32(m_strPriceList), Convert.ToInt32(m_strGroupCD)
															, Convert.ToInt32(m_strDepCD), Convert.ToInt32(m_strDeliveryDestinationCD)
															, m_level, "@PurchaserCD", "@RegionCD", "@Catalogue"
															, "@PriceList", "@GroupCD", "@DepartmentCD"
															, "@DeliveryDestinationCD", "@Level");
								// Each deleted key opens and closes its own connection.
								INIFile inifile = new INIFile(Environment.CurrentDirectory, "setting.ini");
								DBAccess dby_Order = new DBAccess(inifile, "dbOrder_TM");
								dby_Order.Open();
								try
								{
									dby_Order.ExecuteStoredProcedure("sp_OrderSchedulesDelete", arrSqlParameter, TranType.TRANSACTION);
								}
								finally
								{
									dby_Order.Close();
								}
								nBin = 0;
								bEmpty = true;
								break;
							}
						}
					}
				}
			}
		}
		//画面のBinが表示されていない場合、データベースの中にBIN部分の空のデータを削除します。
		private bool DeleteNotNeedBin(int nBin)
		{
			// Returns true when no row for this bin has a column from 4 to 10 filled. That
			// includes the case where no row has this bin at all.
			bool bEmpty = true;
			for (int i = 0; i < fpsShow.ActiveSheet.RowCount; i++)
			{
				if (fpsShow.ActiveSheet.Cells[i, 3].Text.ToString().Trim() == nBin.ToString())
				{
					//納品予定日
					if (fpsShow.ActiveSheet.Cells[i, 4].Text.ToString().Trim() != "" ||
						fpsShow.ActiveSheet.Cells[i, 5].Text.ToString().Trim() != "" ||
						fpsShow.ActiveSheet.Cells[i, 6].Text.ToString().Trim() != "" ||
						fpsShow.ActiveSheet.Cells[i, 7].Text.ToString().Trim() != "" ||
						fpsShow.ActiveSheet.Cells[i, 8].Text.ToString().Trim() != "" ||
						fpsShow.ActiveSheet.Cells[i, 9].Text.ToString().Trim() != "" ||
						fpsShow.ActiveSheet.Cells[i, 10].Text.ToString().Trim() != "")
					{
						bEmpty = false;
						break;
					}
				}
			}
			if (bEmpty)
			{
				INIFile inifile = new INIFile(Environment.CurrentDirectory, "setting.ini");
				string strDelete = string.Empty;
				strDelete = getstrSql(27);
				// @TimesID is replaced as text with the bin number. Because nBin is an int, only
				// digits and a minus sign can be inserted.
				strDelete = strDelete.Replace("@TimesID", nBin.ToString());
				DBAccess dby_Order = new DBAccess(inifile, "dbOrder_TM");
				dby_Order.Open();
				try
				{
					dby_Order.ExecuteSQL(strDelete, TranType.TRANSACTION);
				}
				finally
				{
					dby_Order.Close();
				}
			}
			// The return value controls whether the caller's loop continues to the next lower bin.
			return bEmpty;
		}
		#endregion
	}
}
