/*
 * Runs queries and stored procedures for the order schedule form over a connection set up from
 * setting.ini. Each result is kept in the form's shared ds DataSet under a fixed table name and
 * used to fill combo boxes, fill the fpsShow sheet, or send updates. The login-type number drives
 * two switches that match each other. setLoginType chooses which region, price list, department
 * and delivery destination inputs are enabled and loaded, and funSelectedLoginIndex later calls
 * the matching update procedure once the needed code and name boxes are filled. Many failures are
 * shown in a message box instead of being thrown, so callers often get null or an unchanged
 * control.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime;
using System.IO;
using TRE.Extensions;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

using TRIAL.WELLATRA.ClassLibrary;
using TRIAL.WELLATRA.OrderPurchase;

namespace TRIAL.WELLATRA.OrderPurchase
{
    public partial class frmOrderSchedule : Form
    {
        #region getDataTable 查詢DataTable
        /// <summary>
        /// Runs strSql as plain text and returns the result as a DataTable named strTableName, also
        /// stored in ds under that name so other methods can read it back with
        /// ds.Tables[strTableName]. On any error it shows the message and returns null.
        /// </summary>
        private DataTable getDataTable(string strSql, string strTableName)
        {
            // The settings file is looked up in the current working directory on every call, so a
            // changed working directory changes which settings are read.
            INIFile ini = new INIFile(Directory.GetCurrentDirectory(),"setting.ini");
            DBAccess da = new DBAccess(ini, "dbOrder_TM");

            try
            {
                da.Open();

                // The old table of the same name is removed before the query runs. If the query
                // then fails, ds has no table by that name and ds.Tables[strTableName] returns
                // null.
                if (ds.Tables.Contains(strTableName))
                    ds.Tables.Remove(strTableName);

                DataTable dt = da.ExecuteForDataTable(CommandType.Text, strSql);
                // The rename ties the result to the name that later lookups use, such as
                // ds.Tables["OrderScheduleNumberOfTimes"] in funPurchaserCDChanges.
                dt.TableName = strTableName;

                ds.Tables.Add(dt);

                return dt;
            }
            catch (Exception err)
            {
                // Callers receive null. setExtComboBoxData then throws on objectTable.Rows inside
                // its own try, so the user sees a second error box.
                MessageBox.Show(this,err.Message ,this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // Runs whether the query succeeded or failed, including when Open itself threw.
                da.Close();
            }
        }
        #endregion

        #region 設定ExtComboBox
        /// <summary>
        /// Binds objectTable to cboObject with three columns. Errors, including a null table, are
        /// shown in a message box and not rethrown.
        /// </summary>
        private void setExtComboBoxData(ExtComboBox cboObject, DataTable objectTable)
        {
            try
            {
                // An empty table leaves the combo's previous DataSource and settings in place, so
                // stale entries from an earlier load stay visible.
                if (objectTable.Rows.Count > 0)
                {
                    cboObject.DataType = DataSourceView.DataSourceType;
                    cboObject.DataSource = objectTable;
                    cboObject.Cols = 3;
                }

                // Controls are matched by their Name text, not by reference. Only the department
                // combo gets a ValueMember. If that column is missing, Columns[...] returns null
                // and the access throws into the catch below.
                if (objectTable.Rows.Count > 0
                    && cboObject.Name.ToString().Trim() == cboDepCD.Name.ToString().Trim())
                    cboObject.ValueMember = objectTable.Columns["V_商品階層名_2"].ColumnName;
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, so the caller carries on as if binding had
                // succeeded.
                MessageBox.Show(this,ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region 設定TypeIndex
        /// <summary>
        /// 設定 Type Index
        /// </summary>
        /// <param name="intType">type名稱</param>
        /// <returns>index</returns>
        private int getTypeIndex(int intType)
        {
            // Returns its argument unchanged. For example, 3 gives 3.
            return intType ;
        }
        #endregion
        
        #region 設定登入類別值對應的Index
        /// <summary>
        /// Looks up the number stored for the login-type name in the first column of the first
        /// matching row. It returns that number, or -1 when the name is empty, nothing matches, or
        /// the lookup fails. It also writes the result to intLoginTypeIndex.
        /// </summary>
        private int setLoginTypeIndex(string strLoginTypeValue)
        {
            // The field is reset first, so after an early return for an empty name the field holds
            // 0 while the method returns -1.
            intLoginTypeIndex = 0;

            if(strLoginTypeValue ==""){
                return -1 ; 
            }
            String strSql = getstrSql(2);
            strSql += " and mstOrderBook_Level.[Name]='";
            // Single quotes are doubled so the name stays inside the SQL string literal. For
            // example, a'b becomes a''b. A null name becomes an empty literal.
            strSql += (strLoginTypeValue ?? "").Replace("'", "''") ;
            strSql += "'";

            try
            {
                //取登入類別的Index
                DataTable dt = getDataTable(strSql, "OrderScheduleLoginTypeIndex");

                // getDataTable returns null on failure. Reading Rows then throws into the catch
                // below, which returns -1.
                if (dt.Rows.Count != 0)
                {
                    // Convert.ToInt16 throws for text that is not a number or is outside
                    // -32768..32767, and that also ends in the catch.
                    intLoginTypeIndex = Convert.ToInt16(dt.Rows[0][0].ToString());
                }
                else
                {
                    intLoginTypeIndex = -1;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(this,err.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On this path the field keeps 0 from the reset, or whatever was set before the
                // exception.
                return -1;
            }

            return intLoginTypeIndex;
        }

        #region setLoginType 設定登入類別
        ///<sumary>
        /// 設定登入類別
        ///<param>intType：LoginType的 type名稱
        private void setLoginType(int intType)
        {
            // Every call starts from a cleared, disabled set of inputs, so each case only needs to
            // enable and load what it uses.
            setLoginTypeEnableAndNull();
            //依LoginType設定ComboBox載入DataSource
            switch (intType)
            {
                // For 0 to 7 the value works as a set of bits: 1 region, 2 price list, 4
                // department. For example, 5 = 1 + 4 enables region and department, and 7 enables
                // all three. Cases 8 and 9 do not follow that pattern.
                case 0:
                    //姓名
                    this.txtDeliveryDestinationNM.Text = strDestinationNM;
                    funColorChange(0);
                    fpsShow.ActiveSheet.SetActiveCell(0, 2);
                    // The second clear runs after the colour change and cell move, and it clears
                    // the same inputs again.
                    setLoginTypeEnableAndNull();
                    break;

                case 1:
                    //姓名,地域
                    this.txtDeliveryDestinationNM.Text = strDestinationNM;
                    this.cboRegionCD.Enabled = true;
                    this.txtRegionCD.Enabled = true;
                    //地域
                    setExtComboBoxData(cboRegionCD, getDataTable(getstrSql(3), "OrderScheduleRegion"));
                    break;

                case 2:
                    //姓名,價格表
                    this.txtDeliveryDestinationNM.Text = strDestinationNM;
                    this.cboPriceList.Enabled = true;
                    this.txtPriceList.Enabled = true;

                    //價格表
                    setExtComboBoxData(cboPriceList, getDataTable(getstrSql(4), "OrderSchedulePriceList"));
                    break;

                case 3:
                    //姓名,地域,價格表
                    this.txtDeliveryDestinationNM.Text = strDestinationNM;
                    this.cboRegionCD.Enabled = true;
                    this.txtRegionCD.Enabled = true;
                    this.cboPriceList.Enabled = true;
                    this.txtPriceList.Enabled = true;
                    //地域
                    setExtComboBoxData(cboRegionCD, getDataTable(getstrSql(3), "OrderScheduleRegion"));
                    //價格表
                    setExtComboBoxData(cboPriceList, getDataTable(getstrSql(4), "OrderSchedulePriceList"));
                    break;

                case 4:
                    //姓名,部門
                    this.txtDeliveryDestinationNM.Text = strDestinationNM;
                    this.cboDepCD.Enabled = true;
                    this.txtDepCD.Enabled = true;
                    //部門
                    setExtComboBoxData(cboDepCD, getDataTable(getstrSql(6)+"ORDER BY cast([V_商品階層_2] as int)", "OrderScheduleDepartment"));
                    break;

                case 5:
                    // 姓名,地域,部門
                    this.txtDeliveryDestinationNM.Text = strDestinationNM;
                    this.cboRegionCD.Enabled = true;
                    this.txtRegionCD.Enabled = true;
                    this.cboDepCD.Enabled = true;
                    this.txtDepCD.Enabled = true;
                    //地域
                    setExtComboBoxData(cboRegionCD, getDataTable(getstrSql(3), "OrderScheduleRegion"));
                    //部門
                    setExtComboBoxData(cboDepCD, getDataTable(getstrSql(6) + " ORDER BY cast([V_商品階層_2] as int)", "OrderScheduleDepartment"));
                    break;

                case 6:
                    //姓名,價格表,部門
                    this.txtDeliveryDestinationNM.Text = strDestinationNM;
                    this.cboPriceList.Enabled = true;
                    this.txtPriceList.Enabled = true;
                    this.cboDepCD.Enabled = true;
                    this.txtDepCD.Enabled = true;
                    //價格表
                    setExtComboBoxData(cboPriceList, getDataTable(getstrSql(4), "OrderSchedulePriceList"));
                    //部門
                    setExtComboBoxData(cboDepCD, getDataTable(getstrSql(6) + " ORDER BY cast([V_商品階層_2] as int)", "OrderScheduleDepartment"));
                    break;

                case 7:
                    //姓名,地域,價格表,部門
                    this.txtDeliveryDestinationNM.Text = strDestinationNM;
                    this.cboRegionCD.Enabled = true;
                    this.txtRegionCD.Enabled = true;
                    this.cboDepCD.Enabled = true;
                    this.txtDepCD.Enabled = true;
                    this.cboPriceList.Enabled = true;
                    this.txtPriceList.Enabled = true;
                    //地域
                    setExtComboBoxData(cboRegionCD, getDataTable(getstrSql(3), "OrderScheduleRegion"));
                    //部門
                    setExtComboBoxData(cboDepCD, getDataTable(getstrSql(6) + " ORDER BY cast([V_商品階層_2] as int)", "OrderScheduleDepartment"));
                    //價格表
                    setExtComboBoxData(cboPriceList, getDataTable(getstrSql(4), "OrderSchedulePriceList"));
                    break;

                case 8: 
                    //姓名,配送先
                    this.txtDeliveryDestinationNM.Text = "";
                    this.cboDeliveryDestinationCD.Enabled = true;
                    this.txtNouHinCD.Enabled = true;
                    //配送先
                    setExtComboBoxData(cboDeliveryDestinationCD, getDataTable(getstrSql(5), "OrderScheduleDeliveryDestination"));
                    break;

                case 9:
                    //姓名,部門,配送先
                    this.txtDeliveryDestinationNM.Text = "";
                    this.cboDepCD.Enabled = true;
                    this.txtDepCD.Enabled = true;
                    this.cboDeliveryDestinationCD.Enabled = true;
                    this.txtNouHinCD.Enabled = true;
                    //部門
                    setExtComboBoxData(cboDepCD, getDataTable(getstrSql(6) + " ORDER BY cast([V_商品階層_2] as int)", "OrderScheduleDepartment"));
                    //配送先
                    setExtComboBoxData(cboDeliveryDestinationCD, getDataTable(getstrSql(5), "OrderScheduleDeliveryDestination"));
                    break;

                default:
                    // Values outside 0 to 9 leave every input disabled and empty.
                    setLoginTypeEnableAndNull();
                    break;
            }
        }
        #endregion

        #region setLoginTypeEnableAndNull　設定登入類別可編輯及NULL
        /// <summary>
        /// Disables all eight region, price list, department and delivery inputs, and clears their
        /// combo and name texts.
        /// </summary>
        private void setLoginTypeEnableAndNull()
        {
            //將所有的ComboBox及Text的Enable＝false及Text＝""
            this.cboRegionCD.Enabled = false;
            this.txtRegionCD.Enabled = false;
            this.cboPriceList.Enabled = false;
            this.txtPriceList.Enabled = false;
            this.cboDepCD.Enabled = false;
            this.txtDepCD.Enabled = false;
            this.cboDeliveryDestinationCD.Enabled =false;
            this.txtNouHinCD.Enabled = false;

            // txtDepCD and txtNouHinCD are disabled but keep their text, and
            // txtDeliveryDestinationNM is not touched here.
            this.cboRegionCD.Text = "";
            this.txtRegionCD.Text = "";
            this.cboPriceList.Text = "";
            this.txtPriceList.Text = "";
            this.cboDepCD.Text = "";
            this.cboDeliveryDestinationCD.Text = "";

            this.txtRegionNM.Text = "";
            this.txtPriceListNM.Text = "";
            this.txtDepNM.Text = "";
        }
        #endregion
        
        #region getRunStoredTable 執行 Stored Procedure 取得DataTable
        /// <summary>
        ///  執行 Stored Procedure 取得DataTable
        /// </summary>
        /// <param name="strStoredName"></param>
        /// <param name="prms"></param>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        private DataTable getRunStoredTable(string strStoredName, SqlParameter[] prms, string strTableName)
        {
            // Same flow as getDataTable, but runs the stored procedure strStoredName with prms.
            // Update procedures called through it still leave a table in ds under strTableName.
            INIFile ini = new INIFile(Directory.GetCurrentDirectory(),"setting.ini");
            DBAccess da = new DBAccess(ini, "dbOrder_TM");

            try
            {
                da.Open();

                if (ds.Tables.Contains(strTableName))
                    ds.Tables.Remove(strTableName);

                // On failure the old table of that name is already removed and null is returned,
                // which most callers here ignore.
                DataTable dt = da.ExecuteForDataTable(strStoredName, prms);
                dt.TableName = strTableName;

                ds.Tables.Add(dt);

                return dt;
            }
            catch (Exception err)
            {
                MessageBox.Show(this,err.Message ,this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null; 
            }
            finally
            {
                da.Close();
            }
        
        }
        #endregion
        #endregion

        #region 事件
        #region funPurchaserCDChanges 采購者代碼
        ///<sumary>發生在更改采購者代碼
       
        private void funPurchaserCDChanges()
        {
            // Runs the chain of work that follows a change of purchaser code: initialise, set the
            // number of times, update the purchaser basics, reload times, and save the number of
            // times. The steps run in a fixed order because later ones read controls and ds tables
            // that earlier ones set.
            DataTable dt;//取得資料
            SqlParameter[] prms = null; //sp的參數集合
            clsSetStoredParameter clsSet = new clsSetStoredParameter();
            
            try
            {
                //更改采購者代碼的方法
                if (cboPurchaserCD.Text.ToString().Trim() == "")
                {
                    // An empty code stops the whole chain before any procedure runs. Focus goes to
                    // the text box txtPurchaserCD, not to the combo.
                    MessageBox.Show( strPurchaserCD,strLabel , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtPurchaserCD.Focus();
                    return;
                }
                //***要執行的Stored***
                //設定Sp參數
                prms = clsSet.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()), "@PurchaserCD");
                //設定Stored到開啟顯示頻度數的程式時
                dt = getRunStoredTable("sp_OrdSchedsPurchChanInit", prms, "OrdSchedsPurchChanInit");

                //顯示頻度數
                if (this.labTimesCorrespond.Text == "1")
                {
                    // Applies only when labTimesCorrespond is "1". Otherwise cboNumberOfTimes
                    // keeps its current text, and that text is still parsed below.
                    this.cboNumberOfTimes.Visible = true;
                    //取最高的頻度數
                    string strSelect = "TimesID>=1";//＊設定規則
                    // Sorting descending puts the largest TimesID first. For example, rows with
                    // TimesID 1, 3 and 2 give 3 first.
                    string strOrderBy = "TimesID DESC";//＊設定排序方式
                    // dt is null if the procedure failed. Select then throws into the catch below,
                    // and the rest of the chain is skipped.
                    DataRow[] dtrs = dt.Select(strSelect, strOrderBy);
                    //彈出Combuox
                    if (dtrs.Length == 0)
                    {
                        // With no row at TimesID 1 or above, the number of times defaults to "1".
                        this.cboNumberOfTimes.Text = "1";
                    }
                    else
                    {
                        // Takes the first column of the top row, not a column looked up by name.
                        this.cboNumberOfTimes.Text = dtrs[0][0].ToString().Trim();
                    }

                }
                //***要執行的Stored1***
                prms = clsSet.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()), this.txtPurchaserNM.Text.ToString().Trim()
                    , Convert.ToInt32(this.txtEOSFAX.Text.ToString().Trim()), Convert.ToInt32(this.labAppointmentCorrespond.Text.ToString().Trim())
                    , Convert.ToInt32(this.labTimesCorrespond.Text.ToString().Trim()), Convert.ToInt32(this.cboNumberOfTimes.Text.ToString().Trim())
                    ,"@PurchaserCD", "@PurchaserName", "@EOSClassification", "@AppointmentCorrespond", "@TimesCorrespond", "@NumberOfTimes");
                //設定Stored到
                getRunStoredTable("sp_OrdSchedsPurchChanNameUpd", prms, "OrdSchedsPurchChanNameUpd");


                //更新Table「wrkOrderBook_Input」中的「取信時間を」的方法

                funGetMaxNumberOfTimes();


                //3.更新Table「wrkOrderBook_Input」中的採購に依存(代碼、姓名、EOS対象・区分、案内対応有無、頻度対応有無、頻度數)
                //***要執行的Stored2***
                funOrderSelect();
                // Only the Enabled line depends on this check. funSetTime and the two lines after
                // it run in every case.
                if (this.labTimesCorrespond.Text.ToString() == "1")
                    this.cboNumberOfTimes.Enabled = true;
                    //Combuox時間
                    funSetTime();
                    // funSetTime has just replaced the "OrderScheduleNumberOfTimes" table that
                    // funGetMaxNumberOfTimes loaded, so the next line reads funSetTime's result.
                    cboTimes.SelectedIndex = 0;
                    // Reads the second column of the first row. An empty or missing table throws
                    // here, and the final update below is then skipped.
                    this.txtTime.Text = ds.Tables["OrderScheduleNumberOfTimes"].Rows[0][1].ToString();
                //***Store3***
                prms = clsSet.setSqlParameter(Convert.ToInt32(this.cboNumberOfTimes.Text.ToString().Trim())
                    , "@NumberOfTimes");
                // Runs last, so it saves whatever cboNumberOfTimes holds after the steps above.
                getRunStoredTable("sp_OrderSchedulesUpdateNumberOfTimes", prms, "NumberOfTimes");
            }
            catch (Exception err)
            {
                // Reports parse failures from Convert.ToInt32 and errors from the steps above.
                // Work already sent to the database is not undone.
                MessageBox.Show(this, err.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        #endregion

        #region funTimesChanges 事件類⇒時間
        /// <summary>
        /// 更改時間
        /// </summary>

        private void funTimesChanges()
        {

            // Saves the chosen times number and its time text. There is no try here, so a
            // non-numeric cboTimes text throws FormatException to the caller.
            SqlParameter[] prms = null; //sp的參數集合
            clsSetStoredParameter clsSet = new clsSetStoredParameter();
  

            //更改時間方法
            //更新Table「wrkOrderBook_GetLetter」中的「時間」
            prms = clsSet.setSqlParameter(Convert.ToInt32(cboTimes.Text.ToString().Trim())
               , this.txtTime.Text.ToString().Trim()
               , "@Times", "@GetLetterTime");
            // Procedure errors are caught and shown inside getRunStoredTable.
            getRunStoredTable("sp_OrderSchedulesUpdateTimes", prms, "OrdSchedsPurchUpdateTimes");


        }
        #endregion
        #endregion

        #region funSelectedLoginIndex 採購者情報基本
        //採購者情報基本修改//功能:採購者代碼採購者姓名EOS対象・区分案内対応有無頻度対応有無的更新
        private void funSelectedLoginIndex(int intType)
        {
            //判斷顯示的index
            try
            {
                // Uses the same numbering as setLoginType. Each case calls its update only when
                // every code box and name box it depends on has text, and otherwise returns
                // without doing anything.
                switch (intType)
                {
                    // Name only: nothing beyond the basics needs updating.
                    case 0:

                        //***只有姓名***
                        break;
                    // Requires both the region code and the region name.
                    case 1:
                        //***有姓名 + 地域***
                        if (cboRegionCD.Text.ToString().Trim() != "" && txtRegionNM.Text.ToString().Trim() != "")
                        {
                            funRegionChanges();
                        }
                        else
                        {
                            return;
                        }
                        break;

                    case 2:
                        //***回圈選項的目前值與Table原有值的判斷***
                        if (cboPriceList.Text.ToString().Trim() != "" && txtPriceListNM.Text.ToString().Trim() != "")
                        {
                            funPriListChanges();

                        }
                        else
                        {
                            return;
                        }
                        break;
                    // Region plus price list (3) and the combined case 7 make no update call here.
                    case 3:
                        break;

                    case 4:
                        //***"變更T係"⇒**YES*部門有效值的再UPD***

                        if (cboDepCD.Text.ToString().Trim() != "" && txtDepNM.Text.ToString().Trim() != "")
                        {
                            funPurchDeptChanges();
                        }
                        else
                        {
                            return;
                        }

                        break;

                    case 5:
                        //***地域、部門***
                        if (cboRegionCD.Text.ToString().Trim() != "" && txtRegionNM.Text.ToString().Trim() != ""
                            && txtDepNM.Text.ToString().Trim() != "" && cboDepCD.Text.ToString().Trim() != "")
                        {
                            funRegDptChanges();
                        }
                        else
                        {
                            return;
                        }
                        break;
                    case 6:
                        //*** "変更に相当 " - > "NO"
                        if (cboDepCD.Text.ToString().Trim() != "" && txtDepNM.Text.ToString().Trim() != ""
                            && txtPriceListNM.Text.ToString().Trim() != "" && cboPriceList.Text.ToString().Trim() != "")
                        {
                            funPriDepChanges();
                        }
                        else
                        {
                            return;
                        }
                        //Table 中的「価格表コードとDepartment 」是否有変更
                        break;

                    case 7:
                        break;

                    // Checks txtDeliveryDestinationNM, which setLoginType blanks for this case, so
                    // the user must fill it before anything is sent.
                    case 8:
                        //***"變更T係"⇒**YES***UPD
                        if (cboDeliveryDestinationCD.Text.ToString().Trim() != "" && txtDeliveryDestinationNM.Text.ToString().Trim() != "")
                        {
                            funPurchStorChanges();
                        }
                        else
                        {
                            return;
                        }
                        break;

                    case 9:
                        if (cboDepCD.Text.ToString().Trim() != "" && txtDepNM.Text.ToString().Trim() != ""
                            && txtDeliveryDestinationNM.Text.ToString().Trim() != "" && cboDeliveryDestinationCD.Text.ToString().Trim() != "")
                        {
                            // Runs the basics update before the department and destination update.
                            // An exception in the first call skips the second.
                            funPurchBasChanges();
                            funPurchaserDeptChanges();
                        }

                        else
                        {
                            return;
                        }
                        break;


                }
            }
            catch (Exception err)
            {
                // Shown without an owner window or title, unlike the other error boxes.
                // FormatException from the helpers' Convert.ToInt32 calls lands here.
                MessageBox.Show(err.Message.ToString());
            }
        }
        #endregion

        #region funRegionChanges 地域
        /// <sumary>採購者情報基本(繼續)重地域的方法
        private void funRegionChanges()
        {
            // Sends the purchaser basics, region code and number of times to the region update
            // procedure. Values are listed in the same order as their parameter names. Each
            // Convert.ToInt32 throws FormatException on an empty or non-numeric box, and the
            // exception reaches the caller.
            SqlParameter[] prms = null; //sp的參數集合
            clsSetStoredParameter clsSet = new clsSetStoredParameter();
            //***更改Table中的地域
            prms = clsSet.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()), this.txtPurchaserNM.Text.ToString().Trim()
                , Convert.ToInt32(this.txtEOSFAX.Text.ToString().Trim()), Convert.ToInt32(this.labAppointmentCorrespond.Text.ToString().Trim())
                , Convert.ToInt32(this.labTimesCorrespond.Text.ToString().Trim()), Convert.ToInt32(this.cboRegionCD.Text.ToString().Trim())
                , Convert.ToInt32(this.cboNumberOfTimes.Text.ToString().Trim())
                , "@PurchaserCD", "@PurchaserName", "@EOSClassification", "@AppointmentCorrespond", "@TimesCorrespond", "@RegionCD", "@NumberOfTimes");
            //設定Stored到
            getRunStoredTable("sp_OrderSchedulesUpdateRegion", prms, "OrdSchedsPurchRegion");

           
            
        }
        #endregion

        #region funRegDptChanges 地域、部門
        //**地域部門
        private void funRegDptChanges()
        {
            // Like funRegionChanges, but also sends group and department codes. It writes the
            // department code to the console before sending.
            SqlParameter[] prms = null; //sp的參數集合
            clsSetStoredParameter clsSet = new clsSetStoredParameter();
            //更改Table"wrkOrderBook_input"中的region地域和部門
            Console.WriteLine(cboDepCD.Text.ToString().Trim());
            prms = clsSet.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()), this.txtPurchaserNM.Text.ToString().Trim()
                , Convert.ToInt32(this.txtEOSFAX.Text.ToString().Trim()), Convert.ToInt32(this.labAppointmentCorrespond.Text.ToString().Trim())
                , Convert.ToInt32(this.labTimesCorrespond.Text.ToString().Trim()), Convert.ToInt32(this.cboRegionCD.Text.ToString().Trim())
                , Convert.ToInt32(this.cboNumberOfTimes.Text.ToString().Trim()), Convert.ToInt32(this.txtGroupCD.Text.ToString().Trim()), Convert.ToInt32(this.cboDepCD.Text.ToString().Trim())
                , "@PurchaserCD", "@PurchaserName", "@EOSClassification", "@AppointmentCorrespond", "@TimesCorrespond"
                , "@RegionCD", "@NumberOfTimes", "@GroupCD", "@DepartmentCD");
            //設定Stored到
            getRunStoredTable("sp_OrderSchedulesUpdateRegAndDep", prms, "OrdSchedsPurchRegDpt");


        }
        #endregion

        #region funPriListChanges 價格表
        //**價格表==**存換時
        private void funPriListChanges()
        {
            // Sends the purchaser basics with the catalogue, price list and number of times. The
            // number of times comes last, matching "@NumberOfTimes" last in the name list.
            SqlParameter[] prms = null; //sp的參數集合
            clsSetStoredParameter clsSet = new clsSetStoredParameter();
            //"変更のを取得しますのである"⇒**YES***價格表の再UPD***
            prms = clsSet.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()), this.txtPurchaserNM.Text.ToString().Trim()
                , Convert.ToInt32(this.txtEOSFAX.Text.ToString().Trim()), Convert.ToInt32(this.labAppointmentCorrespond.Text.ToString().Trim())
                , Convert.ToInt32(this.labTimesCorrespond.Text.ToString().Trim()), Convert.ToInt32(this.txtCatalogue.Text.ToString().Trim())
                , Convert.ToInt32(this.cboPriceList.Text.ToString().Trim())
                , Convert.ToInt32(this.cboNumberOfTimes.Text.ToString().Trim()) //更改頻度作業
                , "@PurchaserCD", "@PurchaserName", "@EOSClassification", "@AppointmentCorrespond", "@TimesCorrespond"
                , "@Catalogue", "@PriceList", "@NumberOfTimes");
            //設定Stored到
            getRunStoredTable("sp_OrderSchedulesUpdatePriceList", prms, "OrdSchedsPurchPriList");

        }
        #endregion

        #region funPriDepChanges 價格表、部門
        //**價格表部門
        private void funPriDepChanges()
        {
            // Combines the price list and department updates in one procedure call. Ten values are
            // listed in the same order as their ten names.
            SqlParameter[] prms = null; //sp的參數集合
            clsSetStoredParameter clsSet = new clsSetStoredParameter();

            //UPD***价格表部门更改方法***
            prms = clsSet.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()), this.txtPurchaserNM.Text.ToString().Trim()
                    , Convert.ToInt32(this.txtEOSFAX.Text.ToString().Trim()), Convert.ToInt32(this.labAppointmentCorrespond.Text.ToString().Trim())
                    , Convert.ToInt32(this.labTimesCorrespond.Text.ToString().Trim()), Convert.ToInt32(this.txtCatalogue.Text.ToString().Trim())
                    , Convert.ToInt32(this.cboPriceList.Text.ToString().Trim()), Convert.ToInt32(this.txtGroupCD.Text.ToString().Trim()), Convert.ToInt32(this.cboDepCD.Text.ToString().Trim()), Convert.ToInt32(this.cboNumberOfTimes.Text.ToString().Trim())
                    , "@PurchaserCD", "@PurchaserName", "@EOSClassification", "@AppointmentCorrespond", "@TimesCorrespond"
                    , "@Catalogue", "@PriceList", "@GroupCD", "@DepartmentCD", "@NumberOfTimes");
            //設定Stored到
            getRunStoredTable("sp_OrderSchedulesUpdatePriAndDep", prms, "OrdSchedsPurchPriDep");

        }
        #endregion

        #region funPurchBasChanges 採購者基本
        ///<sumary>配送先 配送都道府縣
        private void funPurchBasChanges()
        {
            // Sends only the six purchaser basics. In case 9 it runs before
            // funPurchaserDeptChanges.
            SqlParameter[] prms = null; //sp的參數集合
            clsSetStoredParameter clsSet = new clsSetStoredParameter();


            //次員更新採購者基本本表
            prms = clsSet.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()), this.txtPurchaserNM.Text.ToString().Trim()
                , Convert.ToInt32(this.txtEOSFAX.Text.ToString().Trim()), Convert.ToInt32(this.labAppointmentCorrespond.Text.ToString().Trim())
                , Convert.ToInt32(this.labTimesCorrespond.Text.ToString().Trim()), Convert.ToInt32(this.cboNumberOfTimes.Text.ToString().Trim())
                , "@PurchaserCD", "@PurchaserName", "@EOSClassification", "@AppointmentCorrespond", "@TimesCorrespond", "@NumberOfTimes");
            //設定Stored到
            getRunStoredTable("sp_OrderSchedulesUpdatePurchaserBas", prms, "OrdSchedsPurchBas");

        }
        #endregion

        #region funPurchStorChanges 配送先
        ///<sumary>配送先
        private void funPurchStorChanges()
        {
            // Sends the purchaser basics plus the delivery destination code. The destination code
            // comes last, matching "@DeliveryDestinationCD" at the end of the names.
            SqlParameter[] prms = null; //sp的參數集合
            clsSetStoredParameter clsSet = new clsSetStoredParameter();

            //由於配送先的格採購者區分不同
            //UPD***配送先の更改***
            prms = clsSet.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()), this.txtPurchaserNM.Text.ToString().Trim()
                , Convert.ToInt32(this.txtEOSFAX.Text.ToString().Trim()), Convert.ToInt32(this.labAppointmentCorrespond.Text.ToString().Trim())
                , Convert.ToInt32(this.labTimesCorrespond.Text.ToString().Trim()), Convert.ToInt32(this.cboNumberOfTimes.Text.ToString().Trim())
                , Convert.ToInt32(this.cboDeliveryDestinationCD.Text.ToString().Trim())
                , "@PurchaserCD", "@PurchaserName", "@EOSClassification", "@AppointmentCorrespond", "@TimesCorrespond", "@NumberOfTimes", "@DeliveryDestinationCD");
            //設定Stored到
            getRunStoredTable("sp_OrderSchedulesUpdatePurchaserStor", prms, "OrdSchedsPurchStor");


        }
        #endregion

        #region funPurchaserDeptChanges 採購者部門
        ///採購者部門
        private void funPurchaserDeptChanges()
        {
            // Sends the purchaser basics with the delivery destination, group and department
            // codes. It is used for case 9 after the basics update.
            SqlParameter[] prms = null; //sp的參數集合
            clsSetStoredParameter clsSet = new clsSetStoredParameter();
            //次員更新採購者別部門表
            prms = clsSet.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()), this.txtPurchaserNM.Text.ToString().Trim()
                , Convert.ToInt32(this.txtEOSFAX.Text.ToString().Trim()), Convert.ToInt32(this.labAppointmentCorrespond.Text.ToString().Trim())
                , Convert.ToInt32(this.labTimesCorrespond.Text.ToString().Trim()), Convert.ToInt32(this.cboNumberOfTimes.Text.ToString().Trim())
                , Convert.ToInt32(this.cboDeliveryDestinationCD.Text.ToString().Trim()), Convert.ToInt32(this.txtGroupCD.Text.ToString().Trim()), Convert.ToInt32(this.cboDepCD.Text.ToString().Trim())
                , "@PurchaserCD", "@PurchaserName", "@EOSClassification", "@AppointmentCorrespond", "@TimesCorrespond"
                , "@NumberOfTimes", "@DeliveryDestinationCD", "@GroupCD", "@DepartmentCD");
            //設定Stored到
            getRunStoredTable("sp_OrderSchedulesUpdatePurchaserDept", prms, "OrdSchedsPurchaserDept");
        }
        #endregion

        #region funPurchDeptChanges 部門
        //部門

        private void funPurchDeptChanges()
        {
            // Like funPurchaserDeptChanges but without a delivery destination code. It is used for
            // the department-only case 4.
            SqlParameter[] prms = null; //sp的參數集合
            clsSetStoredParameter clsSet = new clsSetStoredParameter();
            //次員更新採購者別部門表
            prms = clsSet.setSqlParameter(Convert.ToInt32(cboPurchaserCD.Text.ToString().Trim()), this.txtPurchaserNM.Text.ToString().Trim()
                , Convert.ToInt32(this.txtEOSFAX.Text.ToString().Trim()), Convert.ToInt32(this.labAppointmentCorrespond.Text.ToString().Trim())
                , Convert.ToInt32(this.labTimesCorrespond.Text.ToString().Trim()), Convert.ToInt32(this.cboNumberOfTimes.Text.ToString().Trim())
                , Convert.ToInt32(this.txtGroupCD.Text.ToString().Trim()), Convert.ToInt32(this.cboDepCD.Text.ToString().Trim())
                , "@PurchaserCD", "@PurchaserName", "@EOSClassification", "@AppointmentCorrespond", "@TimesCorrespond"
                , "@NumberOfTimes", "@GroupCD", "@DepartmentCD");
            //設定Stored到
            getRunStoredTable("sp_OrderSchedulesUpdateDept", prms, "OrdSchedsPurchDept");
        
        }
        #endregion

        #region funTimeFormatConversion 時間轉換
        //時間轉換
        private bool IsTimes(string strTime)
        {
            // Accepts only text of exactly five characters in the form HH:MM. Longer text is
            // rejected here, and shorter text makes Substring throw, which the catch turns into
            // false.
            if (strTime.Length > 5)
            {
                return false;
            }
            else
            {
                try
                {
                    // For example, "09:30" splits into "09", ":" and "30" and passes. "9:30" has
                    // four characters and fails, and "25:00" fails on the hour.
                    string strfirstTime = strTime.Substring(0, 2);
                    string strCenterTime = strTime.Substring(2, 1);
                    string strLastTime = strTime.Substring(3, 2);

                    // Hours up to 24 are accepted, so "24:00" is valid, and minutes are checked
                    // against 59.
                    if (Convert.ToInt16(strfirstTime) > 24 || strCenterTime != ":"
                        || Convert.ToInt16(strLastTime) > 59)
                        return false;

                    return true;
                }
                catch { return false; }

            }
        }
        #endregion

        #region 時間轉換funSetTime
        /// <summary>
        /// Loads the time rows for the current purchaser up to the chosen number of times into ds
        /// as "OrderScheduleNumberOfTimes", and binds them to cboTimes.
        /// </summary>
        private void funSetTime()
        {

            string strSql = getstrSql(9);
            strSql += " where dbo.wrkOrderBook_GetLetter.PurchaserCD='";
            strSql += cboPurchaserCD.Text.ToString().Trim().Replace("'", "''");
            strSql += "'";
            // The number of times is compared as a quoted value with TimesID, so rows with a
            // TimesID up to that number are kept. For example, "3" keeps TimesID 1, 2 and 3.
            strSql += " and dbo.wrkOrderBook_GetLetter.TimesID <='";
            strSql += this.cboNumberOfTimes.Text.ToString().Trim().Replace("'", "''");
            strSql += "'";
            DataTable dt = getDataTable(strSql, "OrderScheduleNumberOfTimes");
            setExtComboBoxData(cboTimes, dt);
        }

        #endregion
        
        #region funGetMaxNumberOfTimes 回数取得
        /// <summary>
        /// Loads the purchaser's rows from the query text returned by getstrSql(11) into ds and
        /// returns nothing. The result is reached only through
        /// ds.Tables["OrderScheduleNumberOfTimes"].
        /// </summary>
        private void funGetMaxNumberOfTimes()
        {
            String strSql ;

            strSql = getstrSql(11);
            strSql += " where dbo.wrkOrderBook_Input.PurchaserCD='";
            strSql += cboPurchaserCD.Text.ToString().Trim().Replace("'", "''");
            strSql += "'";
            // Shares its table name with funSetTime, so a later funSetTime call replaces this
            // result.
            getDataTable(strSql, "OrderScheduleNumberOfTimes");
        }
        #endregion

        #region funsetFpScheduleData 改變fp中值時判斷
        /// <summary>
        /// Reloads the schedule rows from the query text returned by getstrSql(10) and shows them
        /// in fpsShow.
        /// </summary>
        private void funsetFpScheduleData()
        {
            DataTable dt;//取得資料
            String strSql;
            strSql = getstrSql(10);
            // On a query error dt is null, and that null is assigned to the sheet's DataSource.
            dt = getDataTable(strSql, "FpScheduleData");
            //Table的資料塞到FarPoint
            fpsShow.DataSource = dt;
        }
        #endregion 
    }
}
