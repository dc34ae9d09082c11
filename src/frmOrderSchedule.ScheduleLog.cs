/*
 * Works out which order-schedule rows changed for one supplier and turns that into up to three
 * log-writing SQL statements, plus handlers for the form's times controls and its start-up reset.
 * GetScheduleLogCondition compares the rows held in ScheduleTable, the earlier state, with the
 * schedule freshly read through getstrSql(15). It goes level by level (0, 1, 4, 5, 8, 9) and adds
 * a condition fragment to a delete, update or insert list for each level or key that vanished,
 * changed or appeared. All SQL text comes from script files that getstrSql loads by number, and
 * placeholders are filled by plain string replacement. The finished statements are left in the
 * form fields strDeleteLog, strUpdateLog and strInsertLog for other code to run.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;



using TRIAL.WELLATRA.ClassLibrary;
namespace TRIAL.WELLATRA.OrderPurchase
{
	public partial class frmOrderSchedule : System.Windows.Forms.Form
	{        
        /// <summary>
        /// Builds the three log statements for supplier strPursCD. Rows of ScheduleTable are the
        /// "before" side and the table from getstrSql(15) is the "after" side. The update stage
        /// removes each matched after-row from dtbSchedule, so whatever is left afterwards counts
        /// as newly inserted. Each level follows the same pattern: if the before side has rows and
        /// the after side has none, the level-wide condition goes to the delete list. Otherwise
        /// every key from a per-supplier key query is checked for deletion or change. Rows are
        /// compared by position, so both tables must return matching rows in the same order.
        /// </summary>
        private void GetScheduleLogCondition(string strPursCD)
        {
            int i,j,k;
            string strBefore = string.Empty;
            string strAfter = string.Empty;
            string strSqlSchedule = this.getstrSql(15);
            string strSqlWriteLog = this.getstrSql(16);
            string LoginID = PubSection.Instance.UserID.ToString();
            string strWhereDel = "";
            string strWhereUpd = "";
            string strWhereIns = "";
            // The output fields are cleared first, so a call that finds no differences leaves all
            // three statements empty rather than keeping those of an earlier call.
            strDeleteLog = "";
            strUpdateLog = "";
            strInsertLog = "";

            // The user and supplier go into the log template as plain text before any condition is
            // added. Each of the three final statements is then made from this one shared
            // template.
            strSqlWriteLog = strSqlWriteLog.Replace("@UserID", LoginID);
            strSqlWriteLog = strSqlWriteLog.Replace("@supplier", strPursCD);
            

            // One condition template is copied once per schedule level, and the copies are later
            // filled per key. At levels 1, 4, 5, 8 and 9 the "--@" marker text is stripped only
            // when per-key conditions are needed. When the whole level changes, the copy is used
            // with its markers left in.
            string strLogCondition = getstrSql(26);
            string strSchedule_0 = strLogCondition.Replace("@schedlevel", "0");
            string strSchedule_1 = strLogCondition.Replace("@schedlevel", "1");
            string strSchedule_2 = strLogCondition.Replace("@schedlevel", "2");
            string strSchedule_3 = strLogCondition.Replace("@schedlevel", "3");
            string strSchedule_4 = strLogCondition.Replace("@schedlevel", "4");
            string strSchedule_5 = strLogCondition.Replace("@schedlevel", "5");
            string strSchedule_6 = strLogCondition.Replace("@schedlevel", "6");
            string strSchedule_7 = strLogCondition.Replace("@schedlevel", "7");
            string strSchedule_8 = strLogCondition.Replace("@schedlevel", "8");
            string strSchedule_9 = strLogCondition.Replace("@schedlevel", "9");

            // Level 0 is always treated as the single destination 0, so its marker is removed and
            // its location fixed up front, whichever branch later uses it.
            strSchedule_0 = strSchedule_0.Replace("--@loc", "");
            strSchedule_0 = strSchedule_0.Replace("@location", "0");

            // This is the current schedule for comparison. Rows are removed from this local table
            // as they are matched, and the insertion stage depends on that shrinking.
            DataTable dtbSchedule = getDataTable(strSqlSchedule, "CurrentSchedule");

            // The column count of the fresh table bounds the comparison loops for both sides.
            // ScheduleTable rows are indexed with the same positions, so the two tables are taken
            // to share one column layout.
            int intColumns = dtbSchedule.Columns.Count;
            // At level 0 only rows with destination 0 take part. If the before side has none, any
            // such after-rows are left for the insertion stage to report.
            DataRow[] drBefore = ScheduleTable.Select("Schedulelevel=0 and DeliveryDestinationCD=0");
            DataRow[] drAfter;
            
           
            
            if (drBefore.Length != 0)
            {
                drAfter = dtbSchedule.Select("Schedulelevel=0 and DeliveryDestinationCD=0");
                // Every level-0 row is gone from the current data, so the whole level is logged as
                // deleted.
                if (drAfter.Length == 0)
                    strWhereDel = strWhereDel + strSchedule_0;
                else
                {
                    // With equal counts the rows are compared pair by pair. With unequal counts
                    // the level is logged as updated without any comparison.
                    if (drBefore.Length == drAfter.Length)
                    {
                        for (i = 0; i < drBefore.Length; i++)
                        {
                            // Only columns from index 11 on are compared. Columns 0 to 10 never
                            // count as a change.
                            for (j = 11; j < intColumns; j++)
                            {
                                // A blank or DBNull cell counts as "False", so an empty value and
                                // the text False compare as equal.
                                strBefore = drBefore[i][j].ToString().Trim() == ""
                                    ? "False"
                                    : drBefore[i][j].ToString().Trim();
                                strAfter = drAfter[i][j].ToString().Trim() == ""
                                    ? "False"
                                    : drAfter[i][j].ToString().Trim();
                                if (strBefore != strAfter)
                                    break;
                            }
                            // The inner loop stops early only on a difference, so j below
                            // intColumns means row i differed and the outer loop stops as well.
                            if (j < intColumns)
                                break;
                        }
                        // For example, with two rows on each side and a difference in row 1 at
                        // column 13, the inner loop breaks with j = 13 and the outer with i = 1.
                        // Because 1 < 2, one update fragment is added. If nothing differs, i ends
                        // at 2 and nothing is logged.
                        if (i < drBefore.Length)
                            strWhereUpd = strWhereUpd + strSchedule_0;

                    }
                    else
                        strWhereUpd = strWhereUpd + strSchedule_0;

                    // Matched after-rows are removed whether or not they changed, so the insertion
                    // stage does not report them as new.
                    foreach (DataRow dr in drAfter)
                        dtbSchedule.Rows.Remove(dr);
                }
            }
            // Level 1 is compared per region, keyed on RegionLayer_1.
            DataRow[] drBefore_1 = ScheduleTable.Select("Schedulelevel=1");
            DataRow[] drAfter_1;
            string strSqlCo;
            DataTable dtbCo;
            if (drBefore_1.Length != 0)
            {
                drAfter_1 = dtbSchedule.Select("Schedulelevel=1");
                // The whole level was dropped, so one delete fragment covers it, still carrying
                // its "--@co" marker.
                if (drAfter_1.Length == 0)
                    strWhereDel = strWhereDel + strSchedule_1;
                else 
                {
                    // With the marker text removed, the per-region placeholder "@colevel_1" is
                    // what varies between fragments.
                    strSchedule_1 = strSchedule_1.Replace("--@co", "");
                    strSqlCo = getstrSql(17);
                    strSqlCo = strSqlCo.Replace("@supplier", strPursCD);
                    // Its first column is used as the region key for each comparison. Regions that
                    // appear only in the current data and not in this list stay in dtbSchedule for
                    // the insertion stage.
                    dtbCo = getDataTable(strSqlCo, "County");
                    for (i = 0; i < dtbCo.Rows.Count; i++)
                    {
                        // The key is spliced into the filter text unquoted, so the Select
                        // expression reads it as a number or a column value, not as a string
                        // literal.
                        drBefore_1 = ScheduleTable.Select("Schedulelevel=1 AND RegionLayer_1=" + dtbCo.Rows[i][0].ToString());
                        drAfter_1 = dtbSchedule.Select("Schedulelevel=1 AND RegionLayer_1=" + dtbCo.Rows[i][0].ToString());

                        // The region existed before but has no current rows, so it is logged as
                        // deleted.
                        if (drAfter_1.Length == 0)
                            strWhereDel = strWhereDel + strSchedule_1.Replace("@colevel_1", dtbCo.Rows[i][0].ToString());
                        else
                        {
                            if (drBefore_1.Length == drAfter_1.Length)
                            {
                                for (j = 0; j < drBefore_1.Length; j++)
                                {
                                    for (k = 11; k < intColumns; k++)
                                    {
                                        strBefore = drBefore_1[j][k].ToString().Trim() == ""
                                            ? "False"
                                            : drBefore_1[j][k].ToString().Trim();
                                        strAfter = drAfter_1[j][k].ToString().Trim() == ""
                                            ? "False"
                                            : drAfter_1[j][k].ToString().Trim();
                                        if (strBefore != strAfter)
                                            break;
                                    }
                                    if (k < intColumns)
                                        break;
                                }
                                if (j < drBefore_1.Length)
                                    strWhereUpd = strWhereUpd + strSchedule_1.Replace("@colevel_1", dtbCo.Rows[i][0].ToString());
                            }
                            else
                                strWhereUpd = strWhereUpd + strSchedule_1.Replace("@colevel_1", dtbCo.Rows[i][0].ToString());
                            // As at level 0, matched rows for this region leave the local table,
                            // changed or not.
                            foreach (DataRow dr in drAfter_1)
                                dtbSchedule.Rows.Remove(dr);
                        }
                    }
                    
                }
            }
            // Level 4 is compared per product, keyed on the pair ProcductLayer_1 and
            // ProcductLayer_2 taken from the first two columns of the product query.
            DataRow[] drBefore_4 = ScheduleTable.Select("Schedulelevel=4");
            DataRow[] drAfter_4;
            string strSqlProd;
            DataTable dtbProd;

            if (drBefore_4.Length != 0)
            {
                drAfter_4 = dtbSchedule.Select("Schedulelevel=4");
                
                if (drAfter_4.Length == 0)
                    strWhereDel = strWhereDel + strSchedule_4;
                else 
                {
                    // The "--@prod" marker text is stripped so the two product placeholders differ
                    // per fragment.
                    strSchedule_4 = strSchedule_4.Replace("--@prod", "");
                    strSqlProd = getstrSql(20);
                    strSqlProd = strSqlProd.Replace("@supplier", strPursCD);
                    dtbProd = getDataTable(strSqlProd, "Product");
                    for (i = 0; i < dtbProd.Rows.Count; i++)
                    {
                        drBefore_4 = ScheduleTable.Select("Schedulelevel=4 AND ProcductLayer_1=" + dtbProd.Rows[i][0].ToString() + " AND ProcductLayer_2=" + dtbProd.Rows[i][1].ToString());
                        drAfter_4 = dtbSchedule.Select("Schedulelevel=4 AND ProcductLayer_1=" + dtbProd.Rows[i][0].ToString() + "AND ProcductLayer_2=" + dtbProd.Rows[i][1].ToString());

                        if (drAfter_4.Length == 0)
                        {
                            strWhereDel = strWhereDel + strSchedule_4.Replace("@prodlevel_1" ,  dtbProd.Rows[i][0].ToString());
                            // The second placeholder is replaced across the whole accumulated
                            // string. Earlier fragments were already filled, so only the fragment
                            // just appended still carries it.
                            strWhereDel = strWhereDel.Replace("@prodlevel_2" ,  dtbProd.Rows[i][1].ToString());
                        }
                        else
                        {
                            if (drBefore_4.Length == drAfter_4.Length)
                            {
                                for (j = 0; j < drBefore_4.Length; j++)
                                {
                                    for (k = 11; k < intColumns; k++)
                                    {
                                        strBefore = drBefore_4[j][k].ToString().Trim() == ""
                                            ? "False"
                                            : drBefore_4[j][k].ToString().Trim();
                                        strAfter = drAfter_4[j][k].ToString().Trim() == ""
                                            ? "False"
                                            : drAfter_4[j][k].ToString().Trim();
                                        if (strBefore != strAfter)
                                            break;
                                    }
                                    if (k < intColumns)
                                        break;
                                }
                                if (j < drBefore_4.Length)
                                {
                                    // The two-step fill works as it does for deletes: the first
                                    // level is replaced in the new fragment alone, and the second
                                    // across the accumulated list.
                                    strWhereUpd = strWhereUpd + strSchedule_4.Replace("@prodlevel_1", dtbProd.Rows[i][0].ToString());
                                    strWhereUpd = strWhereUpd.Replace("@prodlevel_2", dtbProd.Rows[i][1].ToString());
                                }
                            }
                            else
                            {
                                strWhereUpd = strWhereUpd + strSchedule_4.Replace("@prodlevel_1", dtbProd.Rows[i][0].ToString());
                                strWhereUpd = strWhereUpd.Replace("@prodlevel_2", dtbProd.Rows[i][1].ToString());
                            }
                            // Only rows matched in this pass are removed. Rows whose product pair
                            // is not in the key query stay in dtbSchedule for the insertion stage.
                            foreach (DataRow dr in drAfter_4)
                                dtbSchedule.Rows.Remove(dr);

                        }
                    }
                }
            }
            // Level 5 keys on region plus the two product layers, read from the first three
            // columns of the co-product query.
            DataRow[] drBefore_5 = ScheduleTable.Select("Schedulelevel=5");
            DataRow[] drAfter_5;
            string strSqlCoProd;
            DataTable dtbCoProd;
            if (drBefore_5.Length != 0)
            {
                drAfter_5 = dtbSchedule.Select("Schedulelevel=5");
                if (drAfter_5.Length == 0)
                    strWhereDel = strWhereDel + strSchedule_5;
                else
                {
                    // Both the region and product markers are stripped, so three placeholders are
                    // filled per fragment.
                    strSchedule_5 = strSchedule_5.Replace("--@co", "");
                    strSchedule_5 = strSchedule_5.Replace("--@prod", "");
                    strSqlCoProd = getstrSql(21);
                    strSqlCoProd = strSqlCoProd.Replace("@supplier", strPursCD);
                    dtbCoProd = getDataTable(strSqlCoProd, "CoProd");
                    for (i = 0; i < dtbCoProd.Rows.Count; i++)
                    {
                         // Both sides are filtered with the same three-part key, so the counts and
                         // pairwise comparison below cover one key at a time.
                         drBefore_5 = ScheduleTable.Select("Schedulelevel=5 AND RegionLayer_1="
                            + dtbCoProd.Rows[i][0].ToString() + " AND ProcductLayer_1="
                            + dtbCoProd.Rows[i][1].ToString() + " AND ProcductLayer_2="
                            + dtbCoProd.Rows[i][2].ToString());
                        drAfter_5 = dtbSchedule.Select("Schedulelevel=5 AND RegionLayer_1="
                            + dtbCoProd.Rows[i][0].ToString() + " AND ProcductLayer_1="
                            + dtbCoProd.Rows[i][1].ToString() + " AND ProcductLayer_2="
                            + dtbCoProd.Rows[i][2].ToString());
                        
                        
                        // No current rows for the key means a deletion. The region goes into the
                        // new fragment and both product levels are then filled across the
                        // accumulated delete list.
                        if (drAfter_5.Length == 0)
                        {
                            strWhereDel = strWhereDel + strSchedule_5.Replace("@colevel_1", dtbCoProd.Rows[i][0].ToString());
                            strWhereDel = strWhereDel.Replace("@prodlevel_1", dtbCoProd.Rows[i][1].ToString());
                            strWhereDel = strWhereDel.Replace("@prodlevel_2", dtbCoProd.Rows[i][2].ToString());
                        }
                        else if (drBefore_5.Length == drAfter_5.Length)
                        {
                            // This is the same positional comparison as at the other levels. j
                            // below the row count after the loop marks the key as changed.
                            for (j = 0; j < drBefore_5.Length; j++)
                            {
                                for (k = 11; k < intColumns; k++)
                                {
                                    strBefore = drBefore_5[j][k].ToString().Trim() == ""
                                        ? "False"
                                        : drBefore_5[j][k].ToString().Trim();
                                    strAfter = drAfter_5[j][k].ToString().Trim() == ""
                                        ? "False"
                                        : drAfter_5[j][k].ToString().Trim();
                                    if (strBefore != strAfter)
                                        break;
                                }
                                if (k < intColumns)
                                    break;
                            }
                            if (j < drBefore_5.Length)
                            {
                                strWhereUpd = strWhereUpd + strSchedule_5.Replace("@colevel_1", dtbCoProd.Rows[i][0].ToString());
                                strWhereUpd = strWhereUpd.Replace("@prodlevel_1", dtbCoProd.Rows[i][1].ToString());
                                strWhereUpd = strWhereUpd.Replace("@prodlevel_2", dtbCoProd.Rows[i][2].ToString());
                            }
                        }
                        else
                        {
                            // At level 5 matched rows are not removed from dtbSchedule here. The
                            // insertion stage therefore sees them again and filters them out with
                            // its own before-table check.
                            strWhereUpd = strWhereUpd + strSchedule_5.Replace("@colevel_1", dtbCoProd.Rows[i][0].ToString());
                            strWhereUpd = strWhereUpd.Replace("@prodlevel_1", dtbCoProd.Rows[i][1].ToString());
                            strWhereUpd = strWhereUpd.Replace("@prodlevel_2", dtbCoProd.Rows[i][2].ToString());
                        }
                    }
                }
            }
            // Level 8 is compared per delivery destination, keyed on DeliveryDestinationCD from
            // the first column of the location query.
            DataRow[] drBefore_8 = ScheduleTable.Select("Schedulelevel=8");
            DataRow[] drAfter_8;
            if (drBefore_8.Length != 0)
            {
                drAfter_8 = dtbSchedule.Select("Schedulelevel=8");
                if (drAfter_8.Length == 0)
                    strWhereDel = strWhereDel + strSchedule_8;
                else
                {
                    // Once "--@loc" is stripped, "@location" takes each destination code in turn.
                    strSchedule_8 = strSchedule_8.Replace("--@loc", "");
                    string strSqlLoc = getstrSql(24);
                    strSqlLoc = strSqlLoc.Replace("@supplier", strPursCD);
                    DataTable dtbLoc = getDataTable(strSqlLoc, "Location");

                    for (i = 0; i < dtbLoc.Rows.Count; i++)
                    {
                       // This also includes destination 0, which at level 0 was handled only under
                       // level 0's own filter.
                       drBefore_8 = ScheduleTable.Select("Schedulelevel=8 AND DeliveryDestinationCD=" + dtbLoc.Rows[i][0].ToString());
                       drAfter_8 = dtbSchedule.Select("Schedulelevel=8 AND DeliveryDestinationCD=" + dtbLoc.Rows[i][0].ToString());

                       if (drAfter_8.Length == 0)
                           strWhereDel = strWhereDel + strSchedule_8.Replace("@location", dtbLoc.Rows[i][0].ToString());
                       else
                        {
                            if (drBefore_8.Length == drAfter_8.Length)
                            {
                                for (j = 0; j < drBefore_8.Length; j++)
                                {
                                    for (k = 11; k < intColumns; k++)
                                    {
                                        strBefore = drBefore_8[j][k].ToString().Trim() == ""
                                            ? "False"
                                            : drBefore_8[j][k].ToString().Trim();
                                        strAfter = drAfter_8[j][k].ToString().Trim() == ""
                                            ? "False"
                                            : drAfter_8[j][k].ToString().Trim();
                                        if (strBefore != strAfter)
                                            break;
                                    }
                                    if (k < intColumns)
                                        break;
                                }
                                if (j < drBefore_8.Length)
                                    strWhereUpd = strWhereUpd + strSchedule_8.Replace("@location", dtbLoc.Rows[i][0].ToString());
                            }
                            else
                                strWhereUpd = strWhereUpd + strSchedule_8.Replace("@location", dtbLoc.Rows[i][0].ToString());

                            // Matched destination rows leave the local table, so only destinations
                            // missing from the key list reach the insertion stage.
                            foreach (DataRow dr in drAfter_8)
                                dtbSchedule.Rows.Remove(dr);
                        }
                    }
                }
            }
            // Level 9 keys on destination plus the two product layers, from the first three
            // columns of the location-product query.
            DataRow[] drBefore_9 = ScheduleTable.Select("Schedulelevel=9");
            DataRow[] drAfter_9;
            string strSqlLocProd;
            DataTable dtbLocProd;
            if (drBefore_9.Length != 0)
            {
                drAfter_9 = dtbSchedule.Select("Schedulelevel=9");
                if (drAfter_9.Length == 0)
                    strWhereDel = strWhereDel + strSchedule_9;
                else
                {
                    // Both the location and product markers are stripped before the per-key
                    // fragments are built.
                    strSchedule_9 = strSchedule_9.Replace("--@loc", "");
                    strSchedule_9 = strSchedule_9.Replace("--@prod", "");
                    strSqlLocProd = getstrSql(25);
                    strSqlLocProd = strSqlLocProd.Replace("@supplier", strPursCD);
                    dtbLocProd = getDataTable(strSqlLocProd, "LocProd");
                    for (i = 0; i < dtbLocProd.Rows.Count; i++)
                    {
                        drBefore_9 = ScheduleTable.Select("Schedulelevel=9 AND DeliveryDestinationCD="
                            + dtbLocProd.Rows[i][0].ToString() + " AND ProcductLayer_1="
                            + dtbLocProd.Rows[i][1].ToString() + " AND ProcductLayer_2="
                            + dtbLocProd.Rows[i][2].ToString());
                        drAfter_9 = dtbSchedule.Select("Schedulelevel=9 AND DeliveryDestinationCD="
                            + dtbLocProd.Rows[i][0].ToString() + " AND ProcductLayer_1="
                            + dtbLocProd.Rows[i][1].ToString() + " AND ProcductLayer_2="
                            + dtbLocProd.Rows[i][2].ToString());

                        // The location is replaced in the new fragment alone, and the product
                        // levels across the delete list, matching the level-5 pattern.
                        if (drAfter_9.Length == 0)
                        {
                            strWhereDel = strWhereDel + strSchedule_9.Replace("@location" , dtbLocProd.Rows[i][0].ToString());
                            strWhereDel = strWhereDel.Replace("@prodlevel_1" ,  dtbLocProd.Rows[i][1].ToString());
                            strWhereDel = strWhereDel.Replace("@prodlevel_2" ,  dtbLocProd.Rows[i][2].ToString());
                        }
                        else if (drBefore_9.Length == drAfter_9.Length)
                        {
                            // The comparison runs from column 11 with blanks read as "False", as
                            // at every level.
                            for (j = 0; j < drBefore_9.Length; j++)
                            {
                                for (k = 11; k < intColumns; k++)
                                {
                                    strBefore = drBefore_9[j][k].ToString().Trim() == ""
                                        ? "False"
                                        : drBefore_9[j][k].ToString().Trim();
                                    strAfter = drAfter_9[j][k].ToString().Trim() == ""
                                        ? "False"
                                        : drAfter_9[j][k].ToString().Trim();
                                    if (strBefore != strAfter)
                                        break;
                                }
                                if (k < intColumns)
                                    break;
                            }
                            if (j < drBefore_9.Length)
                            {
                                strWhereUpd = strWhereUpd + strSchedule_9.Replace("@location", dtbLocProd.Rows[i][0].ToString());
                                strWhereUpd = strWhereUpd.Replace("@prodlevel_1", dtbLocProd.Rows[i][1].ToString());
                                strWhereUpd = strWhereUpd.Replace("@prodlevel_2", dtbLocProd.Rows[i][2].ToString());
                            }
                        }
                        else
                        {
                            // As at level 5, level-9 rows are not removed here, and the insertion
                            // stage's before-table check keeps keys that existed earlier from
                            // being logged as inserted.
                            strWhereUpd = strWhereUpd + strSchedule_9.Replace("@location", dtbLocProd.Rows[i][0].ToString());
                            strWhereUpd = strWhereUpd.Replace("@prodlevel_1", dtbLocProd.Rows[i][1].ToString());
                            strWhereUpd = strWhereUpd.Replace("@prodlevel_2", dtbLocProd.Rows[i][2].ToString());
                        }
                        
                    }
                }
            }

            // Whatever is still in dtbSchedule was not matched by the update stage and is a
            // candidate for the insert list.
            if (dtbSchedule.Rows.Count != 0)
            {
                // Level-0 rows are left here only when the before side had none, so the whole
                // level counts as inserted.
                if (dtbSchedule.Select("Schedulelevel=0 and DeliveryDestinationCD=0").Length != 0)
                    strWhereIns = strWhereIns + strSchedule_0;
                
                // When the before side had no level-1 rows at all, one level-wide fragment is
                // added. Otherwise one fragment is added per remaining region.
                DataRow[] drInsCo=dtbSchedule.Select("Schedulelevel=1");
                if (drInsCo.Length != 0)
                    if (ScheduleTable.Select("Schedulelevel=1").Length == 0)
                        strWhereIns = strWhereIns + strSchedule_1;
                    else
                    {
                        // The "--@co" marker text is stripped here because this branch may be
                        // reached without the update stage having stripped it.
                        strSchedule_1 = strSchedule_1.Replace("--@co", "");
                        // Each pass takes the first remaining row's region, logs it, removes every
                        // row with that region and selects again. The loop ends once no level-1
                        // rows remain, for example after two passes when the leftovers hold
                        // regions 3 and 7.
                        do
                        {
                            string strCD = drInsCo[0]["RegionLayer_1"].ToString();
                            strWhereIns = strWhereIns + strSchedule_1.Replace("@colevel_1", strCD);
                            foreach (DataRow dr in dtbSchedule.Select("Schedulelevel=1 AND RegionLayer_1=" + strCD))
                                dtbSchedule.Rows.Remove(dr);
                            drInsCo = dtbSchedule.Select("Schedulelevel=1");
                        }
                        while (drInsCo.Length > 0);
                    }
                // The product pass works the same way, with the two-part key and the second
                // product level filled across the accumulated insert list.
                DataRow[] drInsProd = dtbSchedule.Select("Schedulelevel=4");
                if (drInsProd.Length != 0)
                    if (ScheduleTable.Select("Schedulelevel=4").Length == 0)
                        strWhereIns = strWhereIns + strSchedule_4;
                    else
                    {
                        strSchedule_4 = strSchedule_4.Replace("--@prod", "");
                        do
                        {
                            string strProd_1 = drInsProd[0]["ProcductLayer_1"].ToString();
                            string strProd_2 = drInsProd[0]["ProcductLayer_2"].ToString();
                            strWhereIns = strWhereIns + strSchedule_4.Replace("@prodlevel_1", strProd_1);
                            strWhereIns = strWhereIns.Replace("@prodlevel_2", strProd_2);
                            foreach (DataRow dr in dtbSchedule.Select("Schedulelevel=4 AND ProcductLayer_1=" + strProd_1 + "AND ProcductLayer_2=" + strProd_2))
                                dtbSchedule.Rows.Remove(dr);
                            drInsProd = dtbSchedule.Select("Schedulelevel=4");
                        }
                        while (drInsProd.Length > 0);
                    }
                // Level-5 leftovers include rows already compared in the update stage, since that
                // stage did not remove them.
                DataRow[] drInsCoProd = dtbSchedule.Select("Schedulelevel=5");
                if (drInsCoProd.Length != 0)
                    if (ScheduleTable.Select("Schedulelevel=5").Length == 0)
                        strWhereIns = strWhereIns + strSchedule_5;
                    else
                    {
                        strSchedule_5 = strSchedule_5.Replace("--@co", "");
                        strSchedule_5 = strSchedule_5.Replace("--@prod", "");
                        do
                        {
                            string strCd = drInsCoProd[0]["RegionLayer_1"].ToString();
                            string strProd_1 = drInsCoProd[0]["ProcductLayer_1"].ToString();
                            string strProd_2 = drInsCoProd[0]["ProcductLayer_2"].ToString();
                            // A key is logged as inserted only if the before side has no row with
                            // it. Either way its rows are removed, so the loop moves on to the
                            // next key.
                            if (ScheduleTable.Select("Schedulelevel=5 AND RegionLayer_1="
                                + strCd + " AND ProcductLayer_1="
                                + strProd_1 + "AND ProcductLayer_2="
                                + strProd_2).Length == 0)
                            {
                                strWhereIns = strWhereIns + strSchedule_5.Replace("@colevel_1", strCd);
                                strWhereIns = strWhereIns.Replace("@prodlevel_1", strProd_1);
                                strWhereIns = strWhereIns.Replace("@prodlevel_2", strProd_2);
                            }
                            foreach (DataRow dr in dtbSchedule.Select("Schedulelevel=5 AND RegionLayer_1="
                                + strCd + " AND ProcductLayer_1="
                                + strProd_1 + "AND ProcductLayer_2="
                                + strProd_2))
                                dtbSchedule.Rows.Remove(dr);
                            drInsCoProd = dtbSchedule.Select("Schedulelevel=5");
                        }
                        while (drInsCoProd.Length > 0);
                    }
                // Destination leftovers at level 8 are grouped per DeliveryDestinationCD, one
                // fragment each.
                DataRow[] drInsLoc = dtbSchedule.Select("Schedulelevel=8");
                if (drInsLoc.Length != 0)
                    if (ScheduleTable.Select("Schedulelevel=8").Length == 0)
                        strWhereIns = strWhereIns + strSchedule_8;
                    else
                    {
                        strSchedule_8 = strSchedule_8.Replace("--@loc", "");
                        do
                        {
                            string strCd = drInsLoc[0]["DeliveryDestinationCD"].ToString();
                            strWhereIns = strWhereIns + strSchedule_8.Replace("@location", strCd);
                            foreach (DataRow dr in dtbSchedule.Select("Schedulelevel=8 AND DeliveryDestinationCD=" + strCd))
                                dtbSchedule.Rows.Remove(dr);
                            drInsLoc = dtbSchedule.Select("Schedulelevel=8");
                        }
                        while (drInsLoc.Length > 0);
                    }
                // Level 9 follows the level-5 pattern: each key is checked against the before
                // side, then its rows are removed.
                DataRow[] drInsLocProd = dtbSchedule.Select("Schedulelevel=9");
                if (drInsLocProd.Length != 0)
                    if (ScheduleTable.Select("Schedulelevel=9").Length == 0)
                        strWhereIns = strWhereIns + strSchedule_9;
                    else
                    {
                        strSchedule_9 = strSchedule_9.Replace("--@loc", "");
                        strSchedule_9 = strSchedule_9.Replace("--@prod", "");
                        do
                        {
                            string strCd = drInsLocProd[0]["DeliveryDestinationCD"].ToString();
                            string strProd_1 = drInsLocProd[0]["ProcductLayer_1"].ToString();
                            string strProd_2 = drInsLocProd[0]["ProcductLayer_2"].ToString();
                            // Keys already present before were handled by the update stage, so
                            // only unseen destination-product keys become insert fragments.
                            if (ScheduleTable.Select("Schedulelevel=9 AND DeliveryDestinationCD="
                                + strCd + " AND ProcductLayer_1="
                                + strProd_1 + "AND ProcductLayer_2="
                                + strProd_2).Length == 0)
                            {
                                strWhereIns = strWhereIns + strSchedule_9.Replace("@location", strCd);
                                strWhereIns = strWhereIns.Replace("@prodlevel_1", strProd_1);
                                strWhereIns = strWhereIns.Replace("@prodlevel_2", strProd_2);
                            }
                            foreach (DataRow dr in dtbSchedule.Select("Schedulelevel=9 AND DeliveryDestinationCD="
                                + strCd + " AND ProcductLayer_1="
                                + strProd_1 + "AND ProcductLayer_2="
                                + strProd_2))
                                dtbSchedule.Rows.Remove(dr);
                            drInsLocProd = dtbSchedule.Select("Schedulelevel=9");
                        }
                        while (drInsLocProd.Length > 0);
                    }
            }

            // Each non-empty list becomes a full statement: the fragments fill "@Condition" in the
            // shared template and that list's own marker is removed.
            if (strWhereDel != "")
            {
                // Everything from the last "OR" onward is cut off, so each fragment is expected to
                // end with OR. If the text holds no OR, LastIndexOf returns -1 and Substring
                // throws.
                strWhereDel = strWhereDel.Substring(0, strWhereDel.LastIndexOf("OR"));
                // Only the "--@Del" marker is removed here, so the delete statement differs from
                // the other two in that marker alone.
                strDeleteLog = strSqlWriteLog.Replace("@Condition", strWhereDel).Replace("--@Del", "");
            }
           
            if (strWhereUpd != "")
            {
                strWhereUpd = strWhereUpd.Substring(0, strWhereUpd.LastIndexOf("OR"));
                strUpdateLog = strSqlWriteLog.Replace("@Condition", strWhereUpd).Replace("--@Upd", "");
            }
         
            if (strWhereIns != "")
            {
                strWhereIns = strWhereIns.Substring(0, strWhereIns.LastIndexOf("OR"));
                strInsertLog = strSqlWriteLog.Replace("@Condition", strWhereIns).Replace("--@Ins", "");
            }

        }
        /// <summary>
        /// Picking a times entry copies its value into the time box before funSetTime runs.
        /// </summary>
        private void cboTimes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			txtTime.Text=cboTimes.SelectedValue.ToString();
			funSetTime();
		}
		/// <summary>
		/// Filters keystrokes in the letter-time box and saves the time on Enter.
		/// </summary>
		private void txtGetLetterTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				// Digits, colon and Backspace pass through to the text box. Backspace is matched
				// here first, so in the next branch only Enter leads to the save path.
				if((e.KeyChar>='0'&&e.KeyChar<='9')||(e.KeyChar==':')||(e.KeyChar==Convert.ToChar(Keys.Back)))e.Handled = false;
				else if((e.KeyChar==Convert.ToChar(Keys.Back))||(e.KeyChar==Convert.ToChar(Keys.Enter)))
				{	
					// Without a chosen times entry, Enter does nothing, and the key is left
					// unhandled.
					if(cboTimes.Text.ToString().Trim()=="")return;
					// A save happens only when IsTimes accepts the trimmed text. Otherwise a
					// warning is shown and the key is suppressed.
					if(IsTimes(txtGetLetterTime.Text.ToString().Trim()))
					{
						clsSetStoredParameter objSetString=new clsSetStoredParameter();
						// The times number is parsed from the combo text. Text that is not an
						// integer makes Convert.ToInt32 throw, which the catch below reports.
						SqlParameter[] parStr = objSetString.setSqlParameter(
							Convert.ToInt32(cboTimes.Text.ToString().Trim()),
							txtGetLetterTime.Text.ToString().Trim(),
							"@Times",
							"@GetLetterTime");
						// The new time is written through sp_OrderSchedulesUpdateTimes under the
						// "@Times" and "@GetLetterTime" parameter names.
						getRunStoredTable("sp_OrderSchedulesUpdateTimes",parStr,"OrdSchedsUpdateTimes");
						// The display box is updated only after the stored procedure returns, so a
						// failing call leaves it unchanged.
						txtTime.Text = txtGetLetterTime.Text.ToString().Trim();
						e.Handled = false;
						funSetTime();
						fpsShow.Focus();
					}
					else
					{
						// The warning uses the form's strTimesError text and strLabel caption, and
						// marking the key handled keeps the Enter out of the box.
						MessageBox.Show(strTimesError, 
							strLabel, 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Warning);
						e.Handled = true;
					}
				}
				else e.Handled = true;
			}
			catch(Exception ex)
			{
				// Any exception from parsing, the database call or funSetTime is shown in a
				// message box rather than passed up.
				MessageBox.Show(this,ex.Message,this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
        /// <summary>
        /// Resets the form to its empty state and then runs the delOrderSchedeleDate.sql script
        /// against the order database.
        /// </summary>
        private void frmOrderScheduleIni()
        {
            // To initialize data control
            cboPurchaserCD.Text = "";
            this.txtPurchaserCD.Text = "";
            txtPurchaserNM.Text = "";
            // The times controls stay disabled until later code enables them.
            txtEOSClassification.Visible = false;
            cboNumberOfTimes.Enabled = false;
            cboTimes.Enabled = false;
            txtTime.Enabled = false;
            txtGetLetterTime.Enabled = false;
            cboTimes.Enabled = false;
            cboNumberOfTimes.Enabled = false;

            // The main grid goes back to one unbound row with 16 columns, and the list grid is
            // emptied.
            fpsShow.Sheets[0].RowCount = 1;
            fpsShow.Sheets[0].DataSource = null;
            fpsShow.Sheets[0].ColumnCount = 16;
            fpnouhinnList.Sheets[0].RowCount = 0;
            // The script folder is found under the parent of the current working directory, which
            // depends on where the process was started, not on where the program file is.
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(System.IO.Directory.GetCurrentDirectory());
            string strSQL = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "delOrderSchedeleDate.sql");
            // Connection settings come from the "dbOrder_TM" entry of Setting.ini in the current
            // directory.
            INIFile objINIFile = new INIFile(System.IO.Directory.GetCurrentDirectory(), "Setting.ini");
            DBAccess dbaDB = new DBAccess(objINIFile, "dbOrder_TM");

            dbaDB.Open();
            // The script runs as plain text and its result set is not used here.
            dbaDB.ExecuteForDataSet(CommandType.Text, strSQL, "delOrderSchedeleDate");
            // This runs last, after the grids and controls are reset and the script has run.
            this.setLoginTypeEnableAndNull();
        }
        /// <summary>
        /// Loads the SQL text for a numbered script from the Script folder next to the working
        /// directory's parent. Numbers outside 1 to 27 return an empty string.
        /// </summary>
        private string getstrSql(int intSqlType)
        {
            string strRequest = "";
            try
            {
                // The folder is worked out on every call, so a change of working directory changes
                // which scripts are read.
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(System.IO.Directory.GetCurrentDirectory());
                switch (intSqlType)
                {
                    case 1:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "gertVendor.sql");
                        break;
                    case 2:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "getLoginType.sql");
                        break;
                    case 3:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "getRegion.sql");
                        break;
                    case 4:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "getPriceList.sql");
                        break;
                    case 5:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "getDeliveryDestination.sql");
                        break;
                    case 6:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "getDepartment.sql");
                        break;
                    case 7:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "sqGetDealDate.sql");
                        break;
                    case 8:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "getMaxTimesID.sql");
                        break;
                    case 9:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "getNumberOfTimes.sql");
                        break;
                    case 10:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "getOrderScheduleData.sql");
                        break;
                    case 11: strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "getMaxNumberOfTimes.sql");
                        break;
                    case 12:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "selectRegionCD.sql");
                        break;
                    case 13:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "selectDepCD.sql");
                        break;
                    case 14:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "selectPriceListCD.sql");
                        break;
                    // Script 15 loads the current schedule, 16 the log template, 26 the per-level
                    // condition template, and 17, 20, 21, 24 and 25 the key lists that
                    // GetScheduleLogCondition uses.
                    case 15:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "GetSchedule.sql");
                        break;
                    case 16:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "WriteScheduleLog.sql");
                        break;
                    case 17:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "GetCountyFromSchedule.sql");
                        break;
                    case 18:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "GetCategoryFromSchedule.sql");
                        break;
                    case 19:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "GetCoCatFromSchedule.sql");
                        break;
                    case 20:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "GetProductFromSchedule.sql");
                        break;
                    case 21:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "GetCoProdFromSchedule.sql");
                        break;
                    case 22:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "GetCatProdFromSchedule.sql");
                        break;
                    case 23:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "GetCoCatProdFromSchedule.sql");
                        break;
                    case 24:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "GetLocationFromSchedule.sql");
                        break;
                    case 25:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "GetLocProdFromSchedule.sql");
                        break;
                    case 26:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "WriteScheduleLogCondition.sql");
                        break;
                    case 27:
                        strRequest = DBAccess.GetSQLString(dir.Parent.FullName + "\\Script", "DeleteNotNeedBin.sql");
                        break;
                    // Unknown numbers give an empty string, so callers get blank SQL and not an
                    // exception.
                    default:
                        strRequest = "";
                        break;
                }
                return strRequest;
            }
            catch (Exception ex)
            {
                // When loading fails, the error is shown and an empty string comes back, since
                // strRequest was not assigned before the throw.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return strRequest;
            }

        }
        /// <summary>
        /// Binds login-type rows to lstLoginType, using the "Name" column as the value member.
        /// </summary>
        private void setLoginTypeData(DataTable objectTable)
        {
            try
            {
                // A table with no rows is not bound; the user gets the strNoData notice and the
                // list keeps whatever it showed before.
                if (objectTable.Rows.Count > 0)
                {
                    lstLoginType.DataSource = objectTable;
                    lstLoginType.ValueMember = "Name";
                }
                else
                {
                    // Inform data errors
                    MessageBox.Show(strNoData,
                        strLabel,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // Binding errors, for example a table without a "Name" column, are reported in a
                // message box and not rethrown.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
