using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Telsavia.Imp;
using Telsavia.UIManage;

namespace Telsavia.AdjustColumnManage
{
    /// <summary>
    /// Xtra 表格的列格式（宽度、顺序、显示）：每个任务的关键词表格一份，另有默认格式和统计表格格式。
    /// 格式缓存在内存中，启动时由 GetAllGridColumnOptInfo 从
    /// data\ConfigureFile\XtraGridFormatConfigure.xml 读入，退出时由 SaveAllOptToFile 写回。
    /// </summary>
    public class XtraAdjustColumnManager
    {
        private static XtraAdjustColumnManager _manager = new XtraAdjustColumnManager();

        public static XtraAdjustColumnManager Manager
        {
            get { return _manager; }
        }

        /// <summary>
        /// 一列的格式
        /// </summary>
        private class ColumnFormat
        {
            public string FieldName;
            public int Width;
            public int VisibleIndex;
            public bool Visible;
        }

        private const string KIND_TASK = "Task";
        private const string KIND_DEFAULT = "Default";
        private const string KIND_STATISTICAL = "Statistical";

        private string _filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "ConfigureFile", "XtraGridFormatConfigure.xml");

        /// <summary>
        /// Keyed by (kind, user, task); the default and statistics formats have empty names.
        /// </summary>
        private Dictionary<Tuple<string, string, string>, List<ColumnFormat>> _formats = new Dictionary<Tuple<string, string, string>, List<ColumnFormat>>();

        public void SaveTaskGridFormat(string userName, string taskName)
        {
            SaveFormat(KIND_TASK, userName, taskName, UIManager.Manager.GetTaskInfoGridView());
        }

        /// <summary>
        /// A task with no saved format gets the default one.
        /// </summary>
        public void GetSpecifyTaskGridFormat(string userName, string taskName)
        {
            GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            if (!ApplyFormat(Key(KIND_TASK, userName, taskName), gridView))
            {
                ApplyFormat(Key(KIND_DEFAULT, "", ""), gridView);
            }
        }

        public void UpdateSpecifyTaskName(string userName, string oldTaskName, string newTaskName)
        {
            List<ColumnFormat> format;
            if (_formats.TryGetValue(Key(KIND_TASK, userName, oldTaskName), out format))
            {
                _formats.Remove(Key(KIND_TASK, userName, oldTaskName));
                _formats[Key(KIND_TASK, userName, newTaskName)] = format;
            }
        }

        public void DeleteSpecifyTaskGridFormat(string userName, string taskName)
        {
            _formats.Remove(Key(KIND_TASK, userName, taskName));
        }

        /// <summary>
        /// Keeps the keyword grid's current (designer) layout as the default format.
        /// </summary>
        public void SaveDefaultGridFormat()
        {
            SaveFormat(KIND_DEFAULT, "", "", UIManager.Manager.GetTaskInfoGridView());
        }

        public void GetStatisticalInfoGridFormat()
        {
            ApplyFormat(Key(KIND_STATISTICAL, "", ""), UIManager.Manager.GetStatisticalInfoGridView());
        }

        /// <summary>
        /// Reads the file into the cache; a missing or unreadable file leaves the cache empty.
        /// </summary>
        public void GetAllGridColumnOptInfo()
        {
            _formats.Clear();
            try
            {
                if (!File.Exists(_filePath))
                {
                    return;
                }
                foreach (XElement gridElem in XElement.Load(_filePath).Elements("Grid"))
                {
                    _formats[Key((string)gridElem.Attribute("Kind"), (string)gridElem.Attribute("User"), (string)gridElem.Attribute("Task"))] =
                        gridElem.Elements("Column").Select(c => new ColumnFormat
                        {
                            FieldName = (string)c.Attribute("Name"),
                            Width = (int)c.Attribute("Width"),
                            VisibleIndex = (int)c.Attribute("VisibleIndex"),
                            Visible = (bool)c.Attribute("Visible")
                        }).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// The statistics grid's current layout is taken first, then the whole cache is written.
        /// </summary>
        public void SaveAllOptToFile()
        {
            try
            {
                SaveFormat(KIND_STATISTICAL, "", "", UIManager.Manager.GetStatisticalInfoGridView());
                XElement rootElem = new XElement("Grids", _formats.Select(kv => new XElement("Grid",
                    new XAttribute("Kind", kv.Key.Item1), new XAttribute("User", kv.Key.Item2), new XAttribute("Task", kv.Key.Item3),
                    kv.Value.Select(c => new XElement("Column", new XAttribute("Name", c.FieldName), new XAttribute("Width", c.Width),
                        new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Visible", c.Visible))))));
                Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
                rootElem.Save(_filePath);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// After OK the new layout is kept for the current task or for the statistics grid.
        /// </summary>
        public void ShowOrHideColumn(GridView gridView, GridType type)
        {
            using (XtraFrmShowOrHideGridColumn form = new XtraFrmShowOrHideGridColumn(gridView))
            {
                if (DialogResult.OK != form.ShowDialog())
                {
                    return;
                }
            }
            if (GridType.StatisticalInfo == type)
            {
                SaveFormat(KIND_STATISTICAL, "", "", gridView);
                return;
            }
            TaskBase currentTask = TaskAllocator.GetInstance().GetCurrentTask();
            if (currentTask != null)
            {
                SaveFormat(KIND_TASK, currentTask.AccountName, currentTask.TaskName, gridView);
            }
        }

        private static Tuple<string, string, string> Key(string kind, string userName, string taskName)
        {
            return Tuple.Create(kind ?? "", userName ?? "", taskName ?? "");
        }

        private void SaveFormat(string kind, string userName, string taskName, GridView gridView)
        {
            if (gridView == null)
            {
                return;
            }
            List<ColumnFormat> format = new List<ColumnFormat>();
            foreach (GridColumn column in gridView.Columns)
            {
                format.Add(new ColumnFormat { FieldName = column.FieldName, Width = column.Width, VisibleIndex = column.VisibleIndex, Visible = column.Visible });
            }
            _formats[Key(kind, userName, taskName)] = format;
        }

        /// <summary>
        /// Columns the grid no longer has are skipped. Visible columns are placed in their saved
        /// order. Returns false when nothing is saved under the key.
        /// </summary>
        private bool ApplyFormat(Tuple<string, string, string> key, GridView gridView)
        {
            List<ColumnFormat> format;
            if (gridView == null || !_formats.TryGetValue(key, out format))
            {
                return false;
            }
            foreach (ColumnFormat columnFormat in format.OrderBy(c => c.VisibleIndex))
            {
                GridColumn column = gridView.Columns[columnFormat.FieldName];
                if (column != null)
                {
                    column.Width = columnFormat.Width;
                    column.Visible = columnFormat.Visible;
                    if (columnFormat.Visible)
                    {
                        column.VisibleIndex = columnFormat.VisibleIndex;
                    }
                }
            }
            return true;
        }
    }
}
