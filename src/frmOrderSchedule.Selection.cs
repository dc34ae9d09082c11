/*
 * Handles row selection and highlighting in the fpsShow sheet of the order schedule form, plus a
 * few input guards. A mouse-up on the sheet paints the active row light sky blue through
 * funColorChange, which first resets every row to white. When a purchaser code is entered and
 * column 2 of that row is not blank, the handler then reloads related info, resets the login type
 * buttons, reruns the schedule search and reformats the sheet, in that order. funMatchColorChange
 * works the other way round: it picks a row to highlight from the text boxes, and the value from
 * getTypeIndex decides how column 2 text is parsed. The remaining handlers block arrow keys, reset
 * the form when the purchaser code is cleared, open the deposit schedule dialog and clear a
 * non-numeric times entry.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using TRE.Extensions;
using System.Data.SqlClient;

namespace TRIAL.WELLATRA.OrderPurchase
{
    public partial class frmOrderSchedule : System.Windows.Forms.Form
    {
        #region 宣言部
        private delegate void WriteLogHandler(bool isErrLog, string simpleMsg, string DetailMsg);
        #endregion

        #region メソッド部
        /// <summary>
        /// Spread上選択行をキーにして、取引先情報(利用先ＣＤ、利用先名称、ログイン種別）表示場合
        /// </summary>
        private void fpsShow_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Spreadのあれらの行が選択されることをチェックする
            if (fpsShow.Sheets[0].Rows.Count != 0)
            {
                //行インデックス取得
                int introwIndex = fpsShow.Sheets[0].ActiveRowIndex;

                //選択行背景色は水色になります。
                funColorChange(introwIndex);
                // The row is painted even when no purchaser code is entered; only the reload chain
                // below needs the code.
                if (this.txtPurchaserCD.Text.ToString() != string.Empty)
                {
                    ////情報の初期化し
                    intLoginTypeIndex = -1;

                    //明細一覧のデータ行数
                    if (fpsShow.Sheets[0].Rows.Count != 0)
                    {
                        //利用先CD
                        string strPurchaser;

                        //発注先CD
                        string strTarget;

                        // Any exception from the reload chain is written to the error log and
                        // shown in a message box, and the highlight already applied stays in
                        // place.
                        try
                        {
                            strPurchaser = txtPurchaserCD.Text.ToString().Trim();
                            // Column 2 of the active row is the selection key;
                            // funTargetColorChange and funMatchColorChange search this same
                            // column.
                            strTarget = fpsShow.Sheets[0].Cells[introwIndex, 2].Text.ToString().Trim();

                            // Both values must be non-blank after trimming, or the click only
                            // changes the highlight. The layout call comes last, so it applies to
                            // whatever funOrderSelect left in the sheet.
                            if (strTarget != "" && strPurchaser != "")
                            {
                                //「取引先情報」Formから関連情報を取得
                                getInfo();

                                //ボタンの初期化
                                setLoginTypeEnableAndNull();

                                //予約情報検索
                                funOrderSelect();

                                //spread agin layout
                                fpspreadformat();
                            }
                        }
                        catch (Exception exp)
                        {
                            //エラーログ
                            WriteLog(true, "spreadを選択の間、エラー発生", exp.Message);
                            //エラー処理
                            MessageBox.Show(this, exp.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// 選択行指定処理
        /// </summary>
        /// <param name="introwIndex"></param>
        private void funColorChange(int introwIndex)
        {

            //一時選択行は水色に変更
            for (int i = 0; i < fpsShow.Sheets[0].Rows.Count; i++)
                fpsShow.Sheets[0].Rows[i].BackColor = Color.White;


            // introwIndex must be a valid row index, or the indexer fails. Only one row ends up
            // blue, because every row was reset to white just above.
            fpsShow.Sheets[0].Rows[introwIndex].BackColor = Color.LightSkyBlue;
        }

        /// <summary>
        /// 選択行指定処理
        /// </summary>
        /// <param name="strText"></param>
        private void funTargetColorChange(string strText)
        {
            //行数
            for (int i = 0; i < fpsShow.Sheets[0].Rows.Count; i++)
            {
                // The raw cell text is used without trimming, so the comparison below needs an
                // exact match, spaces included.
                string strRowName = fpsShow.Sheets[0].Cells[i, 2].Text;

                // Every row is checked. With duplicate matches the last one stays blue and active,
                // because each funColorChange call clears the earlier highlight.
                if (strText == strRowName)
                {
                    //一時選択行は水色に変更
                    funColorChange(i);

                    fpsShow.ActiveSheet.SetActiveCell(i, 2);
                }
            }
        }

        /// <summary>
        /// 検索条件に基づき、フォーカスを移動処理
        /// </summary>
        private void funMatchColorChange()
        {
            // Loop index shared by the three scanning cases, 5, 8 and 9.
            int introwIndex = 0;

            //Spread情報、お客さん源泉別色判断する
            int intLoginType = getTypeIndex(intLoginTypeIndex);

            //Spread興エリアのＣＤ＋
            string strTarget = string.Empty;

            //検品済み課題コード
            string strBumonCD = string.Empty;

            //Spread情報
            string strNouHinCD = string.Empty;

            //区切文字位置
            int intSlashOf = 0;

            //区切文字位置
            int intColonOf = 0;

            //部署
            string strDepCD = this.txtDepNM.Text.Substring(this.txtDepNM.Text.IndexOf("/") + 1).ToString().Trim();

            //発注先エリア
            string strRegionNM = this.txtRegionNM.Text.ToString();

            // strDepCD is the trimmed text after the first '/' in txtDepNM, so '12/ABC' gives
            // 'ABC'. With no '/', IndexOf returns -1, the substring starts at 0, and the whole
            // text is used. Only the values 0, 1, 4, 5, 8 and 9 act; any other value leaves the
            // current highlight as it is.
            switch (intLoginType)
            {
                //  納入先
                case 0: // 検索情報==空白
                    // Highlights row 0 without moving the active cell.
                    funColorChange(0);
                    break;
                
                

                //BNTコード
                case 1:

                    //Spread興エリアの値
                    funTargetColorChange(strRegionNM);
                    // Case 1 matches column 2 against the whole, untrimmed txtRegionNM text.
                    break;

                //課コード
                case 4:
                    //Spread興エリアの値
                    funTargetColorChange(strDepCD);
                    // Case 4 matches against strDepCD, the part after the slash, not against the
                    // full department text.
                    break;

                //部コード
                case 5:
                    //Spread行数
                    for (introwIndex = 0; introwIndex < fpsShow.Sheets[0].Rows.Count; introwIndex++)
                    {

                        //Spread興エリアのＣＤ
                        strTarget = fpsShow.Sheets[0].Cells[introwIndex, 2].Text;

                        //「ＣＤ＋名称」に区切文字位置確認
                        intSlashOf = strTarget.IndexOf("/");

                        //区切文字は有
                        if (intSlashOf > 0)
                        {
                            //取引先の名称あらかじめ取る
                            strRegionNM = strTarget.Substring(strTarget.IndexOf("/") + 1).ToString().Trim();

                            //取引先のＣＤあらかじめ取る
                            strBumonCD = strTarget.Substring(0, strTarget.IndexOf("/")).ToString().Trim();


                            // Rows look like 'code/name'. For 'D10 / East', strBumonCD is 'D10'
                            // and strRegionNM is 'East'. A row matches when the code equals
                            // strDepCD and the name equals the untrimmed txtRegionNM text. The
                            // check intSlashOf > 0 skips rows with no slash or a leading slash.
                            if (strBumonCD == strDepCD && this.txtRegionNM.Text == strRegionNM)
                            {
                                //一時選択行は水色に変更
                                funColorChange(introwIndex);

                                //このセルを位置
                                fpsShow.ActiveSheet.SetActiveCell(introwIndex, 2);
                            }

                        }//end if (intSlashOf > 0)
                    }
                    break;

                //品番
                case 8:
                    // Case 8 takes only rows that have a ':' after position 0 and no '/'. The code
                    // is the trimmed text before the colon, so 'N05 : Depot' gives 'N05', and it
                    // is compared with txtNouHinCD.
                    for (introwIndex = 0; introwIndex < fpsShow.Sheets[0].Rows.Count; introwIndex++)
                    {
                        // Spread情報の値
                        strTarget = fpsShow.Sheets[0].Cells[introwIndex, 2].Text;

                        //「ＣＤ＋名称」に区切文字位置確認
                        intSlashOf = strTarget.IndexOf("/");

                        //「ＣＤ＋名称」に区切文字位置確認
                        intColonOf = strTarget.IndexOf(":");

                        //区切文字は有
                        if (intColonOf > 0 && intSlashOf == -1)
                        {
                            //納入先ＣＤあらかじめ取る
                            strNouHinCD = strTarget.Substring(0, intColonOf).ToString().Trim();

                            //納入先ＣＤのチック
                            if (this.txtNouHinCD.Text == strNouHinCD)
                            {
                                //一時選択行は水色に変更
                                funColorChange(introwIndex);

                                //このセルを位置
                                fpsShow.ActiveSheet.SetActiveCell(introwIndex, 2);
                            }
                        }
                    }
                    break;

                //ＢＮＴ品番
                case 9:
                    // Case 9 takes rows that have both '/' and ':' after position 0. For
                    // 'N05:Depot/Sales', strNouHinCD is 'N05' and strRegionNM is 'Sales'. The row
                    // matches when the text after the slash equals strDepCD and the code before
                    // the colon equals txtNouHinCD.
                    for (introwIndex = 0; introwIndex < fpsShow.Sheets[0].Rows.Count; introwIndex++)
                    {
                        // Spread情報の値
                        strTarget = fpsShow.Sheets[0].Cells[introwIndex, 2].Text;

                        //「ＣＤ＋名称」に区切文字位置確認
                        intSlashOf = strTarget.IndexOf("/");

                        //「ＣＤ＋名称」に区切文字位置確認
                        intColonOf = strTarget.IndexOf(":");

                        //区切文字は有
                        if (intSlashOf > 0 && intColonOf > 0)
                        {
                            //納入先ＣＤあらかじめ取る
                            strNouHinCD = strTarget.Substring(0, intColonOf).ToString().Trim();

                            //取引先の名称あらかじめ取る
                            strRegionNM = strTarget.Substring(intSlashOf + 1).ToString().Trim();

                            //納入先ＣＤと発注先エリアのチック
                            if (strRegionNM == strDepCD && this.txtNouHinCD.Text == strNouHinCD)
                            {
                                //一時選択行は水色に変更
                                funColorChange(introwIndex);

                                fpsShow.ActiveSheet.SetActiveCell(introwIndex, 2);
                            }
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// 「画面の表示状態」ボタンクリック処理
        /// </summary>
        private void btnYoya_Click(object sender, System.EventArgs e)
        {
            // An exception while opening the dialog or resetting the form is logged and shown, not
            // passed on.
            try
            {
                // The dialog is built with the current strUserRole.
                frmDepositOrderSchedule frmData = new frmDepositOrderSchedule(this.strUserRole);

                frmData.ShowDialog();
                // ShowDialog is modal, so the log line and frmOrderScheduleIni run only after the
                // dialog closes. A form shown with ShowDialog is not disposed on close, hence the
                // explicit Dispose.
                frmData.Dispose();

                //ログ出力
                WriteLog(false, "予約開始", "");

                //ボタンの初期化
                frmOrderScheduleIni();
            }
            catch (Exception exc)
            {
                //エラーログ
                WriteLog(true, "予約間、エラー発生", exc.Message);
                //エラー処理
                MessageBox.Show(this, exc.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 方向キー禁止
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks the key as handled, so the four arrow keys are swallowed before
            // the focused control, the sheet included, can act on them. All other keys go through
            // the normal path.
            switch (keyData)
            {
                case Keys.Left:   //左矢印キー
                case Keys.Right:  //右矢印キー
                case Keys.Up:     //上矢印キー
                case Keys.Down:   //下矢印キー
                    return true;
                default:
                    //上記以外の場合は、基本クラスのメソッドを実行
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// 利用先CDを消す場合、画面初期化し、ログイン種別buttenを灰色に戻す
        /// </summary>
        private void txtPurchaserCD_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit but resets the form only when the box becomes empty.
            if (this.txtPurchaserCD.Text == string.Empty)
            {
                frmOrderScheduleIni();

                // Set after frmOrderScheduleIni, so the list ends up disabled whatever the reset
                // set it to.
                lstLoginType.Enabled = false;
                
            }
        }

        /// <summary>
        /// 利用先CDがNULLの場合、利用先CDを注意
        /// </summary>
        private void txtPurchaserCD_Leave(object sender, EventArgs e)
        {
            // An empty box pulls focus back to itself, so the user is sent back to enter a code.
            if (this.txtPurchaserCD.Text.Length == 0) this.txtPurchaserCD.Focus();
        }

        /// <summary>
        /// コンボボックスの＜回数＞「半角数字」を入力チック
        /// </summary>
        private void cboTimes_Leave(object sender, EventArgs e)
        {
            //コンボボックスの＜回数＞
            try
            {
                //#十進数の数字列を、等価な 16 ビット符号付き整数を表す Int16 に変換
                Convert.ToInt16(this.cboTimes.Text);
            }
            catch
            {
                // Text that Convert.ToInt16 rejects is cleared. This covers non-digits and numbers
                // outside -32768 to 32767, such as '40000'. An empty box also fails the conversion
                // and stays empty.
                this.cboTimes.Text = "";
            }
        }
        #endregion
    }
}
