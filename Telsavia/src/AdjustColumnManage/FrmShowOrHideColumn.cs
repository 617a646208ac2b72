/*
 * Lets the user split a DataGridView's columns between a shown list and a hidden list, then writes
 * that choice back to the grid. The constructor fills both lists from each column's Visible flag.
 * The two arrow buttons move the selected column objects between the lists. The grid is changed
 * only when the form closes with DialogResult OK: the close handler then sets Visible on each
 * listed column according to the list it ended up in, so cancelling leaves the grid as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telsavia.AdjustColumnManage
{
    public partial class FrmShowOrHideColumn : Form
    {
        public FrmShowOrHideColumn(DataGridView dataGridView)
        {
            InitializeComponent();
            this._dataGridView = dataGridView;
            Init();
        }

        /// <summary>
        /// The lists hold the DataGridViewColumn objects themselves and display their HeaderText.
        /// The column whose header equals the keyword-name literal goes into neither list, so this
        /// dialog never changes its visibility.
        /// </summary>
        private void Init()
        {
            this.lbShowColumns.DisplayMember = "HeaderText";
            this.lbHideColumns.DisplayMember = "HeaderText";

            foreach (DataGridViewColumn dc in _dataGridView.Columns)
            {
                //关键词列固定显示
                if ("关键词名称" == dc.HeaderText) continue;

                if (dc.Visible) this.lbShowColumns.Items.Add(dc);
                else this.lbHideColumns.Items.Add(dc);
            }
        }

        private void btnShowToHide_Click(object sender, EventArgs e)
        {
            if (SelectionMode.MultiExtended == this.lbShowColumns.SelectionMode)
            {
                foreach (object obj in this.lbShowColumns.SelectedItems)
                {
                    this.lbHideColumns.Items.Add(obj);
                }
                // The selection is copied to an array before removal because removing from Items
                // changes SelectedItems, which must not be enumerated while it changes.
                object[] objs = new object[this.lbShowColumns.SelectedItems.Count];
                this.lbShowColumns.SelectedItems.CopyTo(objs, 0);
                foreach (object obj in objs)
                {
                    this.lbShowColumns.Items.Remove(obj);
                }
            }
            else
            {
                this.lbHideColumns.Items.Add(this.lbShowColumns.SelectedItem);
                this.lbShowColumns.Items.Remove(this.lbShowColumns.SelectedItem);
            }
        }

        /// <summary>
        /// Same move as the show-to-hide handler with the two lists swapped.
        /// </summary>
        private void btnHideToShow_Click(object sender, EventArgs e)
        {
            if (SelectionMode.MultiExtended == this.lbHideColumns.SelectionMode)
            {
                foreach (object obj in this.lbHideColumns.SelectedItems)
                {
                    this.lbShowColumns.Items.Add(obj);
                }
                object[] objs = new object[this.lbHideColumns.SelectedItems.Count];
                this.lbHideColumns.SelectedItems.CopyTo(objs, 0);
                foreach (object obj in objs)
                {
                    this.lbHideColumns.Items.Remove(obj);
                }
            }
            else
            {
                this.lbShowColumns.Items.Add(this.lbHideColumns.SelectedItem);
                this.lbHideColumns.Items.Remove(this.lbHideColumns.SelectedItem);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmShowOrHideColumn_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing with Cancel or the window's close box skips this block. For example, a
            // visible column moved to the hidden list gets Visible false only after OK. Columns
            // are looked up in the grid by Name.
            if (System.Windows.Forms.DialogResult.OK == this.DialogResult)
            {
                foreach (object obj in this.lbShowColumns.Items)
                {
                    string strColumnName = (obj as DataGridViewColumn).Name;
                    this._dataGridView.Columns[strColumnName].Visible = true;
                }

                foreach (object obj in this.lbHideColumns.Items)
                {
                    string strColumnName = (obj as DataGridViewColumn).Name;
                    this._dataGridView.Columns[strColumnName].Visible = false;
                }
            }
        }
    }
}
