/*
 * Saves and restores the width, display order and visibility of a task form's grid columns in an
 * XML file under the startup folder, kept per user and per task, and opens a dialog for showing or
 * hiding columns. Each public static method stores the user, task and grid in static fields, loads
 * or creates the file through GenerateConfigureFile, then hands the root element to a private
 * helper that reads or edits it. The file nests Users, User with a Name attribute, Tasks, Task
 * with a Name, Columns, and Column elements holding Name, Width, DisplayIndex and Visible as
 * strings. The helpers read the static fields rather than parameters, so they depend on the entry
 * point setting them first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telsavia.UIManage;
using System.Xml.Linq;
using System.IO;
using System.Xml.XPath;


namespace Telsavia.AdjustColumnManage
{
    public class AdjustColumnManager
    {
        /// <summary>
        /// Grid handed to the constructor; the static methods below work on _gridView instead.
        /// </summary>
        private DataGridView _dataGridView;

        public AdjustColumnManager(DataGridView dataGridView)
        {
            _dataGridView = dataGridView;
        }

        public static void ShowOrHideColumn(DataGridView dataGridView)
        {
            FrmShowOrHideColumn form = new FrmShowOrHideColumn(dataGridView);
            form.ShowDialog();
        }

        static private string _filePath = Application.StartupPath + "\\data\\ConfigureFile\\GridFormatConfigure.xml"; 
        /// <summary>
        /// Set by the public entry points before the private helpers run; the values of the last
        /// call stay here afterwards.
        /// </summary>
        static private string _userName = string.Empty;
        static private string _taskName = string.Empty;
        static private DataGridView _gridView = null;


        /// <summary>
        /// Writes the current layout of the user's task grid to the file; the grid is found through
        /// UIManager by user name, and the whole root is saved back after editing.
        /// </summary>
        public static void SaveTaskGridFormat(string userName, string taskName)
        {
            _userName = userName;
            _taskName = taskName;
            _gridView = UIManager.Manager.GetSpecifyTaskForm(userName).dataGridView1;
            XElement rootElem = GenerateConfigureFile();
            SaveToConfigureFile(rootElem);
        }

        /// <summary>
        /// Applies the saved layout for this user and task to the grid; nothing changes if the file
        /// has no matching user or task.
        /// </summary>
        public static void GetSpecifyTaskGridFormat(string userName, string taskName)
        {
            _userName = userName;
            _taskName = taskName;
            _gridView = UIManager.Manager.GetSpecifyTaskForm(userName).dataGridView1;
            XElement rootElem = GenerateConfigureFile();
            GetFormatFromConfigureFile(rootElem);
        }

        /// <summary>
        /// Renames a task entry under the user and leaves its columns untouched; only the user
        /// field is set, and both task names travel as arguments.
        /// </summary>
        public static void UpdateSpecifyTaskName(string userName, string oldTaskName, string newTaskName)
        {
            _userName = userName;
            XElement rootElem = GenerateConfigureFile();
            UpdateTaskNameInConfigureFile(oldTaskName, newTaskName, rootElem);
        }

        /// <summary>
        /// Removes the task's saved layout; no grid is needed here, so _gridView is not set.
        /// </summary>
        public static void DeleteSpecifyTaskGridFormat(string userName, string taskName)
        {
            _userName = userName;
            _taskName = taskName;
            XElement rootElem = GenerateConfigureFile();
            DeleteFormatFromConfigureFile(rootElem);
        }

        /// <summary>
        /// When the file is missing, a new document with an XML declaration and an empty Users root
        /// is written, so every caller gets a root element to search. The empty file from
        /// File.Create is overwritten by xdoc.Save.
        /// </summary>
        static private XElement GenerateConfigureFile()
        {
            XElement rootElem = null;
            if (!CheckFileExists(_filePath))
            {
                FileStream fs = File.Create(_filePath);
                fs.Close();
                XDocument xdoc = new XDocument();
                XDeclaration xdecl = new XDeclaration("1.0","UTF-8",null);
                xdoc.Declaration = xdecl;
                rootElem = new XElement("Users");
                xdoc.Add(rootElem);
                xdoc.Save(_filePath);
            }
            else
            {
                rootElem = XElement.Load(_filePath);
            }
            return rootElem;
        }

        /// <summary>
        /// Creates the parent directory if it is absent, a side effect GenerateConfigureFile relies
        /// on before File.Create or Save.
        /// </summary>
        static private bool CheckFileExists(string filePath)
        {
            string directoryName = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(directoryName))
                Directory.CreateDirectory(directoryName);
            return File.Exists(filePath);
        }

        /// <summary>
        /// Returns the first child named elemName whose Name attribute equals name, or null; a null
        /// parent yields null, so lookups can pass through missing levels. The string cast turns a
        /// missing attribute into null, so such elements never match a non-null name.
        /// </summary>
        static private XElement FindElementByName(XElement parentElem, string elemName, string name)
        {
            if (parentElem == null)
                return null;
            return parentElem.Elements(elemName).FirstOrDefault(elem => (string)elem.Attribute("Name") == name);
        }

        /// <summary>
        /// Three cases: an unknown user gets a new User, Tasks and Task with one Column per grid
        /// column; a known user without this task gets a new Task with all columns; an existing
        /// task has each grid column compared, and only changed or new columns are written. Columns
        /// in the file that the grid no longer has are kept. The file is saved in every case.
        /// </summary>
        static private void SaveToConfigureFile(XElement rootElem)
        {
            XElement userElem = FindElementByName(rootElem, "User", _userName);
            if (userElem != null)
            {
                XElement tasksElem = userElem.XPathSelectElement("./Tasks");
                XElement taskElem = FindElementByName(tasksElem, "Task", _taskName);
                if (taskElem != null)
                {
                    XElement columnsElem = taskElem.XPathSelectElement("./Columns");
                    foreach (DataGridViewColumn column in _gridView.Columns)
                    {
                        XElement columnElem = FindElementByName(columnsElem, "Column", column.Name);
                        if (columnElem != null)
                        {
                            // The comparison is on the strings as written. For example, a stored
                            // Width of "120" against a grid width of 150 fails, so the element is
                            // updated. Visible is stored as "True" or "False".
                            if (columnElem.Attribute("Width").Value == column.Width.ToString() && columnElem.Attribute("DisplayIndex").Value == column.DisplayIndex.ToString()
                                && columnElem.Attribute("Visible").Value == column.Visible.ToString())
                            {
                                continue;
                            }
                            UpdateColumnElem(columnElem, column);
                        }
                        else
                        {
                            AddColumnElem(column, columnsElem);
                        }
                    }
                }
                else
                {
                    AddTaskAndChildElem(tasksElem);
                }
            }
            else
            {
                AddUserAndChildElem(rootElem);
            }
            rootElem.Save(_filePath);
        }

        static private void UpdateColumnElem(XElement columnElem, DataGridViewColumn column)
        {
            columnElem.Attribute("Width").Value = column.Width.ToString();
            columnElem.Attribute("DisplayIndex").Value = column.DisplayIndex.ToString();
            columnElem.Attribute("Visible").Value = column.Visible.ToString();
        }


        static private void AddColumnElem(DataGridViewColumn column, XElement columnsElem)
        {
            XElement columnElem = new XElement("Column");
            columnElem.SetAttributeValue("Name", column.Name);
            columnElem.SetAttributeValue("Width", column.Width.ToString());
            columnElem.SetAttributeValue("DisplayIndex", column.DisplayIndex.ToString());
            columnElem.SetAttributeValue("Visible", column.Visible.ToString());
            columnsElem.Add(columnElem);
        }

        /// <summary>
        /// Builds a Task named _taskName under tasksElem with a Columns child holding every grid
        /// column, in the order of the grid's column collection.
        /// </summary>
        static private void AddTaskAndChildElem(XElement tasksElem)
        {
            XElement taskElem = new XElement("Task");
            taskElem.SetAttributeValue("Name", _taskName);
            tasksElem.Add(taskElem);
            XElement columnsElem = new XElement("Columns");
            taskElem.Add(columnsElem);
            foreach (DataGridViewColumn column in _gridView.Columns)
            {
                AddColumnElem(column, columnsElem);
            }
        }

        static private void AddUserAndChildElem(XElement usersElem)
        {
            XElement userElem = new XElement("User");
            userElem.SetAttributeValue("Name", _userName);
            usersElem.Add(userElem);
            XElement tasksElem = new XElement("Tasks");
            userElem.Add(tasksElem);
            AddTaskAndChildElem(tasksElem);
        }

        /// <summary>
        /// Saved columns are looked up by name in the grid, and the null check skips names the grid
        /// does not have. Width and Visible are applied directly.
        /// </summary>
        static private void GetFormatFromConfigureFile(XElement rootElem)
        {
            XElement userElem = FindElementByName(rootElem, "User", _userName);
            if (userElem != null)
            {
                XElement taskElem = FindElementByName(userElem.Element("Tasks"), "Task", _taskName);
                if (taskElem != null)
                {
                    XElement columnsElem = taskElem.XPathSelectElement("./Columns");
                    foreach (XElement columnElem in columnsElem.Elements())
                    {                        
                        DataGridViewColumn dataGridViewColumn = _gridView.Columns[columnElem.Attribute("Name").Value];
                        if (dataGridViewColumn != null)
                        {
                            dataGridViewColumn.Width = Convert.ToInt32(columnElem.Attribute("Width").Value);
                            int DisplayIndex = Convert.ToInt32(columnElem.Attribute("DisplayIndex").Value);
                            // A DisplayIndex must be below the column count or the grid throws. An
                            // index saved when the grid had more columns, say 9 for a 6-column
                            // grid, is skipped and the column keeps its position.
                            if (DisplayIndex < _gridView.ColumnCount)
                            {
                                dataGridViewColumn.DisplayIndex = DisplayIndex;
                            }
                            dataGridViewColumn.Visible = Convert.ToBoolean(columnElem.Attribute("Visible").Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the first task with the old name is renamed, and the file is saved only when that
        /// task exists.
        /// </summary>
        static private void UpdateTaskNameInConfigureFile(string oldTaskName, string newTaskName,XElement rootElem)
        {
            XElement userElem = FindElementByName(rootElem, "User", _userName);
            if (userElem != null)
            {
                XElement taskElem = FindElementByName(userElem.Element("Tasks"), "Task", oldTaskName);
                if (taskElem != null)
                {
                    taskElem.Attribute("Name").Value = newTaskName;
                    rootElem.Save(_filePath);
                }
            }
        }

        /// <summary>
        /// Deletes the Task element together with its Columns; the file is written only when
        /// something was removed.
        /// </summary>
        static private void DeleteFormatFromConfigureFile(XElement rootElem)
        {
            XElement userElem = FindElementByName(rootElem, "User", _userName);
            if (userElem != null)
            {
                XElement taskElem = FindElementByName(userElem.Element("Tasks"), "Task", _taskName);
                if (taskElem != null)
                {
                    taskElem.Remove();
                    rootElem.Save(_filePath);
                }
            }
        }
    }
}
