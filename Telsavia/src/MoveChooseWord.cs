/*
 * Tools for removing keyword rows and for managing per-task lists of forbidden words. The grid
 * helpers drop selected rows from a WinForms DataGridView or a DevExpress GridView. The Move*
 * reducers share one algorithm: they sort a BindingList by WordName and, when any name repeats,
 * clear the list in place and refill it with one row per run of equal names. Each reducer picks
 * its row by a quality, TickCountV or price rule and returns a duplicate count. Save, Reade, the
 * rename helper and the delete helper all use the same gb2312 text file, keyed by account and task
 * name, and IsNoToneWords tests one word against the text Reade returns.
 */
using CommonUtility;
using DataType;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Telsavia.Imp;

namespace Telsavia
{
    /// <summary>
    /// 解绑推广单元----解绑关键词
    /// </summary>
    public class MoveChooseWord
    {
        public static List<WORD_INFO_T> m = new List<WORD_INFO_T>();
        public static List<int> indexs = new List<int>();

        #region  解绑----DataGridView
        /// <summary>
        /// Removes the selected rows one at a time, clearing the current cell after each removal.
        /// </summary>
        public static void MovePitchAll(DataGridView dgv)
        {
            foreach (DataGridViewRow drv in dgv.SelectedRows)
            {
                dgv.Rows.Remove(drv);
                dgv.CurrentCell = null;
            }
        }
        /// <summary>
        /// Unbinding the data source empties what the grid shows; the list that was bound is not
        /// itself changed.
        /// </summary>
        public static void MoveFull(DataGridView dgv)
        {
            dgv.DataSource = null;
        }
        #endregion

        #region 解绑----GridView
        /// <summary>
        /// Lets the DevExpress view delete its own selected rows.
        /// </summary>
        public static void MovePitchAll(GridView dgv)
        {
            dgv.DeleteSelectedRows();
        }
        public static void MoveFull(object obj)
        {
            obj = null;
        }
        #endregion

        #region 解绑----高级工具
        /// <summary>
        /// 保留关键词质量度（由高到低）
        /// </summary>
        /// <param name="wordInfo"></param>
        public static int MoveShowqStat(BindingList<REPORT_ENTITY_T> wordInfo)
        {
            //分组处理：取出每个词，质量度最大的保留 [相同词组，最大算法]
            List<REPORT_ENTITY_T> wordSort = wordInfo.OrderBy(x => x.WordName).ToList();//词排序
            // Grouping only counts distinct names, so aa is the number of rows that collapsing
            // duplicates removes; for example, names A,A,A,B give 4 - 2 = 2.
            List<IGrouping<String, REPORT_ENTITY_T>> Initial = wordInfo.GroupBy(x => x.WordName).ToList();
            int aa = wordInfo.Count - Initial.Count;
            // Compare holds the best row of the current run of equal names; reading wordSort[0]
            // means the list must hold at least one row, or this throws.
            REPORT_ENTITY_T Compare = wordSort[0];
            // With no repeated names the list is left exactly as given, and 0 is returned.
            if (Initial.Count < wordInfo.Count)
            {
                // The BindingList is emptied and refilled in place, so bound grids see the reduced
                // set, while wordSort still holds every original row.
                wordInfo.Clear();
                for (int i = 1; i < wordSort.Count(); i++)
                {
                    if (wordSort[i].WordName.Equals(wordSort[i - 1].WordName))
                    {
                        if (!Compare.WordName.Equals(wordSort[i].WordName))
                        {
                            if (CommMethod.StringToInt(wordSort[i].Quality) > CommMethod.StringToInt(wordSort[i - 1].Quality))
                                Compare = wordSort[i];
                            else
                                Compare = wordSort[i - 1];
                        }
                        else
                        {
                            // Within a run, a row replaces Compare only when its Quality, parsed
                            // by CommMethod.StringToInt, is strictly higher, so on a tie the
                            // earlier row of the stable sort (original order) stays.
                            if (CommMethod.StringToInt(wordSort[i].Quality) > CommMethod.StringToInt(Compare.Quality))
                                Compare = wordSort[i];
                        }
                        // The last row ends the final run, and no name change follows it, so that
                        // run's best row is added here.
                        if (i == wordSort.Count - 1)
                            wordInfo.Add(Compare);
                    }
                    else
                    {
                        // A name change closes the previous run: its best row is added and the
                        // current row starts the next run. Example: A3, A5, B2 sort as given; at
                        // i=1 Compare becomes A5; at i=2 A5 is added and B2 becomes Compare, then
                        // B2 is added as the last row, giving A5,B2 and returning 1.
                        wordInfo.Add(Compare);
                        Compare = wordSort[i];
                        if (i == wordSort.Count - 1)
                            wordInfo.Add(wordSort[i]);
                    }
                }
            }
            return aa;//返回解绑的词总个数
        }
        /// <summary>
        /// 保留词组展现量（由高到低）
        /// </summary>
        /// <param name="wordInfo"></param>
        public static int MoveCilks(BindingList<REPORT_ENTITY_T> wordInfo)
        {
            //分组处理：取出每个词，展现量最大的保留 [相同词组，最大算法]
            List<REPORT_ENTITY_T> wordSort = wordInfo.OrderBy(x => x.WordName).ToList();//词排序
            // Same scan as MoveShowqStat, so the same count, non-empty precondition and
            // unchanged-when-distinct rules hold; only the comparison differs.
            List<IGrouping<String, REPORT_ENTITY_T>> Initial = wordInfo.GroupBy(x => x.WordName).ToList();
            int aa = wordInfo.Count - Initial.Count;
            REPORT_ENTITY_T Compare = wordSort[0];
            if (Initial.Count < wordInfo.Count)
            {
                wordInfo.Clear();
                for (int i = 1; i < wordSort.Count(); i++)
                {
                    if (wordSort[i].WordName.Equals(wordSort[i - 1].WordName))
                    {
                        if (!Compare.WordName.Equals(wordSort[i].WordName))
                        {
                            if (wordSort[i].TickCountV > wordSort[i - 1].TickCountV)
                                Compare = wordSort[i];
                            else
                                Compare = wordSort[i - 1];
                        }
                        else
                        {
                            // TickCountV is compared directly with a strict >, so the highest
                            // value wins and ties keep the earlier row.
                            if (wordSort[i].TickCountV > Compare.TickCountV)
                                Compare = wordSort[i];
                        }
                        if (i == wordSort.Count - 1)
                            wordInfo.Add(Compare);
                    }
                    else
                    {
                        wordInfo.Add(Compare);
                        Compare = wordSort[i];
                        if (i == wordSort.Count - 1)
                            wordInfo.Add(wordSort[i]);
                    }
                }
            }
            return aa;//返回解绑的词总个数
        }

