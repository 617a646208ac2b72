/*
 * Changes which rows are selected in a WinForms DataGridView or a DevExpress GridView, and finds
 * the positions in a list of REPORT_ENTITY_T rows that pass a filter so a caller can act on them.
 * The grid helpers come as overload pairs with the same names, one per grid kind, and act directly
 * on the grid passed in. The list filters all scan from index 0 upward and compare one field with
 * a fixed value or the search text: match pattern and WCtrl, status, current rank, click count,
 * keyword name or quality. The quality filters first fetch the current task from TaskAllocator,
 * look up its config through TaskOptMgr, and use the config's Device to choose which quality
 * property to read by reflection. Every member is static, nothing is cached, and each call rereads
 * the task and the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataType;
using Telsavia.Imp;
using DevExpress.XtraGrid.Views.Grid;

namespace Telsavia
{
    /// <summary>
    /// Static helpers that change row selection in a grid or return the positions in a report list
    /// whose keywords match a filter; every returned list holds indexes into the list passed in, in
    /// ascending order.
    /// </summary>
    public class SelectChooseWord
    {
        //全选
        public static void SelectCellsAll(DataGridView dgv)
        {
            // Sets each row one by one; ClearSelection on the counterpart clears cell selection
            // too.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // When AllowUserToAddRows is on, Rows.Count includes the blank new-row
                // placeholder, so that row is selected too; with MultiSelect off, each assignment
                // replaces the previous selection and only the last row stays selected.
                dgv.Rows[i].Selected = true;
            }

        }
        //全不选
        public static void SelectCellsNotAll(DataGridView dgv)
        {
            // Unlike the loop in SelectCellsAll, the grid drops its whole selection in one call,
            // with no per-row assignment.
            dgv.ClearSelection();
        }
        //反选
        public static void SelectCellsReverse(DataGridView dgv)
        {
            // Each change to a row's Selected raises the grid's SelectionChanged event, so a
            // handler attached to it runs once for every flipped row, unlike the batched GridView
            // overload below.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // The else branch always runs when the row is not selected, so each row's state is
                // flipped exactly once.
                if (dgv.Rows[i].Selected)
                {
                    dgv.Rows[i].Selected = false;
                }
                else if (!dgv.Rows[i].Selected)
                {
                    dgv.Rows[i].Selected = true;
                }
            }
        }
        //获取选中行的索引
        public static List<int> SelectPitchByWordName(DataGridView dgv)
        {
            // The list is built fresh on each call, so later changes to the grid's selection do
            // not change what was returned.
            List<int> lstSelectIndex = new List<int>();
            // SelectedRows gives only fully selected rows, in selection order, so the indexes may
            // come back unsorted.
            foreach (DataGridViewRow row in dgv.SelectedRows)
            {
                // Row.Index is the row's position in dgv.Rows, so each value can be passed
                // straight back to dgv.Rows[...] to reach the same row.
                lstSelectIndex.Add(row.Index);
            }
            // An empty list comes back when nothing is selected, and also when the grid is in a
            // cell selection mode, since SelectedRows is filled only in full-row or row-header
            // selection modes.
            return lstSelectIndex;
        }


        //全选
        public static void SelectCellsAll(GridView dgv)
        {
            // SelectAll does nothing unless the view's multi-select option is enabled, so in
            // single-select mode this call leaves the selection as it was.
            dgv.SelectAll();
        }

        /// <summary>
        /// Overload for the DevExpress grid; the argument type decides which version runs, so
        /// callers can clear either grid kind through the same name.
        /// </summary>
        public static void SelectCellsNotAll(GridView dgv)
        {
            dgv.ClearSelection();
        }

        /// <summary>
        /// Walks row handles 0 to RowCount - 1, using the loop counter itself as the row handle for
        /// IsRowSelected, UnselectRow and SelectRow.
        /// </summary>
        public static void SelectCellsReverse(GridView dgv)
        {
            // Batching the changes between BeginSelection and EndSelection means the view raises a
            // single selection update instead of one per row.
            dgv.BeginSelection();
            // RowCount covers only the rows the view shows, so rows hidden by a filter keep their
            // selection.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (dgv.IsRowSelected(i))
                {
                    dgv.UnselectRow(i);
                }
                else
                {
                    dgv.SelectRow(i);
                }
            }
            // EndSelection has to follow the BeginSelection above; this call closes the batch so
            // the view applies and reports the new selection.
            dgv.EndSelection();
        }

        //获取选中行的索引
        public static List<int> SelectPitchByWordName(GridView dgv)
        {
            // Returns row handles from the view, not indexes into the data source, and group rows
            // can appear as negative handles.
            List<int> lstSelectIndex = dgv.GetSelectedRows().ToList();
            // ToList builds a new list, so a caller that changes it does not affect the view's
            // selection.
            return lstSelectIndex;
        }
        //符合质量度1、1.1、1.3情况的为1分的
        public static List<int> SelectShowqByOne(List<REPORT_ENTITY_T> m)
        {
            // Starts empty and is returned unchanged when any guard below fails, so an empty
            // result does not tell a missing task apart from a list with no matches.
            List<int> listIndexW = new List<int>();
            // The current task decides which device's quality is read; it is fetched again on
            // every call, so switching tasks between calls changes the property compared.
            Imp.TaskBase curTask = TaskAllocator.GetInstance().GetCurrentTask();
            // With no current task or no task config, the result is an empty list rather than an
            // error, the same as for a null report list.
            if (curTask != null)
            {
                // The config is looked up by the task's account name and task name; its Device
                // setting picks the quality property used for all rows.
                DataType.KES_TSKCONFIG_OPT opt = DataSource.TaskOptMgr.GetInstance().GetTaskConfig(curTask.AccountName, curTask.TaskName);
                if (opt != null)
                {
                    if (m != null)
                    {
                        // Worked example: Device 1 sets qualityStr to "Quality" and Device 2 to
                        // "MQuality"; a null Device converts to 0 and matches neither case.
                        string qualityStr = string.Empty;
                        // Convert.ToInt32 throws if Device cannot be parsed as an integer, so the
                        // caller must expect an exception here as well as an empty list.
                        switch (Convert.ToInt32(opt.Device))
                        {
                            case 1:
                                qualityStr = "Quality";
                                break;
                            case 2:
                                qualityStr = "MQuality";
                                break;
                        }

                        string quality = string.Empty;

                        #region 符合质量度1、1.1、1.3情况的为1分的
                        // The loop runs from 0 upward, so the indexes come out ascending;
                        // reflection needs the entity's runtime type to have a public property
                        // with the name in qualityStr.
                        for (int i = 0; i < m.Count; i++)
                        {
                            // The row is read straight from the list, so a null entry throws at
                            // GetType below, and a null quality value throws at ToString.
                            REPORT_ENTITY_T result = m[i];
                            // The property name depends on the task's device, so one report entity
                            // serves both device kinds; if Device is neither 1 nor 2, qualityStr
                            // stays empty, GetProperty finds nothing and this line throws.
                            quality = result.GetType().GetProperty(qualityStr).GetValue(result, null).ToString();
                            // The stored quality is a two-digit string, and the codes "11", "12"
                            // and "13" all count as a score of 1.
                            if (quality == "11" || quality == "13" || quality == "12")
                            {
                                // Worked example: qualities "11", "21", "13" at positions 0, 1 and
                                // 2 give the list [0, 2].
                                listIndexW.Add(i);
                            }
                        }
                        #endregion
                    }
                }
            }

            // The indexes are positions in m as passed; if m is reordered afterwards they no
            // longer point at the same entities.
            return listIndexW;
        }

        //符合质量度2、2.3情况的为2分的
        public static List<int> SelectShowqByTow(List<REPORT_ENTITY_T> m)
        {
            // Uses the same guard chain as SelectShowqByOne: no task, no config or a null list
            // each give an empty result.
            List<int> listIndexW = new List<int>();
            Imp.TaskBase curTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (curTask != null)
            {
                DataType.KES_TSKCONFIG_OPT opt = DataSource.TaskOptMgr.GetInstance().GetTaskConfig(curTask.AccountName, curTask.TaskName);
                if (opt != null)
                {
                    if (m != null)
                    {
                        string qualityStr = string.Empty;
                        // The same device switch appears in all six quality helpers, so a change
                        // to the property names has to be made in each copy.
                        switch (Convert.ToInt32(opt.Device))
                        {
                            case 1:
                                qualityStr = "Quality";
                                break;
                            case 2:
                                qualityStr = "MQuality";
                                break;
                        }
                        string quality = string.Empty;

                        #region 符合质量度2、2.3情况的为2分的
                        for (int i = 0; i < m.Count; i++)
                        {
                            REPORT_ENTITY_T result = m[i];
                            // Worked example: with Device 2 and MQuality values "23", "30", "21",
                            // the loop adds 0 and 2 and skips 1.
                            quality = result.GetType().GetProperty(qualityStr).GetValue(result, null).ToString();
                            // Codes "21" and "23" together make up the 2-point group; the green
                            // and yellow helpers below split this same pair into one code each.
                            if (quality == "21" || quality == "23")
                            {
                                listIndexW.Add(i);
                            }
                        }
                        #endregion
                    }
                }
            }
            return listIndexW;
        }

        //符合质量度3情况的为3分，
        public static List<int> SelectShowqByThree(List<REPORT_ENTITY_T> m)
        {
            // Same guards and device lookup as the other quality helpers; only the accepted code
            // differs.
            List<int> listIndexW = new List<int>();
            Imp.TaskBase curTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (curTask != null)
            {
                DataType.KES_TSKCONFIG_OPT opt = DataSource.TaskOptMgr.GetInstance().GetTaskConfig(curTask.AccountName, curTask.TaskName);
                if (opt != null)
                {
                    if (m != null)
                    {
                        string qualityStr = string.Empty;
                        switch (Convert.ToInt32(opt.Device))
                        {
                            case 1:
                                qualityStr = "Quality";
                                break;
                            case 2:
                                qualityStr = "MQuality";
                                break;
                        }
                        string quality = string.Empty;


                        #region 符合质量度3情况的为3分
                        for (int i = 0; i < m.Count; i++)
                        {
                            REPORT_ENTITY_T result = m[i];
                            quality = result.GetType().GetProperty(qualityStr).GetValue(result, null).ToString();
                            // Only the exact code "30" counts as a score of 3, so any other value
                            // starting with 3 is left out.
                            if (quality == "30")
                            {
                                // Worked example: qualities "30", "13", "30" give [0, 2].
                                listIndexW.Add(i);
                            }
                        }
                        #endregion
                    }
                }
            }
            return listIndexW;
        }

        //符合质量度的为绿色2分的
        public static List<int> SelectShowqByGreenTow(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            Imp.TaskBase curTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (curTask != null)
            {
                DataType.KES_TSKCONFIG_OPT opt = DataSource.TaskOptMgr.GetInstance().GetTaskConfig(curTask.AccountName, curTask.TaskName);
                if (opt != null)
                {
                    if (m != null)
                    {
                        string qualityStr = string.Empty;
                        // The task config is read again on each call, even when several quality
                        // filters run one after another, since nothing is kept between calls.
                        switch (Convert.ToInt32(opt.Device))
                        {
                            case 1:
                                qualityStr = "Quality";
                                break;
                            case 2:
                                qualityStr = "MQuality";
                                break;
                        }
                        string quality = string.Empty;
                        #region 符合质量度2情况的为大于1小于3为绿色
                        for (int i = 0; i < m.Count; i++)
                        {
                            REPORT_ENTITY_T result = m[i];
                            quality = result.GetType().GetProperty(qualityStr).GetValue(result, null).ToString();
                            // Returns the green subset of the 2-point group, so every index found
                            // here is also returned by SelectShowqByTow.
                            if (quality == "21")
                            {
                                listIndexW.Add(i);
                            }
                        }
                        #endregion
                    }
                }
            }
            return listIndexW;
        }

        //符合质量度2.3的为黄色2分

        public static List<int> SelectShowqByYellowTwo(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            Imp.TaskBase curTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (curTask != null)
            {
                DataType.KES_TSKCONFIG_OPT opt = DataSource.TaskOptMgr.GetInstance().GetTaskConfig(curTask.AccountName, curTask.TaskName);
                if (opt != null)
                {
                    if (m != null)
                    {
                        string qualityStr = string.Empty;
                        // A Device that Convert.ToInt32 cannot parse, such as non-numeric text,
                        // throws FormatException here before any row is read.
                        switch (Convert.ToInt32(opt.Device))
                        {
                            case 1:
                                qualityStr = "Quality";
                                break;
                            case 2:
                                qualityStr = "MQuality";
                                break;
                        }
                        string quality = string.Empty;

                        #region 符合质量度2.3的为黄色2分
                        for (int i = 0; i < m.Count; i++)
                        {
                            REPORT_ENTITY_T result = m[i];
                            quality = result.GetType().GetProperty(qualityStr).GetValue(result, null).ToString();
                            // Returns the yellow subset of the 2-point group; together with the
                            // green helper it covers exactly what SelectShowqByTow returns.
                            if (quality == "23")
                            {
                                // Worked example: the values "21", "23", "21" give [1] here, the
                                // one index the green helper leaves out.
                                listIndexW.Add(i);
                            }
                        }
                        #endregion
                    }
                }
            }
            return listIndexW;
        }

        //位置选中的点击次数为0的

        public static List<int> SelectCilksByZero(List<REPORT_ENTITY_T> m)
        {
            // Unlike the quality helpers, this needs no task or config and has no null check, so m
            // must not be null.
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // Convert.ToInt32 turns a null TickCount into 0, so rows with no click value are
                // matched too, while a non-numeric string throws.
                if (Convert.ToInt32(rptEntity.TickCount) == 0)
                {
                    // Worked example: TickCount values 0, 5 and missing give [0, 2].
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //匹配方式（关键词行）选中的精确的
        public static List<int> SelectWmatchByAccurate(List<REPORT_ENTITY_T> m)
        {
            // These filters compare with ==, which gives false for a null MatchPattern instead of
            // throwing, so rows without a value are skipped.
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];

                // MatchPattern holds the match code the account data gives (63 精确, 15 广泛, 31 短语),
                // a phrase's kind is its WCtrl (3 核心包含, 0 同义包含, 1 精确包含), as the match commands send them.
                if (rptEntity.MatchPattern == "63")
                {
                    listIndexW.Add(i);
                }
            }
            // Rows with "31" never appear here; phrase rows are picked only by the three helpers
            // that also check WCtrl.
            return listIndexW;
        }
        //匹配方式（关键词行）选中的广泛的
        public static List<int> SelectWmatchByWidespread(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.MatchPattern == "15")
                {
                    // Worked example: MatchPattern values "63", "15", "31" give [1] here and [0]
                    // from SelectWmatchByAccurate.
                    listIndexW.Add(i);
                }
            }
            return listIndexW;
        }
        //匹配方式（关键词行）选中的短语-核心包含的
        public static List<int> SelectWmatchCoreContained(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // Both conditions must hold, so a "31" row with a null WCtrl or a value such as
                // "2" matches none of the three phrase helpers.
                if (rptEntity.MatchPattern == "31" && rptEntity.WCtrl == "3")
                {
                    listIndexW.Add(i);
                }
            }
            return listIndexW;
        }
        //匹配方式（关键词行）选中的短语-同义包含的
        public static List<int> SelectWmatchSysContained(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.MatchPattern == "31" && rptEntity.WCtrl == "0")
                {
                    // Differs from the core helper only in the WCtrl value; as each phrase helper
                    // requires a different WCtrl, no index is returned by more than one of them.
                    listIndexW.Add(i);
                }
            }
            return listIndexW;
        }
        //匹配方式（关键词行）选中的短语-精确包含的
        public static List<int> SelectWmatchExactContained(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.MatchPattern == "31" && rptEntity.WCtrl == "1")
                {
                    // Worked example: rows ("31", "1"), ("31", "3") and ("63", "1") give [0]; the
                    // third is skipped because its MatchPattern is not "31", even though its WCtrl
                    // is "1".
                    listIndexW.Add(i);
                }
            }
            return listIndexW;
        }

        //出价情况选中的暂停推广的
        public static List<int> SelectPausestarBySuspend(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // the status text is in Status; WordrStat keeps the account data's status code
                if (rptEntity.Status == "暂停推广")
                {
                    // The comparison is exact and ordinal, so a status with extra spaces or other
                    // text around it is not matched.
                    listIndexW.Add(i);
                }
            }
            return listIndexW;
        }
        //出价情况选中的不宜推广、待激活、审核中、搜索量过低、禁止词的
        public static List<int> SelectPausestarByBidding(List<REPORT_ENTITY_T> m)
        {
            // The five statuses are checked with == in turn; a null Status matches none of them
            // and does not throw.
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // Several non-running statuses are grouped under one filter, while the paused
                // status has its own filter above.
                if (rptEntity.Status == "不宜推广" || rptEntity.Status == "待激活" || rptEntity.Status == "审核中" || rptEntity.Status == "搜索量过低" || rptEntity.Status == "禁止词")
                {
                    // Worked example: statuses "审核中", "暂停推广", "禁止词" give [0, 2] here and [1] from
                    // SelectPausestarBySuspend.
                    listIndexW.Add(i);
                }
            }
            return listIndexW;
        }

        //包含当前排名为左侧第1的

        public static List<int> SelectCurrentRankLeftOne(List<REPORT_ENTITY_T> m)
        {
            // Each single-position rank helper below repeats this loop with a different literal,
            // and none of them checks m for null.
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // Equals is called on the entity's value, so a row with a null CurrentRank throws
                // instead of being skipped.
                if (rptEntity.CurrentRank.Equals("左侧第1"))
                {
                    // Worked example: ranks "左侧第1", "左侧第10", "左侧第1" give [0, 2]; Equals is exact,
                    // so "左侧第10" does not count as a match although it begins with the same text.
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为左侧第2的

        public static List<int> SelectCurrentRankLeftTow(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("左侧第2"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为左侧第3的

        public static List<int> SelectCurrentRankLeftThree(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("左侧第3"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为左侧第4的

        public static List<int> SelectCurrentRankLeftFour(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // Same exact comparison as the other left-side helpers; only the number in the
                // literal changes.
                if (rptEntity.CurrentRank.Equals("左侧第4"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为左侧第5的

        public static List<int> SelectCurrentRankLeftFive(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("左侧第5"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为左侧第6的

        public static List<int> SelectCurrentRankLeftSex(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // Matches only the literal for the sixth left slot; a rank with any other text is
                // left out.
                if (rptEntity.CurrentRank.Equals("左侧第6"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为左侧第7的

        public static List<int> SelectCurrentRankLeftSeven(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("左侧第7"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为左侧第8的

        public static List<int> SelectCurrentRankLeftEight(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("左侧第8"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为右侧第1的

        public static List<int> SelectCurrentRankRightOne(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // The right-side helpers mirror the left-side ones, reading the same CurrentRank
                // field with literals that begin with 右侧.
                if (rptEntity.CurrentRank.Equals("右侧第1"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为右侧第2的

        public static List<int> SelectCurrentRankRightTow(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("右侧第2"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为右侧第3的

        public static List<int> SelectCurrentRankRightThree(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("右侧第3"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为右侧第4的

        public static List<int> SelectCurrentRankRightFour(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("右侧第4"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为右侧第5的

        public static List<int> SelectCurrentRankRightFive(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("右侧第5"))
                {
                    // Worked example: ranks "右侧第5", "左侧第5" give [0]; the side is part of the
                    // literal, so the left-side rank is not matched.
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为右侧第6的

        public static List<int> SelectCurrentRankRightSex(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("右侧第6"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为右侧第7的

        public static List<int> SelectCurrentRankRightSeven(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("右侧第7"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为右侧第8的

        public static List<int> SelectCurrentRankRightEight(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("右侧第8"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为忽略的

        public static List<int> SelectCurrentRankIgnore(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // Ignored rows are matched only by this helper; none of the left, right or top
                // group helpers include this literal.
                if (rptEntity.CurrentRank.Equals("忽略"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为顶部第1的

        public static List<int> SelectCurrentRankTopOne(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // The top-position literals here run only from 1 to 5, unlike the eight left and
                // right positions.
                if (rptEntity.CurrentRank.Equals("顶部第1"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为顶部第2的

        public static List<int> SelectCurrentRankTopTow(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("顶部第2"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为顶部第3的

        public static List<int> SelectCurrentRankTopThree(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("顶部第3"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为顶部第4的

        public static List<int> SelectCurrentRankTopFour(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("顶部第4"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //包含当前排名为顶部第5的

        public static List<int> SelectCurrentRankTopFive(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                if (rptEntity.CurrentRank.Equals("顶部第5"))
                {
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //当前排名左侧所有

        public static List<int> SelectCurrentRankLeftAll(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // Lists the same eight left-side values as the single-position helpers, so a rank
                // beyond the eighth left slot is not matched here either.
                if (rptEntity.CurrentRank.Equals("左侧第1") || rptEntity.CurrentRank.Equals("左侧第2") || rptEntity.CurrentRank.Equals("左侧第3") || rptEntity.CurrentRank.Equals("左侧第4") || rptEntity.CurrentRank.Equals("左侧第5") || rptEntity.CurrentRank.Equals("左侧第6") || rptEntity.CurrentRank.Equals("左侧第7") || rptEntity.CurrentRank.Equals("左侧第8"))
                {
                    // Worked example: ranks "左侧第2", "右侧第2", "左侧第8" give [0, 2], the same indexes
                    // the eight single left helpers would return together, in ascending order.
                    listIndexW.Add(i);
                }
            }
            return listIndexW;


        }

        //当前排名右侧所有

        public static List<int> SelectCurrentRankRightAll(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // The || chain stops at the first match, so a "右侧第1" row needs one comparison and
                // a non-matching row needs all eight.
                if (rptEntity.CurrentRank.Equals("右侧第1") || rptEntity.CurrentRank.Equals("右侧第2") || rptEntity.CurrentRank.Equals("右侧第3") || rptEntity.CurrentRank.Equals("右侧第4") || rptEntity.CurrentRank.Equals("右侧第5") || rptEntity.CurrentRank.Equals("右侧第6") || rptEntity.CurrentRank.Equals("右侧第7") || rptEntity.CurrentRank.Equals("右侧第8"))
                {
                    listIndexW.Add(i);
                }
            }
            return listIndexW;
        }

        //当前排名顶部所有

        public static List<int> SelectCurrentRankTopAll(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // The top area only goes up to the fifth slot, matching the five single
                // top-position helpers.
                if (rptEntity.CurrentRank.Equals("顶部第1") || rptEntity.CurrentRank.Equals("顶部第2") || rptEntity.CurrentRank.Equals("顶部第3") || rptEntity.CurrentRank.Equals("顶部第4") || rptEntity.CurrentRank.Equals("顶部第5"))
                {
                    // Worked example: ranks "顶部第5", "顶部第6" give [0]; the second value lies outside
                    // the five listed literals.
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        //当前排名没有排名的

        public static List<int> SelectCurrentRankNoRankingAll(List<REPORT_ENTITY_T> m)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // Rows marked as having no ranking are kept apart from the ignored ones, which
                // have their own filter above.
                if (rptEntity.CurrentRank.Equals("没有排名"))
                {
                    // Worked example: ranks "没有排名", "忽略" give [0] here and [1] from
                    // SelectCurrentRankIgnore.
                    listIndexW.Add(i);
                }
            }
            return listIndexW;
        }

        //按关键词包含的文字查找数据所在的索引值
        public static List<int> PositioningLike(List<REPORT_ENTITY_T> m, string strTxt)
        {
            // Every row is scanned, so all matches are returned rather than just the first, and
            // the list is empty when the text occurs nowhere.
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                REPORT_ENTITY_T rptEntity = m[i];
                // Contains is case-sensitive and ordinal; an empty search text matches every row,
                // and a null search text throws.
                if (rptEntity.WordName.Contains(strTxt))
                {
                    // Worked example: names "red shoes", "Red hat", "shoes" with strTxt "shoes"
                    // give [0, 2]; with "Red" only [1], as case counts; a null WordName throws
                    // here.
                    listIndexW.Add(i);
                }

            }

            return listIndexW;
        }

        //按关键词精确查找数据所在的索引值
        public static List<int> PositioningSelected(List<REPORT_ENTITY_T> m, string strTxt)
        {
            List<int> listIndexW = new List<int>();
            for (int i = 0; i < m.Count; i++)
            {
                // Unlike Contains above, == on strings accepts nulls: a null WordName never
                // matches a non-null strTxt, and a null strTxt matches only rows whose WordName is
                // null.
                REPORT_ENTITY_T rptEntity = m[i];
                // Exact and case-sensitive match; a duplicate keyword name gives more than one
                // index.
                if (rptEntity.WordName == strTxt)
                {
                    // Worked example: names "shoes", "shoes ", "shoes" with strTxt "shoes" give
                    // [0, 2], since the trailing space makes the second name differ.
                    listIndexW.Add(i);
                }
            }

            return listIndexW;
        }

        /// <summary>
        /// General version of the quality filters: level must equal the stored code string exactly,
        /// for example "21", and is not mapped to a score group.
        /// </summary>
        public static List<int> SelectWordsByQualityLevel(List<REPORT_ENTITY_T> dataSource, string level)
        {
            // Shares the guard chain of the fixed-score helpers, so it also returns an empty list
            // when there is no task, no config or no list.
            List<int> listIndexW = new List<int>();
            Imp.TaskBase curTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (curTask != null)
            {
                DataType.KES_TSKCONFIG_OPT opt = DataSource.TaskOptMgr.GetInstance().GetTaskConfig(curTask.AccountName, curTask.TaskName);
                if (opt != null)
                {
                    if (dataSource != null)
                    {
                        string qualityStr = string.Empty;
                        switch (Convert.ToInt32(opt.Device))
                        {
                            case 1:
                                qualityStr = "Quality";
                                break;
                            case 2:
                                qualityStr = "MQuality";
                                break;
                        }
                        // The result depends only on the current task's Device and the level
                        // string; the property lookup runs again for each row, as in the score
                        // helpers.
                        for (int i = 0; i < dataSource.Count; i++)
                        {
                            // As in the fixed-score helpers, a Device outside 1 and 2 leaves the
                            // property name empty and this line throws.
                            if (dataSource[i].GetType().GetProperty(qualityStr).GetValue(dataSource[i], null).ToString() == level)
                            {
                                // Worked example: level "21" returns the same indexes as
                                // SelectShowqByGreenTow, while "11" alone covers only part of what
                                // SelectShowqByOne returns.
                                listIndexW.Add(i);
                            }
                        }
                    }
                }
            }
            return listIndexW;
        }
    }
}
