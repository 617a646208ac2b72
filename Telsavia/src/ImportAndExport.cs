/*
 * Writes grid contents to tab-separated text files saved with an .xls name and reads keyword lists
 * back from text or Excel files. Each export asks for a target path, writes a header line of
 * column titles and then one line per row, and shows a success box; any exception shows one
 * generic error box. The imports turn a file into a list of strings, or match each line against
 * the WordName of REPORT_ENTITY_T records from DbMgr.DBManager and return the matches. Every
 * method is static and keeps no shared state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DataType;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace Telsavia
{
    /// <summary>
    /// Holds only static helpers, so callers use the class name and never create an instance.
    /// </summary>
    public class ImportAndExport
    {
        /// <summary>
        /// 导出Excel数据
        /// </summary>
        /// <param name="dgv">数据GridView</param>
        public static void ExportExcel(DataGridView dgv)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            // The file is plain tab-separated text in the gb2312 encoding with an .xls extension,
            // which Excel opens as a one-sheet table; it is not a binary workbook.
            sfd.Filter = "excel文件|*.xls";
            try
            {
                // Cancelling the dialog returns without touching any file or showing a message.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // FileMode.Create empties an existing file of the same name before writing.
                    FileStream FileStream = System.IO.File.Open(sfd.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    StreamWriter sw = new StreamWriter(FileStream, System.Text.Encoding.GetEncoding("gb2312"));
                    string str = "";
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        // Every header field, the last one included, is followed by a tab, so for
                        // columns A and B the line is "A\tB\t".
                        str += col.HeaderText + "\t";
                    }
                    sw.WriteLine(str);
                    // Walks every row of the grid's Rows collection in display order; when the
                    // grid allows adding rows, that collection also holds the blank new row.
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        str = "";
                        foreach (DataGridViewCell col in row.Cells)
                        {
                            // Concatenating a null Value adds nothing, so an empty cell becomes an
                            // empty field; each data line also ends with a tab.
                            str += col.Value + "\t";
                        }
                        sw.WriteLine(str);
                    }
                    // Closing the writer flushes the buffered text; the stream is then closed as
                    // well.
                    sw.Close();
                    FileStream.Close();
                    DevExpress.XtraEditors.XtraMessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                // The exception is swallowed and only this fixed message appears, so its details
                // are lost.
                DevExpress.XtraEditors.XtraMessageBox.Show("导出方法有错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same layout as ExportExcel, but writes only the rows in the grid's SelectedRows
        /// collection.
        /// </summary>
        public static void ExportExcelSelectRow(DataGridView dgv)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "excel文件|*.xls";
            try
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    FileStream FileStream = System.IO.File.Open(sfd.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    StreamWriter sw = new StreamWriter(FileStream, System.Text.Encoding.GetEncoding("gb2312"));
                    string str = "";
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        str += col.HeaderText + "\t";
                    }
                    sw.WriteLine(str);
                    // Rows are written in the order SelectedRows returns them, which is not
                    // necessarily their order on screen.
                    foreach (DataGridViewRow row in dgv.SelectedRows)
                    {
                        str = "";
                        foreach (DataGridViewCell col in row.Cells)
                        {
                            str += col.Value + "\t";
                        }
                        sw.WriteLine(str);
                    }
                    sw.Close();
                    FileStream.Close();
                    DevExpress.XtraEditors.XtraMessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("导出方法有错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes the header and then only the rows whose indexes are in list, in the list's order;
        /// a repeated index writes that row twice.
        /// </summary>
        public static void ExportCurrentRankExcel(DataGridView dgv, List<int> list)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "excel文件|*.xls";
            try
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    FileStream FileStream = System.IO.File.Open(sfd.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    StreamWriter sw = new StreamWriter(FileStream, System.Text.Encoding.GetEncoding("gb2312"));
                    string str = "";
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        str += col.HeaderText + "\t";
                    }
                    sw.WriteLine(str);
                    for (int i = 0; i < list.Count; i++)
                    {
                        // An index outside the grid's rows throws, and the catch below reports it
                        // as the generic export error.
                        DataGridViewRow row = dgv.Rows[list[i]];
                        str = "";
                        foreach (DataGridViewCell col in row.Cells)
                        {
                            str += col.Value + "\t";
                        }
                        sw.WriteLine(str);
                    }
                    sw.Close();
                    FileStream.Close();
                    DevExpress.XtraEditors.XtraMessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("导出方法有错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Overload for a DevExpress GridView: titles come from column Captions, and the values are
        /// read through row handles instead of row objects.
        /// </summary>
        public static void ExportExcel(GridView dgv)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "excel文件|*.xls";
            try
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    FileStream FileStream = System.IO.File.Open(sfd.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    StreamWriter sw = new StreamWriter(FileStream, System.Text.Encoding.GetEncoding("gb2312"));
                    string str = "";
                    // The j >= 0 test holds for every j, so every column caption is written, each
                    // followed by a tab.
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        if (j >= 0)
                        {
                            str += dgv.Columns[j].Caption + "\t";
                        }
                    }
                    sw.WriteLine(str);
                    // Handles 0 to RowCount - 1 are the rows the view currently shows, so sorting
                    // and filtering in the view decide which rows are written and in what order.
                    for (int i = 0; i < dgv.RowCount; i++)
                    {
                        string str1 = "";
                        for (int k = 0; k < dgv.Columns.Count; k++)
                        {
                            // The tab goes before every field except the first, so data lines have
                            // no trailing tab, unlike the header; columns A and B with values 1
                            // and 2 give "1\t2".
                            if (k > 0)
                                str1 += "\t";
                            // For these two exact captions the value is read from the row's
                            // REPORT_ENTITY_T property rather than the grid cell; renaming either
                            // caption sends that column through GetRowCellValue instead.
                            if (dgv.Columns[k].Caption == "关键词质量度")
                            {
                                REPORT_ENTITY_T word = dgv.GetRow(i) as REPORT_ENTITY_T;
                                str1 += word.Quality;
                            }
                            else if (dgv.Columns[k].Caption == "手机质量度")
                            {
                                REPORT_ENTITY_T word = dgv.GetRow(i) as REPORT_ENTITY_T;
                                str1 += word.MQuality;
                            }
                            else
                                str1 += dgv.GetRowCellValue(i, dgv.Columns[k]);
                        }
                        sw.WriteLine(str1);
                    }
                    sw.Close();
                    FileStream.Close();
                    DevExpress.XtraEditors.XtraMessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("导出方法有错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Same output as ExportExcel(GridView), but only for the rows the view reports as
        /// selected.
        /// </summary>
        public static void ExportExcelSelectRow(GridView dgv)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "excel文件|*.xls";
            try
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    FileStream FileStream = System.IO.File.Open(sfd.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    StreamWriter sw = new StreamWriter(FileStream, System.Text.Encoding.GetEncoding("gb2312"));
                    string str = "";
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        if (j >= 0)
                        {
                            str += dgv.Columns[j].Caption + "\t";
                        }
                    }
                    sw.WriteLine(str);
                    // SelectedRowsCount bounds i, and GetSelectedRows()[i] turns the i-th
                    // selection into a row handle for each lookup.
                    for (int i = 0; i < dgv.SelectedRowsCount; i++)
                    {
                        string str1 = "";
                        for (int k = 0; k < dgv.Columns.Count; k++)
                        {
                            if (k > 0)
                                str1 += "\t";
                            if (dgv.Columns[k].Caption == "关键词质量度")
                            {
                                // The quality values again come from the row object behind the
                                // selected handle, not from the cell text.
                                REPORT_ENTITY_T word = dgv.GetRow(dgv.GetSelectedRows()[i]) as REPORT_ENTITY_T;
                                str1 += word.Quality;
                            }
                            else if (dgv.Columns[k].Caption == "手机质量度")
                            {
                                REPORT_ENTITY_T word = dgv.GetRow(dgv.GetSelectedRows()[i]) as REPORT_ENTITY_T;
                                str1 += word.MQuality;
                            }
                            else
                                str1 += dgv.GetRowCellValue(dgv.GetSelectedRows()[i], dgv.Columns[k]);
                        }
                        sw.WriteLine(str1);
                    }
                    sw.Close();
                    FileStream.Close();
                    DevExpress.XtraEditors.XtraMessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("导出方法有错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Treats each entry of list as a row handle of the view and writes those rows in list
        /// order, using the same quality-column rule as the other GridView exports.
        /// </summary>
        public static void ExportCurrentRankExcel(GridView dgv, List<int> list)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "excel文件|*.xls";
            try
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    FileStream FileStream = System.IO.File.Open(sfd.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    StreamWriter sw = new StreamWriter(FileStream, System.Text.Encoding.GetEncoding("gb2312"));
                    string str = "";
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        if (j >= 0)
                        {
                            str += dgv.Columns[j].Caption + "\t";
                        }
                    }
                    sw.WriteLine(str);
                    // An empty list writes a file that holds only the header line.
                    for (int i = 0; i < list.Count; i++)
                    {
                        string str1 = "";
                        for (int k = 0; k < dgv.Columns.Count; k++)
                        {
                            if (k > 0)
                                str1 += "\t";
                            if (dgv.Columns[k].Caption == "关键词质量度")
                            {
                                // list[i] is used directly as the handle, so it must refer to a
                                // row in the view's current handle order.
                                REPORT_ENTITY_T word = dgv.GetRow(list[i]) as REPORT_ENTITY_T;
                                str1 += word.Quality;
                            }
                            else if (dgv.Columns[k].Caption == "手机质量度")
                            {
                                REPORT_ENTITY_T word = dgv.GetRow(list[i]) as REPORT_ENTITY_T;
                                str1 += word.MQuality;
                            }
                            else
                                str1 += dgv.GetRowCellValue(list[i], dgv.Columns[k]);
                        }
                        sw.WriteLine(str1);
                    }
                    sw.Close();
                    FileStream.Close();
                    DevExpress.XtraEditors.XtraMessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    return;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("导出方法有错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// 导出文本文件方法
        /// </summary>
        /// <param name="dgv">数据GridView</param>
        public static void ExporTxt(DataGridView dgv)
        {
            SaveFileDialog sf = new SaveFileDialog();
            // The default name is the current time as yyMMddhhmmss; hh is the 12-hour clock, so
            // 14:05:09 gives 020509 for its last six digits.
            sf.FileName = DateTime.Now.ToString("yyMMddhhmmss");
            sf.Filter = "文本文档（*.txt）|*.txt";
            if (sf.ShowDialog() == DialogResult.OK)
            {
                // File.CreateText writes UTF-8 and overwrites any existing file, unlike the gb2312
                // exports above.
                StreamWriter sw = File.CreateText(sf.FileName);
                string strAllContent = "";//将所有内容写到一行字符串变量中
                //添加第一行表头
                for (int i = 0; i <= dgv.Columns.Count - 1; i++)
                {
                    // Header titles are separated by three spaces, while the data lines below use
                    // tabs.
                    strAllContent = strAllContent + dgv.Columns[i].HeaderText + "   ";
                }
                sw.WriteLine(strAllContent);

                //向文本文件中添加数据
                DataTable dt;
                // Values come from the bound DataTable, not from the grid cells, so every table
                // column and every table row is written regardless of what the grid shows or how
                // it sorts.
                dt = (DataTable)dgv.DataSource;
                for (int k = 0; k <= dt.Rows.Count - 1; k++)
                {
                    strAllContent = "";
                    for (int l = 0; l <= dt.Columns.Count - 1; l++)
                    {
                        // Each field, the last one included, is followed by a tab; a DBNull field
                        // becomes an empty string through ToString.
                        strAllContent = strAllContent + dt.Rows[k][l].ToString() + "\t";
                    }
                    sw.WriteLine(strAllContent);
                }
                sw.Flush();
                sw.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show("数据导出成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 读入外部文件方法（Txt）
        /// </summary>
        /// <param name="fileName">文件的路径</param>
        /// <returns>读入的各行内容</returns>
        public static List<string> Import(string fileName)
        {
            // Returns every line of a gb2312 text file, with no header check and no database
            // lookup.
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            StreamReader reader = new StreamReader(fs, Encoding.GetEncoding("gb2312"));

            List<string> readList = new List<string>();
            string readContent = string.Empty;
            while (!reader.EndOfStream)
            {
                readContent = reader.ReadLine();
                // Lines are trimmed but not dropped, so a blank line still yields an empty string
                // in the result.
                readContent = readContent.Trim();
                readList.Add(readContent);
            }
            reader.Close();
            fs.Close();
            return readList;
        }
        /// <summary>
        /// Reads a keyword file whose first line must be the column title, then returns the
        /// database records whose WordName equals one of the following lines.
        /// </summary>
        public static List<REPORT_ENTITY_T> Import(string userName, string fileName, string unitid)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            StreamReader reader = new StreamReader(fs, Encoding.GetEncoding("gb2312"));
            List<REPORT_ENTITY_T> Content = new List<REPORT_ENTITY_T>();
            if (reader != null)
            {
                // Candidate records are fetched once for this user and unit id, and every file
                // line is compared against all of them.
                List<REPORT_ENTITY_T> list = DbMgr.DBManager.GetInstance().SelectWordInfoLikeShowword(userName, unitid);
                string readContent = string.Empty;

                // ReadLine returns null for an empty file, and the file is then rejected like any
                // other wrong header. Only the header line is not trimmed, so trailing spaces or a
                // BOM after the header cause it to be rejected.
                readContent = reader.ReadLine();
                // The header must equal this title exactly; otherwise a message explains the
                // required format and an empty list is returned.
                if ("关键词名称".Equals(readContent))
                {
                    while (!reader.EndOfStream)
                    {
                        readContent = reader.ReadLine();
                        readContent = readContent.Trim();
                        // Each matching record is added once for every file line it equals, so a
                        // keyword listed twice appears twice in the result.
                        if (list.Count != 0)
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                // The comparison is exact and case-sensitive against the trimmed
                                // line; a line with no matching WordName adds nothing.
                                if (list[i].WordName.Equals(readContent))
                                {
                                    Content.Add(list[i]);
                                }
                            }
                        }
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("导入文件只能有关键词一列，而且必须以“关键词名称”为列头", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            reader.Close();
            fs.Close();
            return Content;
        }

        /// <summary>
        /// 导入Excel（返回第一列数据）
        /// </summary>
        /// <param name="fileName">打开文件路径</param>
        /// <returns>Sheet1中每行第一列的数据</returns>
        public static List<string> ExcelToList(string fileName)
        {
            // Uses the Jet OLE DB provider for .xls files; HDR=NO makes the first sheet row
            // ordinary data, and IMEX=1 reads mixed-type columns as text.
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";extended properties='Excel 8.0;HDR=NO;IMEX=1;'";
            //建Excel连接
            OleDbConnection conn = new OleDbConnection(strConn);
            //查询语句
            StringBuilder strExcel = new StringBuilder();
            //数据适配器
            OleDbDataAdapter myCommand = null;
            //存储Excel表Data的变量
            DataSet ds = new DataSet();
            List<string> listdata = new List<string>();
            // Only the sheet named Sheet1 is read; any other sheet name makes the query fail.
            strExcel.Append("select * from [Sheet1$]");
            //连接数据库(try-catch-finish)
            try
            {
                conn.Open();
                myCommand = new OleDbDataAdapter(strExcel.ToString(), strConn);
                //填充数据
                myCommand.Fill(ds, "dtSource");
            }
            catch (Exception ex)
            {
                // A failed open or query is only written to the console, and the code continues to
                // the row loop.
                Console.WriteLine(ex);
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
            string readString;
            // Reads the first table the adapter filled, which holds every row of Sheet1 including
            // its first row.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Only the first column is kept; an empty cell comes through as DBNull and becomes
                // an empty string.
                readString = row[0].ToString();
                listdata.Add(readString);
            }
            return listdata;
        }

        /// <summary>
        /// 导入Excel表中数据
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="reader">读入文件数据的StreamReader对象</param>
        /// <param name="unitid">单元ID</param>
        public static List<REPORT_ENTITY_T> WriteToGrid(string userName, StreamReader reader, string unitid)
        {
            // Returns the records of this user whose WordName equals a line read from the caller's
            // reader; the caller owns the reader and must close it.
            List<REPORT_ENTITY_T> lastList = new List<REPORT_ENTITY_T>();
            List<REPORT_ENTITY_T> list = new List<REPORT_ENTITY_T>();


            if (reader != null)
            {
                // Candidates are every word record of the user, with no filter by unit id.
                list = DbMgr.DBManager.GetInstance().SelectWordInfoAll(userName);
                string readContent = string.Empty;
                // Reading stops at the end of the stream; lines are compared untrimmed, so
                // surrounding spaces prevent a match.
                while ((readContent = reader.ReadLine()) != null)
                {
                    
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Each matching record is added once per equal line, so repeated lines
                        // give repeated entries.
                        if (list[i].WordName.Equals(readContent))
                        {
                            lastList.Add(list[i]);
                        }
                    }
                }
            }

            return lastList;
        }
        /// <summary>
        /// Same matching as the three-argument overload, for callers that pass no unit id.
        /// </summary>
        public static List<REPORT_ENTITY_T> WriteToGrid(string userName, StreamReader reader)
        {
            List<REPORT_ENTITY_T> lastList = new List<REPORT_ENTITY_T>();
            // The user's records are queried before the reader is checked, so a null reader still
            // makes the query and returns an empty list.
            List<REPORT_ENTITY_T> list = DbMgr.DBManager.GetInstance().SelectWordInfoAll(userName);


            if (reader != null)
            {
                string readContent = string.Empty;
                while ((readContent = reader.ReadLine()) != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {

                        // Exact, untrimmed, case-sensitive match; records are added in file-line
                        // order and then in database order within a line.
                        if (list[i].WordName.Equals(readContent))
                        {
                            lastList.Add(list[i]);
                        }
                    }
                }
            }

            return lastList;
        }
    }
}