        /// <summary>
        /// 保留词组价格(由低到高)
        /// </summary>
        /// <param name="wordInfo"></param>
        public static int MovePrice(BindingList<REPORT_ENTITY_T> wordInfo)
        {
            //分组处理：取出每个词，价格最低的保留 [相同词组，最小算法]
            List<REPORT_ENTITY_T> wordSort = wordInfo.OrderBy(x => x.WordName).ToList();//词排序
            // Same scan as MoveShowqStat, with the lowest price kept instead of the highest
            // quality.
            List<IGrouping<String, REPORT_ENTITY_T>> Initial = wordInfo.GroupBy(x => x.WordName).ToList();
            int aa = wordInfo.Count - Initial.Count;
            REPORT_ENTITY_T Compare = wordSort[0];
            if (Initial.Count < wordInfo.Count)
            {
                wordInfo.Clear();
                for (int i = 1; i < wordSort.Count(); i++)
                {
                    if (wordSort[i].WordName.Equals(wordSort[i - 1].WordName))
                    {
                        if (!Compare.WordName.Equals(wordSort[i].WordName))
                        {
                            if (CommMethod.StringToFloat(wordSort[i].FormalPrice) < CommMethod.StringToFloat(wordSort[i - 1].FormalPrice))
                                Compare = wordSort[i];
                            else
                                Compare = wordSort[i - 1];
                        }
                        else
                        {
                            // FormalPrice is parsed with CommMethod.StringToFloat and the strictly
                            // lower price wins; for example, A at 1.20 and A at 0.85 leave the
                            // 0.85 row.
                            if (CommMethod.StringToFloat(wordSort[i].FormalPrice) < CommMethod.StringToFloat(Compare.FormalPrice))
                                Compare = wordSort[i];
                        }
                        if (i == wordSort.Count - 1)
                            wordInfo.Add(Compare);
                    }
                    else
                    {
                        wordInfo.Add(Compare);
                        Compare = wordSort[i];
                        if (i == wordSort.Count - 1)
                            wordInfo.Add(wordSort[i]);
                    }
                }
            }
            return aa;//返回解绑的词总个数
        }
        /// <summary>
        /// 保留词组价格(由高到低)
        /// </summary>
        /// <param name="wordInfo"></param>
        public static int MovePriceDES(BindingList<REPORT_ENTITY_T> wordInfo)
        {
            //分组处理：取出每个词，价格最高的保留 [相同词组，最大算法]
            List<REPORT_ENTITY_T> wordSort = wordInfo.OrderBy(x => x.WordName).ToList();//词排序
            // Same scan again, keeping the highest price.
            List<IGrouping<String, REPORT_ENTITY_T>> Initial = wordInfo.GroupBy(x => x.WordName).ToList();
            int aa = wordInfo.Count - Initial.Count;
            REPORT_ENTITY_T Compare = wordSort[0];
            if (Initial.Count < wordInfo.Count)
            {
                wordInfo.Clear();
                for (int i = 1; i < wordSort.Count(); i++)
                {
                    if (wordSort[i].WordName.Equals(wordSort[i - 1].WordName))
                    {
                        if (!Compare.WordName.Equals(wordSort[i].WordName))
                        {
                            if (CommMethod.StringToFloat(wordSort[i].FormalPrice) > CommMethod.StringToFloat(wordSort[i - 1].FormalPrice))
                                Compare = wordSort[i];
                            else
                                Compare = wordSort[i - 1];
                        }
                        else
                        {
                            // Mirror of MovePrice: the strictly higher parsed FormalPrice wins, so
                            // A at 1.20 and A at 0.85 leave the 1.20 row.
                            if (CommMethod.StringToFloat(wordSort[i].FormalPrice) > CommMethod.StringToFloat(Compare.FormalPrice))
                                Compare = wordSort[i];
                        }
                        if (i == wordSort.Count - 1)
                            wordInfo.Add(Compare);
                    }
                    else
                    {
                        wordInfo.Add(Compare);
                        Compare = wordSort[i];
                        if (i == wordSort.Count - 1)
                            wordInfo.Add(wordSort[i]);
                    }
                }
            }
            return aa;//返回解绑的词总个数
        }

