/*
 * Loads, edits and saves the weekly delivery schedule for one purchaser and weekday, and deletes
 * whole schedule entries, on an order-schedule form. A weekday radio click runs funOrderSelect,
 * which fetches rows through sp_getOrderSchedulesData into the fpnouhinnList grid. When focus
 * leaves that grid, fpnouhinnList_Leave writes the cells back with one sp_SetOrderSchedulesData
 * call per cell. Load and save build the same region, catalogue, price list, group, department and
 * delivery-destination filters, either from the m_str* fields that getInfo fills from the selected
 * fpsShow row or from the condition controls, with "-1" sent for a blank control. The other
 * handlers allow only digits in the code boxes, check typed codes against lookup tables in ds, and
 * log the delete run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

using TRIAL.WELLATRA.ClassLibrary;

namespace TRIAL.WELLATRA.OrderPurchase
{
	/// <summary>
	///	Summary description for frmOrderSchedule.
	/// </summary>
	public partial class frmOrderSchedule : System.Windows.Forms.Form
	{
		#region 更新スケジュール
		/// <summary>
		/// 更新スケジュール取得
		/// </summary>
		/// <returns>DataTable</returns>
		private DataTable getOrderScheduleTable(int intSchedulelevel, int intWeeksDay)
		{
			// Catalogue and price list start at "-1" but the other filters start empty. For
			// m_strOrderType "1" with m_strRegionCD "12", the call sends level "1", region "12",
			// "-1" for catalogue and price list, and "" for group, department and destination.
			string strRegion = string.Empty;
			string strCatalogue = "-1";
			string strPriceList = "-1";
			string strGroupCD = string.Empty;
			string strDepCD = string.Empty;
			string strDeliveryDestination = string.Empty;
			string strPurchaserCD = string.Empty;
			SqlParameter[] param;

			clsSetStoredParameter storedParameter = new clsSetStoredParameter();

			strPurchaserCD = cboPurchaserCD.Text.ToString().Trim();
			
			// When intLoginTypeIndex is -1, the filters come from the m_str* fields, which getInfo
			// fills from the selected fpsShow row. Any other value reads them from the condition
			// controls.
			if (intLoginTypeIndex == -1)
			{	// デフォルト部／チーム／グループ
				
				// Each known case replaces the level argument with the order type's own code and
				// copies only the filters that type uses. An unknown type keeps the caller's level
				// and sends "-1" for every filter.
				switch(m_strOrderType)
				{
					case "0":		// 指定なし
						intSchedulelevel = 0;
						break;
					case "1":		// エリア
						intSchedulelevel = 1;
						strRegion = m_strRegionCD;
						break;
					case "4":		// 標準部
						intSchedulelevel = 4;
						strGroupCD = m_strGroupCD;
						strDepCD = m_strDepCD;
						break;
					case "5":		// 特別部
						intSchedulelevel = 5;
						strGroupCD = m_strGroupCD;
						strDepCD = m_strDepCD;
						strRegion = m_strRegionCD;
						break;
					case "8":		// 店舗
						intSchedulelevel = 8;
						strDeliveryDestination = m_strDeliveryDestinationCD;
						break;
					case "9":		// 標準部（店舗）
						intSchedulelevel = 9;
						strDeliveryDestination = m_strDeliveryDestinationCD;
						strGroupCD = m_strGroupCD;
						strDepCD = m_strDepCD;
						break;
					default:
						strRegion = "-1";
						strCatalogue = "-1";
						strPriceList = "-1";
						strGroupCD = "-1";
						strDepCD = "-1";
						strDeliveryDestination = "-1";
						break;
				}
			}
			else
			{	// 条件指定
				
				// Each blank control is sent as "-1" and any other control sends its trimmed text.
				// In this branch the level stays as the caller passed it.
				if (cboRegionCD.Text.ToString().Trim() == "")
				{
					strRegion =  "-1";
				}
				else
					strRegion = cboRegionCD.Text.ToString().Trim();

				if (txtCatalogue.Text.ToString().Trim() == "")
				{
					strCatalogue = "-1";
				}
				else
					strCatalogue = txtCatalogue.Text.ToString().Trim();
				
				if (cboPriceList.Text.ToString().Trim() == "")
				{
					strPriceList = "-1";
				}
				else
					strPriceList = cboPriceList.Text.ToString().Trim();
				
				if (txtGroupCD.Text.ToString().Trim() == "")
				{
					strGroupCD = "-1";
				}
				else
					strGroupCD = txtGroupCD.Text.ToString().Trim();
				
				if (cboDepCD.Text.ToString().Trim() == "")
				{
					strDepCD = "-1";
				}
				else
					strDepCD = cboDepCD.Text.ToString().Trim();

				if (cboDeliveryDestinationCD.Text.ToString().Trim() == "")
				{
					strDeliveryDestination = "-1";
				}
				else
					strDeliveryDestination = cboDeliveryDestinationCD.Text.ToString().Trim();

			}
			

			// Values are listed first and parameter names after, in the same order, so a new
			// filter must go into both lists at the same position.
			param = storedParameter.setSqlParameter(intSchedulelevel.ToString(),
			                                         strPurchaserCD,
			                                         intWeeksDay.ToString(),
			                                         strRegion,
			                                         strCatalogue,
			                                         strPriceList,
			                                         strGroupCD,
			                                         strDepCD,
			                                         strDeliveryDestination,
			                                         "@Schedulelevel",
			                                         "@PurchaserCD",
			                                         "@WeekDay",
			                                         "@RegionCD",
			                                         "@Cataloguel",
			                                         "@PriceList",
			                                         "@GroupCD",
			                                         "@DepCD",
			                                         "@DeliveryDestination"
			                                         );


			// funSetOrderSchedule reads the TimesID and Delivery_1 to Delivery_7 columns from the
			// returned table.
			return getRunStoredTable("sp_getOrderSchedulesData",param,"SetOrderSchedulesData");
		}
		
		/// <summary>
		/// データセット
		/// </summary>
		private void funSetOrderSchedule(int intSchedulelevel, int intWeeksDay)
		{ 
			// The level passed here only takes effect when getOrderScheduleTable reads the
			// condition controls or meets an unknown order type.
			DataTable dtOrderSclData = getOrderScheduleTable(intSchedulelevel, intWeeksDay);
			int rowCnt = dtOrderSclData.Rows.Count;
			// Sizing the sheet to the result before filling it drops rows left over from an
			// earlier weekday. An empty result leaves the grid with no rows, which also stops
			// fpnouhinnList_Leave from saving.
			fpnouhinnList.Sheets[0].RowCount = rowCnt;
		
			for(int i =0; i< rowCnt ; i++)
			{
				// Column 0 holds TimesID and columns 1–7 hold Delivery_1 to Delivery_7.
				// funUpdateSchedule reads the same columns back.
				fpnouhinnList.Sheets[0].Cells[i,0,i,0].Text = dtOrderSclData.Rows[i]["TimesID"].ToString();
				fpnouhinnList.Sheets[0].Cells[i,1,i,1].Text = dtOrderSclData.Rows[i]["Delivery_1"].ToString();
				fpnouhinnList.Sheets[0].Cells[i,2,i,2].Text = dtOrderSclData.Rows[i]["Delivery_2"].ToString();
				fpnouhinnList.Sheets[0].Cells[i,3,i,3].Text = dtOrderSclData.Rows[i]["Delivery_3"].ToString();
				fpnouhinnList.Sheets[0].Cells[i,4,i,4].Text = dtOrderSclData.Rows[i]["Delivery_4"].ToString();
				fpnouhinnList.Sheets[0].Cells[i,5,i,5].Text = dtOrderSclData.Rows[i]["Delivery_5"].ToString();
				fpnouhinnList.Sheets[0].Cells[i,6,i,6].Text = dtOrderSclData.Rows[i]["Delivery_6"].ToString();
				fpnouhinnList.Sheets[0].Cells[i,7,i,7].Text = dtOrderSclData.Rows[i]["Delivery_7"].ToString();
			}
		}
			
		/// <summary>
		/// スケジュールデータ更新
		/// </summary>    
		private void funUpdateSchedule(int intWeeksday, int intTypeIndex)
		{						
			// nRowCount is taken from the times combo box below, not from the grid's RowCount.
			// Convert.ToInt16 throws if that text is blank or not a number.
			int nRowCount; 
			int intSchedulelevel = 0;
			string strTimes = string.Empty;
			string strRegionCD = string.Empty;
			string strCatalogue = string.Empty;
			string strPriceList = string.Empty;
			string strGroupCD = string.Empty;
			string strDepCD = string.Empty;
			string strDeliveryDestination = string.Empty;
			string strDelivery = string.Empty;
			string strPurchaserCD = string.Empty;
			SqlParameter[] param;

			clsSetStoredParameter storedParameter = new clsSetStoredParameter();

			//回数
			nRowCount = Convert.ToInt16(cboNumberOfTimes.Text.ToString().Trim());
			
			//仕入先
			strPurchaserCD = cboPurchaserCD.Text.ToString().Trim();

			// This is the same filter choice as getOrderScheduleTable. An unknown order type
			// leaves the level at its initial 0.
			if (intLoginTypeIndex == -1)
			{	// デフォルト部／チーム／グループ
				switch(m_strOrderType)
				{
					case "0":		// 指定なし
						intSchedulelevel = 0;
						break;
					case "1":		// エリア
						intSchedulelevel = 1;
						strRegionCD = m_strRegionCD;
						break;
					case "4":		// 標準部
						intSchedulelevel = 4;
						strGroupCD = m_strGroupCD;
						strDepCD = m_strDepCD;
						break;
					case "5":		// 特別部
						intSchedulelevel = 5;
						strGroupCD = m_strGroupCD;
						strDepCD = m_strDepCD;
						strRegionCD = m_strRegionCD;
						break;
					case "8":		// 店舗
						intSchedulelevel = 8;
						strDeliveryDestination = m_strDeliveryDestinationCD;
						break;
					case "9":		// 標準部（店舗）
						intSchedulelevel = 9;
						strDeliveryDestination = m_strDeliveryDestinationCD;
						strGroupCD = m_strGroupCD;
						strDepCD = m_strDepCD;
						break;
					default:
						strRegionCD = "-1";
						strCatalogue = "-1";
						strPriceList = "-1";
						strGroupCD = "-1";
						strDepCD = "-1";
						strDeliveryDestination = "-1";
						break;
				}
			}
			else
			{	// 条件指定
				// In the condition branch the level is intTypeIndex, which fpnouhinnList_Leave
				// takes from getTypeIndex(intLoginTypeIndex).
				intSchedulelevel = intTypeIndex;
				//分類階層1
				if (cboRegionCD.Text.ToString().Trim() == "")
				{
					strRegionCD = "-1";
				}
				else
					strRegionCD = cboRegionCD.Text.ToString().Trim();
				//カタログCD
				if (txtCatalogue.Text.ToString().Trim() == "")
				{
					strCatalogue = "-1";
				}
				else
					strCatalogue = txtCatalogue.Text.ToString().Trim();
				//売画リストCD
				if (cboPriceList.Text.ToString().Trim() == "")
				{
					strPriceList = "-1";
				}
				else
					strPriceList = cboPriceList.Text.ToString().Trim();
				//商品グループCD
				if (txtGroupCD.Text.ToString().Trim() == "")
				{
					strGroupCD = "-1";
				}
				else
					strGroupCD = txtGroupCD.Text.ToString().Trim();
				//部門CD
				if (cboDepCD.Text.ToString().Trim() == "")
				{
					strDepCD = "-1";
				}
				else
					strDepCD = cboDepCD.Text.ToString().Trim();

				//納品先CD
				if (cboDeliveryDestinationCD.Text.ToString().Trim() == "")
				{
					strDeliveryDestination = "-1";
				}
				else
					strDeliveryDestination = cboDeliveryDestinationCD.Text.ToString().Trim();

			}
			
			// One stored-procedure call is made per cell, covering rows 0 to nRowCount-1 and
			// columns 0 to 7, so 3 rows make 24 calls.
			for (int i=0; i<nRowCount; i++)
			{
				for (int j=0;j<8;j++)
				{
					// Every call for a row carries that row's column 0 text as @TimesID.
					strTimes = fpnouhinnList.Sheets[0].Cells[i,0,i,0].Text.ToString();
					// A cell reading "True" sends its column index as @Delivery, and any other
					// text sends "9" followed by the index. For column 3, a checked cell sends "3"
					// and an unchecked one sends "93".
					if (fpnouhinnList.Sheets[0].Cells[i,j,i,j].Text.ToString().Trim() =="True")
						strDelivery = j.ToString();
					else
						strDelivery ="9"+ j.ToString();
					// This call adds @Delivery and @TimesID to the nine load parameters, again
					// with values first and names after.
					param = storedParameter.setSqlParameter(intSchedulelevel.ToString(),
						strPurchaserCD,
						intWeeksday.ToString(),
						strRegionCD,
						strCatalogue,
						strPriceList,
						strGroupCD,
						strDepCD,
						strDeliveryDestination,
						strDelivery,
						strTimes,
						"@Schedulelevel",
						"@PurchaserCD",
						"@WeekDay",
						"@RegionCD",
						"@Cataloguel",
						"@PriceList",
						"@GroupCD",
						"@DepCD",
						"@DeliveryDestination",
						"@Delivery",
						"@TimesID"
						);
					
					// The returned table is discarded.
					getRunStoredTable("sp_SetOrderSchedulesData", param, "SetSchedulesData");
				}
			}
		}

		/// <summary>
		/// 選んたスケジュールはチェック
		/// </summary>
		private void funOrderSelect()
		{						
				// Later checks overwrite earlier ones, and 1 is kept when no weekday button is
				// checked.
				int intWeeksday = 1;
				if (rbtnOrderWeekday1.Checked == true) intWeeksday = 1;
				if (rbtnOrderWeekday2.Checked == true) intWeeksday = 2;
				if (rbtnOrderWeekday3.Checked == true) intWeeksday = 3;
				if (rbtnOrderWeekday4.Checked == true) intWeeksday = 4;
				if (rbtnOrderWeekday5.Checked == true) intWeeksday = 5;
				if (rbtnOrderWeekday6.Checked == true) intWeeksday = 6;
				if (rbtnOrderWeekday7.Checked == true) intWeeksday = 7;

				// The grid is loaded first, then sp_SetWorkNohinWeekday runs through
				// funSetWorkWeekday, then funsetFpScheduleData is called.
				funSetOrderSchedule(getTypeIndex(intLoginTypeIndex),intWeeksday);
				funSetWorkWeekday();
				funsetFpScheduleData();

			// 納品先名称LABEL 表示プロパティ設定
			fpsShow_Sheet1.Columns.Get(3).Width = 0;

		}
		/// <summary>
		/// The weekday is recorded when focus leaves the button. fpnouhinnList_Leave saves with
		/// this value, not with the current Checked state.
		/// </summary>
		private void rbtnOrderWeekday1_Leave(object sender, System.EventArgs e)
		{
			intChkWeekDay=1;
		}

		private void rbtnOrderWeekday2_Leave(object sender, System.EventArgs e)
		{
			intChkWeekDay=2;
		}

		private void rbtnOrderWeekday3_Leave(object sender, System.EventArgs e)
		{
			intChkWeekDay=3;
		}

		private void rbtnOrderWeekday4_Leave(object sender, System.EventArgs e)
		{
			intChkWeekDay=4;
		}

		private void rbtnOrderWeekday5_Leave(object sender, System.EventArgs e)
		{
			intChkWeekDay=5;
		}

		private void rbtnOrderWeekday6_Leave(object sender, System.EventArgs e)
		{
			intChkWeekDay=6;
		}

		private void rbtnOrderWeekday7_Leave(object sender, System.EventArgs e)
		{
			intChkWeekDay=7;
		}

		/// <summary>
		/// Runs sp_SetWorkNohinWeekday with only the schedule level from
		/// getTypeIndex(intLoginTypeIndex), and ignores the returned table.
		/// </summary>
		private void funSetWorkWeekday()
		{
			SqlParameter[] param;

			clsSetStoredParameter storedParameter = new clsSetStoredParameter();
			param = storedParameter.setSqlParameter(getTypeIndex(intLoginTypeIndex),
			                                         "@Schedulelevel"
			                                         );

			getRunStoredTable("sp_SetWorkNohinWeekday", param, "OrdSchedsPurchUpdateTimes");
		}
		#endregion


		/// <summary>
		/// Each weekday Click handler reloads only when its button is checked and the purchaser
		/// combo is not blank. It then calls fpspreadformat, so those widths are applied after any
		/// width set inside funOrderSelect.
		/// </summary>
		private void rbtnOrderWeekday1_Click(object sender, System.EventArgs e)
		{
			//コードが存在かどうかが判断
			if (rbtnOrderWeekday1.Checked == true && cboPurchaserCD.Text.ToString().Trim() != "")
			{
				//データ表示
				funOrderSelect();

                //ｽﾌﾟﾚｯﾄﾞの表示幅の初期化
                fpspreadformat();
			}
		}

		private void rbtnOrderWeekday2_Click(object sender, System.EventArgs e)
		{
			//コードが存在かどうかが判断
			if (rbtnOrderWeekday2.Checked == true && cboPurchaserCD.Text.ToString().Trim() != "")
			{
				//データ表示
				funOrderSelect();

                //ｽﾌﾟﾚｯﾄﾞの表示幅の初期化
                fpspreadformat();
			}
		}

		private void rbtnOrderWeekday3_Click(object sender, System.EventArgs e)
		{
			//コードが存在かどうかが判断
			if (rbtnOrderWeekday3.Checked == true && cboPurchaserCD.Text.ToString().Trim() != "")
			{
				//データ表示
				funOrderSelect();

                //ｽﾌﾟﾚｯﾄﾞの表示幅の初期化
                fpspreadformat();
			}
		}

		private void rbtnOrderWeekday4_Click(object sender, System.EventArgs e)
		{
			//コードが存在かどうかが判断
			if (rbtnOrderWeekday4.Checked == true && cboPurchaserCD.Text.ToString().Trim() != "")
			{
				//データ表示
				funOrderSelect();

                //ｽﾌﾟﾚｯﾄﾞの表示幅の初期化
                fpspreadformat();
			}
		}

		private void rbtnOrderWeekday5_Click(object sender, System.EventArgs e)
		{
			//コードが存在かどうかが判断
			if (rbtnOrderWeekday5.Checked == true && cboPurchaserCD.Text.ToString().Trim() != "")
			{
				//データ表示
				funOrderSelect();

                //ｽﾌﾟﾚｯﾄﾞの表示幅の初期化
                fpspreadformat();
			}
		}

		private void rbtnOrderWeekday6_Click(object sender, System.EventArgs e)
		{
			//コードが存在かどうかが判断
			if (rbtnOrderWeekday6.Checked == true && cboPurchaserCD.Text.ToString().Trim() != "")
			{
				//データ表示
				funOrderSelect();

                //ｽﾌﾟﾚｯﾄﾞの表示幅の初期化
                fpspreadformat();
			}
		}

		private void rbtnOrderWeekday7_Click(object sender, System.EventArgs e)
		{
			//コードが存在かどうかが判断
			if (rbtnOrderWeekday7.Checked == true && cboPurchaserCD.Text.ToString().Trim() != "")
			{
				//データ表示
				funOrderSelect();

                //ｽﾌﾟﾚｯﾄﾞの表示幅の初期化
                fpspreadformat();
			}
		}

		/// <summary>
		/// Saving happens every time focus leaves the grid, provided it has at least one row. The
		/// weekday comes from intChkWeekDay, set by the last weekday button to lose focus, and goes
		/// through getTypeIndex in the same way as the login type index.
		/// </summary>
		private void fpnouhinnList_Leave(object sender, System.EventArgs e)
		{
			if(fpnouhinnList.Sheets[0].RowCount >= 1)
			{
				int intWeekDay;
				int intTypeIndex;

				intTypeIndex = getTypeIndex(intLoginTypeIndex);

				intWeekDay = getTypeIndex(intChkWeekDay);

				//スケジュールからキーを取得して、納品、入荷残高のデータを更新
				funUpdateSchedule(intWeekDay,intTypeIndex);
				
			}
		}

        /// <summary>
        /// ｽﾌﾟﾚｯﾄﾞの書式を整える。
        /// </summary>
        private void fpspreadformat()
        {
            // Sets fixed widths for columns 0 to 10 of fpsShow's active sheet. It runs again after
            // each weekday reload and each delete attempt that reaches the confirmation.
            fpsShow.ActiveSheet.Columns[0].Width = 40;
            fpsShow.ActiveSheet.Columns[1].Width = 140;
            fpsShow.ActiveSheet.Columns[2].Width = 188;
            fpsShow.ActiveSheet.Columns[3].Width = 25;
            fpsShow.ActiveSheet.Columns[4].Width = 55;
            fpsShow.ActiveSheet.Columns[5].Width = 55;
            fpsShow.ActiveSheet.Columns[6].Width = 55;
            fpsShow.ActiveSheet.Columns[7].Width = 55;
            fpsShow.ActiveSheet.Columns[8].Width = 55;
            fpsShow.ActiveSheet.Columns[9].Width = 55;
            fpsShow.ActiveSheet.Columns[10].Width = 55;
        }
        #region WriteLog
        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="isErrLog">isErrLog</param>
        /// <param name="simpleMsg">simpleMsg</param>
        /// <param name="DetailMsg">DetailMsg</param>
        private void WriteLog(bool isErrLog, string simpleMsg, string DetailMsg)
        {
            #region Control.InvokeRequired Check
            // When called from a thread other than the form's, the call is passed through Invoke
            // to the UI thread and runs the else branch there, so this method only uses logWriter
            // on that thread.
            if (this.InvokeRequired)
            {
                WriteLogHandler d = new WriteLogHandler(WriteLog);
                this.Invoke(d, new object[] { isErrLog, simpleMsg, DetailMsg });
            }
            else
            {
                // The log is opened and closed around each single entry. Error entries pass both
                // messages, while other entries pass the flag and simpleMsg, so DetailMsg is
                // dropped for them.
                logWriter.Open();

                if (isErrLog) logWriter.PutLog(simpleMsg, DetailMsg);
                else logWriter.PutLog(isErrLog, simpleMsg);

                logWriter.Close();
            }
            #endregion
        }
        #endregion
		

		/// <summary>
		/// Setting Handled to true drops the key, so this box accepts only digits, Backspace and
		/// Enter.
		/// </summary>
		private void cboTimes_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//'0'..'9' を処理する。
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == Convert.ToChar(Keys.Back) || e.KeyChar == Convert.ToChar(Keys.Enter))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Digits and Backspace pass, and every other key, Enter included, is dropped. Enter also
		/// moves focus to fpsShow. The txtNouHinCD, txtPriceList, txtRegionCD and txtPurchaserCD
		/// handlers use the same rule.
		/// </summary>
		private void txtDepCD_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{			//'0'..'9' を処理する。
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == Convert.ToChar(Keys.Back) )
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}

			//エンター
			if(e.KeyChar == Convert.ToChar(Keys.Enter))
			{
				fpsShow.Focus();
			}
		}

		/// <summary>
		/// An empty box is left alone. Otherwise the text is normalized through Convert.ToInt32, so
		/// "007" becomes "7", and compared with the trimmed V_商品階層_2 values of the
		/// OrderScheduleDepartment table in ds.
		/// </summary>
		private void txtDepCD_Leave(object sender, System.EventArgs e)
		{
			if (txtDepCD.Text.Trim() == "")
				return;
			
			bool bCheck = false;

			string strTemp = Convert.ToInt32(txtDepCD.Text.Trim()).ToString().Trim();

			foreach(DataRow dr in ds.Tables["OrderScheduleDepartment"].Rows) 
			{				
				if (dr["V_商品階層_2"].ToString().Trim() == strTemp)
				{
					bCheck = true;
					break;
				}
			}
			// On a miss, the code, name and combo boxes are cleared and focus returns to the code
			// box. On a match, the combo and the text box both get the normalized code.
			if (bCheck == false)
			{
				MessageBox.Show(this, "部門cdがない", "発注更新スケジュール", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtDepCD.Text = "";
				txtDepNM.Text = "";

				txtDepCD.Focus();

				cboDepCD.Text = "";

			}
			else
			{
				cboDepCD.Text = strTemp;
				txtDepCD.Text = strTemp;
			}
		}

		private void txtNouHinCD_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//'0'..'9' を処理する。
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == Convert.ToChar(Keys.Back) )
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}

			//エンター
			if(e.KeyChar == Convert.ToChar(Keys.Enter))
			{
				fpsShow.Focus();
			}
		}

		/// <summary>
		/// Same lookup as txtDepCD_Leave, checked against V_店舗CD in the
		/// OrderScheduleDeliveryDestination table.
		/// </summary>
		private void txtNouHinCD_Leave(object sender, System.EventArgs e)
		{
			if (txtNouHinCD.Text.Trim() == "")
				return;
			
			bool bCheck = false;

			string strTemp = Convert.ToInt32(txtNouHinCD.Text.Trim()).ToString().Trim();

			foreach(DataRow dr in ds.Tables["OrderScheduleDeliveryDestination"].Rows) 
			{				
				if (dr["V_店舗CD"].ToString().Trim() == strTemp)
				{
					bCheck = true;
					break;
				}
			}
			if (bCheck == false)
			{
				MessageBox.Show(this, "納品先CDがない", "発注更新スケジュール", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtNouHinCD.Text = "";
				txtDeliveryDestinationNM.Text = "";

				txtNouHinCD.Focus();

				cboDeliveryDestinationCD.Text = "";
			}
			else
			{
				cboDeliveryDestinationCD.Text = strTemp;
				txtNouHinCD.Text = strTemp;
			}
		}

		private void txtPriceList_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//'0'..'9' を処理する。
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == Convert.ToChar(Keys.Back) )
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}

			//エンター
			if(e.KeyChar == Convert.ToChar(Keys.Enter))
			{
				fpsShow.Focus();
			}
		}

		/// <summary>
		/// Runs on Validated rather than Leave, with the same lookup checked against V_売価リスト in
		/// OrderSchedulePriceList.
		/// </summary>
		private void txtPriceList_Validated(object sender, System.EventArgs e)
		{
			if (txtPriceList.Text.Trim() == "")
				return;
			
			bool bCheck = false;

			string strTemp = Convert.ToInt32(txtPriceList.Text.Trim()).ToString().Trim();

			foreach(DataRow dr in ds.Tables["OrderSchedulePriceList"].Rows) 
			{				
				if (dr["V_売価リスト"].ToString().Trim() == strTemp)
				{
					bCheck = true;
					break;
				}
			}
			if (bCheck == false)
			{
				MessageBox.Show(this, "売価リストCDがない", "発注更新スケジュール", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtPriceList.Text = "";
				txtPriceListNM.Text = "";

				txtPriceList.Focus();

				cboPriceList.Text = "";
			}
			else
			{
				cboPriceList.Text = strTemp;
				txtPriceList.Text = strTemp;
			}
		}

		private void txtRegionCD_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//'0'..'9' を処理する。
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == Convert.ToChar(Keys.Back) )
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}

			//エンター
			if(e.KeyChar == Convert.ToChar(Keys.Enter))
			{
				fpsShow.Focus();
			}
		}

		/// <summary>
		/// Same lookup on Validated, checked against V_地域階層_1 in OrderScheduleRegion.
		/// </summary>
		private void txtRegionCD_Validated(object sender, System.EventArgs e)
		{
			if (txtRegionCD.Text.Trim() == "")
				return;
			
			bool bCheck = false;

			string strTemp = Convert.ToInt32(txtRegionCD.Text.Trim()).ToString().Trim();

			foreach(DataRow dr in ds.Tables["OrderScheduleRegion"].Rows) 
			{				
				if (dr["V_地域階層_1"].ToString().Trim() == strTemp)
				{
					bCheck = true;
					break;
				}
			}
			if (bCheck == false)
			{
				MessageBox.Show(this, "地域CDがない", "発注更新スケジュール", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtRegionCD.Text = "";
				txtRegionNM.Text = "";

				txtRegionCD.Focus();

				cboRegionCD.Text = "";
			}
			else
			{
				cboRegionCD.Text = strTemp;
				txtRegionCD.Text = strTemp;
			}
		}

		private void txtPurchaserCD_KeyPress(object sender, KeyPressEventArgs e)
		{
			//'0'..'9' を処理する。
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == Convert.ToChar(Keys.Back) )
				e.Handled = false;
			else
				e.Handled = true;

			//エンター
			if(e.KeyChar == Convert.ToChar(Keys.Enter))
				fpsShow.Focus();
		}

		/// <summary>
		/// Clearing the purchaser box calls frmOrderScheduleIni and moves focus to the purchaser
		/// combo without any lookup.
		/// </summary>
		private void txtPurchaserCD_Validated(object sender, EventArgs e)
		{
			try
			{
				//未入力の場合　初期化
				if (txtPurchaserCD.Text.Trim() == "")
				{
					frmOrderScheduleIni();				
					cboPurchaserCD.Focus();

					return;
				}

				bool bCheck = false;
				// Any parse failure falls to the catch, which shows it and clears the text box.
				string strTemp = Convert.ToInt32(txtPurchaserCD.Text.Trim()).ToString().Trim();

				// The match sets cboPurchaserCD, and a non-blank cboPurchaserCD is what the
				// weekday Click handlers and btnDelete_Click require before they do any work.
				foreach (DataRow dr in ds.Tables["OrderSchedulePurchaser"].Rows) 
				{				
					if (dr["V_ベンダーCD"].ToString().Trim() == strTemp)
					{
						bCheck = true;
						break;
					}
				}

				//仕入先マスタに該当のコードがあるかどうか判断

				if (bCheck == false)
				{
					MessageBox.Show(this, "仕入先CDがない", "発注更新スケジュール", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					txtPurchaserCD.Text = "";
					txtPurchaserNM.Text = "";
					txtPurchaserCD.Focus();
					cboPurchaserCD.Text = "";
				}
				else
				{
					cboPurchaserCD.Text = strTemp;
					txtPurchaserCD.Text = strTemp;
				}
			}catch(Exception ex){
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				txtPurchaserCD.Text = "";
			}
		}

		/// <summary>
		/// Blocks Ctrl+X and Ctrl+V on the fpsShow grid, while Ctrl+C and all other keys pass
		/// through.
		/// </summary>
		private void fpsShow_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control)
			{
				if (e.KeyCode == Keys.X || e.KeyCode == Keys.V)
					e.Handled = true;
			}
		}

		/// <summary>
		/// Selects the whole text on each mouse press, so typing replaces the old value.
		/// </summary>
		private void txtGetLetterTime_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//全選択
			txtGetLetterTime.SelectAll();
		}

		/// <summary>
		/// Deletes the schedule entry of fpsShow's active row. A blank purchaser shows the
		/// strPurchaserCD message and stops, and an empty grid does nothing.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (cboPurchaserCD.Text.ToString().Trim() == "")
			{
				MessageBox.Show(strPurchaserCD,strLabel,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				txtPurchaserCD.Focus();
			}
			else
			if(fpsShow.Sheets[0].Rows.Count != 0)
			{
				// 変更する情報のインデックスを格納する
				int selectRow = fpsShow.Sheets[0].ActiveRowIndex;

				// 納品先CDを取得する
				string strMise = fpsShow.Sheets[0].Cells[selectRow,2].Text.ToString().Trim();

				// funColorChange runs on the selected row before any confirmation is shown.
				funColorChange(selectRow);
				
				// A row whose column 2 reads 全店 gets the confirm and done dialogs but no
				// stored-procedure call and no row removal.
				if(strMise == "全店")
				{
					if(MessageBox.Show(strDelete,strLabel,MessageBoxButtons.OKCancel, MessageBoxIcon.Question)==DialogResult.OK)
						MessageBox.Show(strDeleted,strLabel,MessageBoxButtons.OK,MessageBoxIcon.Question);
				}
				else
				{
					// 情報を取得する
					getInfo();
				
					// By this point getInfo has filled m_level and the m_str* filters from the
					// active row.
					try
					{
						SqlParameter[] param;

						clsSetStoredParameter storedParameter = new clsSetStoredParameter();				

						if(cboPurchaserCD.Text.ToString().Trim() == "")
						{
							MessageBox.Show(strPurchaserCD,strLabel,MessageBoxButtons.OK,MessageBoxIcon.Warning);
							cboPurchaserCD.Focus();
							return;
						}

						if(MessageBox.Show(strDelete,strLabel,MessageBoxButtons.OKCancel, MessageBoxIcon.Question)==DialogResult.OK){
							// ログを書く
							WriteLog(false,"削除開始","");

							// Each filter goes through Convert.ToInt32, so getInfo's "-1" becomes
							// -1, and a non-numeric value throws into the catch below. These
							// parameter names differ from the load and save calls, and @Level
							// takes getInfo's m_level rather than the order type code.
							param = storedParameter.setSqlParameter
								(
								Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()),
								Convert.ToInt32(m_strRegionCD),
								Convert.ToInt32(m_strCatalogue),
								Convert.ToInt32(m_strPriceList),
								Convert.ToInt32(m_strGroupCD),
								Convert.ToInt32(m_strDepCD),
								Convert.ToInt32(m_strDeliveryDestinationCD),
								m_level,
								"@PurchaserCD",
								"@RegionCD",
								"@Catalogue",
								"@PriceList",
								"@GroupCD",
								"@DepartmentCD",
								"@DeliveryDestinationCD",
								"@Level"
								);

							// Connection settings are read through INIFile from setting.ini in the
							// current working directory, with dbOrder_TM passed to DBAccess. The
							// finally closes the connection even when the delete throws.
							INIFile iniFile = new INIFile(System.IO.Directory.GetCurrentDirectory(),"setting.ini");
							DBAccess db = new DBAccess(iniFile, "dbOrder_TM");
							db.Open();							

							try
							{
								// 削除処理を行う
								db.ExecuteStoredProcedure("sp_OrderSchedulesDelete", param, TranType.DATA_INFO);
							}
							finally
							{
								db.Close();
							}

							WriteLog(false,"削除完了","");

							MessageBox.Show(strDeleted,strLabel,MessageBoxButtons.OK,MessageBoxIcon.Question);
							// The grid row is removed only after the database call returns, and
							// the login type list is then reset to its first entry.
							fpsShow.ActiveSheet.ActiveRow.Remove();

							lstLoginType.SelectedIndex = 0;
						}


						//ｽﾌﾟﾚｯﾄﾞを初期化する。
						fpspreadformat();

					}
					catch(Exception ex)
					{
						// A failure is logged as an error with its message and then shown. A
						// failure before the row removal leaves the grid row in place.
						WriteLog(true,"削除の間、エラー発生",ex.Message);
						MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);

					}
				}
			}
		}

		/// <summary>
		/// 値を取得する
		/// </summary>
		private void getInfo()
		{
			// Copies the active fpsShow row's order type and filter codes into the m_* fields read
			// by btnDelete_Click and by the m_strOrderType branches of getOrderScheduleTable and
			// funUpdateSchedule. It reads column 0 for the type, 2 for the display code, 11 for
			// the group, 12 for the department, 13 for the region, 14 for the catalogue and 15 for
			// the price list.
			string strShowCD;
			
			// 変更する情報のインデックスを格納する
			int selectRow = fpsShow.Sheets[0].ActiveRowIndex;
			
			// 表示分類コードを取得する
			strShowCD = fpsShow.Sheets[0].Cells[selectRow,2].Text.ToString().Trim();
			//指定条件を取得する
			m_strOrderType = fpsShow.Sheets[0].Cells[selectRow,0].Text.ToString();
			// Convert.ToInt32 throws on a non-numeric type cell. Types 0, 1 and 2 keep their
			// number as m_level, 4 gives 3, 5 gives 4, 6 gives 5, 8 gives 6 and 9 gives 7. Filters
			// a type does not use are set to "-1".
			switch (Convert.ToInt32(m_strOrderType))
			{
				case 0:		//指定なし
					m_level = 0;
					m_strDepCD = "-1";
					m_strGroupCD = "-1";
					m_strRegionCD = "-1";
					m_strDeliveryDestinationCD = "-1";
					m_strCatalogue = "-1";
					m_strPriceList = "-1";
					break;
				case 1:		//ｴﾘｱ
					m_level = 1;
					m_strDepCD = "-1";
					m_strGroupCD = "-1";
					m_strDeliveryDestinationCD = "-1";
					m_strCatalogue = "-1";
					m_strPriceList = "-1";
					m_strRegionCD = fpsShow.Sheets[0].Cells[selectRow,13].Text.ToString().Trim();
					break;
				case 2:		//仕入
					m_level = 2;
					m_strDepCD = "-1";
					m_strGroupCD = "-1";
					m_strRegionCD = "-1";
					m_strDeliveryDestinationCD = "-1";
					m_strCatalogue = fpsShow.Sheets[0].Cells[selectRow,14].Text.ToString().Trim();
					m_strPriceList = fpsShow.Sheets[0].Cells[selectRow,15].Text.ToString().Trim();
					break;
				case 4:		//標準部
					m_level = 3;
					m_strRegionCD = "-1";
					m_strDeliveryDestinationCD = "-1";
					m_strCatalogue = "-1";
					m_strPriceList = "-1";
					m_strDepCD = fpsShow.Sheets[0].Cells[selectRow,12].Text.ToString().Trim();
					m_strGroupCD = fpsShow.Sheets[0].Cells[selectRow,11].Text.ToString().Trim();
					break;
				case 5:		//標準部＋エリア
					m_level = 4;
					m_strDeliveryDestinationCD = "-1";
					m_strCatalogue = "-1";
					m_strPriceList = "-1";
					m_strRegionCD = fpsShow.Sheets[0].Cells[selectRow,13].Text.ToString().Trim();
					m_strDepCD = fpsShow.Sheets[0].Cells[selectRow,12].Text.ToString().Trim();
					m_strGroupCD = fpsShow.Sheets[0].Cells[selectRow,11].Text.ToString().Trim();
					break;
				case 6:		//標準部＋仕入
					m_level = 5;
					m_strDeliveryDestinationCD = "-1";
					m_strDepCD = fpsShow.Sheets[0].Cells[selectRow,12].Text.ToString().Trim();
					m_strGroupCD = fpsShow.Sheets[0].Cells[selectRow,11].Text.ToString().Trim();
					m_strRegionCD = "-1";
					m_strCatalogue = fpsShow.Sheets[0].Cells[selectRow,14].Text.ToString().Trim();
					m_strPriceList = fpsShow.Sheets[0].Cells[selectRow,15].Text.ToString().Trim();
					break;
				case 8:		//店舗
					m_level = 6;
					m_strCatalogue = "-1";
					m_strPriceList = "-1";
					m_strDepCD = "-1";
					m_strGroupCD = "-1";
					m_strRegionCD = "-1";
					// The store code is the text before the first colon of column 2, so "123:name"
					// gives "123". The cell must contain a colon, because IndexOf returns -1
					// otherwise and Substring then throws.
					m_strDeliveryDestinationCD = strShowCD.Substring(0,strShowCD.IndexOf(":"));
					break;
				case 9:		//店舗＋標準部
					m_level = 7;
					m_strCatalogue = "-1";
					m_strPriceList = "-1";
					m_strRegionCD = "-1";
					m_strDeliveryDestinationCD = strShowCD.Substring(0,strShowCD.IndexOf(":"));
					m_strDepCD = fpsShow.Sheets[0].Cells[selectRow,12].Text.ToString().Trim();
					m_strGroupCD = fpsShow.Sheets[0].Cells[selectRow,11].Text.ToString().Trim();
					break;
				// An unknown type sets every filter to "-1" and leaves m_level as it was.
				default:	//その他
					m_strDepCD = "-1";
					m_strGroupCD = "-1";
					m_strRegionCD = "-1";
					m_strDeliveryDestinationCD = "-1";
					m_strCatalogue = "-1";
					m_strPriceList = "-1";
					break;
			}
		}	
	}
}