        /// <summary>
        /// 保留暂停的词（质量度由高到低）
        /// </summary>
        /// <param name="wordInfo"></param>
        public static int MoveWordrStatrPause(BindingList<REPORT_ENTITY_T> wordInfo)
        {
            //分组处理：取出每个词，质量度最大的保留 [相同词组，最大算法]
            List<REPORT_ENTITY_T> wordSort = wordInfo.OrderBy(x => x.WordName).ToList();//词排序
            // Same scan, but rows merge only when both sides carry the status text 暂停推广 (Status).
            List<IGrouping<String, REPORT_ENTITY_T>> Initial = wordInfo.GroupBy(x => x.WordName).ToList();
            // aa is still taken from names alone, so it counts every repeated name whether or not
            // its rows are paused.
            int aa = wordInfo.Count - Initial.Count;
            REPORT_ENTITY_T Compare = wordSort[0];
            if (Initial.Count < wordInfo.Count)
            {
                wordInfo.Clear();
                for (int i = 1; i < wordSort.Count(); i++)
                {
                    // Rows merge only when adjacent in name order, and the sort keys on name
                    // alone, so the order within one name follows the input. Example: A active, A
                    // paused q2, A paused q4 gives a break at i=1 (the active row is added and
                    // Compare becomes q2), then a merge at i=2 to q4, which is added as the last
                    // row. The result is A active and A paused q4.
                    if (wordSort[i].WordName.Equals(wordSort[i - 1].WordName) && wordSort[i].Status == "暂停推广" && wordSort[i-1].Status == "暂停推广")
                    {
                        if (!Compare.WordName.Equals(wordSort[i].WordName) && Compare.Status == "暂停推广" && wordSort[i].Status == "暂停推广")
                        {
                            if (CommMethod.StringToInt(wordSort[i].Quality) > CommMethod.StringToInt(wordSort[i - 1].Quality))
                                Compare = wordSort[i];
                            else
                                Compare = wordSort[i - 1];
                        }
                        else
                        {
                            if (CommMethod.StringToInt(wordSort[i].Quality) > CommMethod.StringToInt(Compare.Quality))
                                Compare = wordSort[i];
                        }
                        if (i == wordSort.Count - 1)
                            wordInfo.Add(Compare);
                    }
                    else
                    {
                        // Any break in a paused run, even between rows of the same name, adds the
                        // current Compare and starts over, so several rows of one name can remain.
                        wordInfo.Add(Compare);
                        Compare = wordSort[i];
                        if (i == wordSort.Count - 1)
                            wordInfo.Add(wordSort[i]);
                    }
                }
            }
            return aa;//返回解绑的词总个数
        }

        #endregion
        //保存禁推词语
        public static void Save(string StrTxt)
        {
            // Without a current task there is no file name, so nothing is written.
            TaskBase taskBase= TaskAllocator.GetInstance().GetCurrentTask();
            if (taskBase == null) return;
            // The layout StartupPath/data/<account>/NoToneNameMessage/<task>.txt is rebuilt the
            // same way in Reade and in the rename and delete helpers, so a change here must be
            // made in all of them.
            string txtPath = Application.StartupPath + @"/data/" + taskBase.AccountName + @"/NoToneNameMessage/" + taskBase.TaskName + ".txt";
           string  txtFolder = Path.GetDirectoryName(txtPath);
            // Creates the account's folder on the first save.
            if (!Directory.Exists(txtFolder))
                System.IO.Directory.CreateDirectory(txtFolder);
            // append=false overwrites any earlier list; gb2312 must match the encoding Reade uses
            // for Chinese text to read back correctly.
            StreamWriter write = new StreamWriter(txtPath, false, System.Text.Encoding.GetEncoding("gb2312"));
            // WriteLine adds a line break after the whole text.
            write.WriteLine(StrTxt);//写入txt文件
            write.Close();
        }
        //读取禁推词语
        public static string Reade(string accountName, string taskName)
        {
            string strTxt                                       =  String.Empty;
            string txtPath                                      =  Application.StartupPath + @"/data/" + accountName + @"/NoToneNameMessage/" + taskName + ".txt";
            // A task with no saved list yields an empty string, which IsNoToneWords treats as
            // having no forbidden words.
            if (!File.Exists(txtPath)) return strTxt;
            StreamReader sr                                     =  new StreamReader(txtPath, System.Text.Encoding.GetEncoding("gb2312"));
            string str                                          =  String.Empty;
            while (!sr.EndOfStream)//一次读取一行
            {
                str = sr.ReadLine();//读取文件中的一行内容
                // Lines are re-joined with \r\n whatever the file used, matching the separator
                // IsNoToneWords splits on; a file with lines a and [b] returns "a\r\n[b]\r\n".
                strTxt += str + "\r\n";
            }
            sr.Close();
            return strTxt;
        }
        //单词匹配
        public static bool IsNoToneWords(REPORT_ENTITY_T wordinfo, string strTxt)
        {
            bool bFlag                = false;
            List<String> forbidWordsList = new List<string>();
            // Empty entries from blank lines or the trailing break are dropped.
            var words                 = strTxt.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();//所有禁用词语
            //整词
            string exactWord =words.Find(x => x.Equals(wordinfo.WordName));
            // An entry equal to the whole WordName marks it forbidden.
            if (exactWord != null)
                bFlag            = true;
            //切词
            forbidWordsList      = words.FindAll(x => x.Contains("[") && x.Contains("]"));
            forbidWordsList.ForEach(x =>
                {
                    // Expects the first '[' to come before the first ']'; otherwise the length is
                    // negative and Substring throws. An entry [] gives an empty fragment, which
                    // every WordName contains.
                    string y     = x.Substring(x.IndexOf('[') + 1, x.IndexOf(']') - x.IndexOf('[') - 1);
                    if (wordinfo.WordName.Contains(y))
                        bFlag    =true;
                });
            // True when the exact rule or any fragment rule matched; every fragment rule is still
            // evaluated.
            return bFlag;
        }

        #region 改变任务名称，禁推目标关键词管理也要修改
        /// <summary>  
        /// 这是一个改变文件名称的方法。  
        /// </summary>  
        /// <param name="accountName">账户名称</param>  
        /// <param name="oldTaskName">原任务名称</param>  
        /// <param name="newTaskName">新任务名称</param>  
        public static void UpdateSpecifyTaskForbidwordsFileName(string accountName, string oldTaskName, string newTaskName)
        {
            string path      = Application.StartupPath + @"/data/" + accountName + @"/NoToneNameMessage/" + oldTaskName + ".txt";
            // With no saved list there is nothing to rename.
            if (!File.Exists(path)) return;
            string path2     = Application.StartupPath + @"/data/" + accountName + @"/NoToneNameMessage/" + newTaskName + ".txt";
            // File.Move throws if a list already exists under the new task name.
            File.Move(path, path2);
        }
        #endregion

        #region 删除任务，禁推目标关键词管理也要删除
        /// <summary>
        /// 删除存储禁推词的文件
        /// </summary>
        /// <param name="accountName"></param>
        /// <param name="taskName"></param>
        public static void DeleteSpecifyTaskForbidwordsFile(string accountName, string taskName)
        {
            var path   = Application.StartupPath + @"/data/" + accountName + @"/NoToneNameMessage/" + taskName + ".txt";
            // Deleting a task that has no saved list does nothing.
            if (!File.Exists(path)) return;
            File.Delete(path);
        }
        #endregion
    }
}
