/*
 * Lists a grid view's unpinned columns by caption in two multi-select list boxes, moves the
 * selected columns between them with the arrow buttons, and on an OK close writes each column's
 * Visible flag back to the view. The view passed to the constructor is kept in _gridView. Init
 * reads it to fill the lists, and the FormClosed handler reads it again to apply them. The list
 * items are the view's GridColumn objects themselves, and the view is not touched until the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.XPath;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ModuleModifyData;
using DevExpress.XtraGrid.Views.BandedGrid;
using CommonUtility;

namespace Telsavia.AdjustColumnManage
{
    /// <summary>
    /// Dialog that splits a grid view's unpinned columns into a shown list and a hidden list, and
    /// applies the split to the view only when closed with OK.
    /// </summary>
    public class XtraFrmShowOrHideGridColumn : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// InitializeComponent does not create this container, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ListBoxControl lbShowColumns;
        private DevExpress.XtraEditors.ListBoxControl lbHideColumns;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnShowToHide;
        private DevExpress.XtraEditors.SimpleButton btnHideToShow;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        /// <summary>
        /// Null when the parameterless constructor is used; the lists are then empty, so the OK
        /// handler has nothing to look up in it.
        /// </summary>
        private readonly DevExpress.XtraGrid.Views.Grid.GridView _gridView;

        public XtraFrmShowOrHideGridColumn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills both lists from the given view. The parameterless constructor loads no columns.
        /// </summary>
        public XtraFrmShowOrHideGridColumn(DevExpress.XtraGrid.Views.Grid.GridView gridView)
            : this()
        {
            _gridView = gridView;

            // This must follow this(), because Init fills the list boxes that InitializeComponent
            // creates.
            Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both list boxes are set to MultiExtended, so the arrow handlers take their
        /// multi-selection branch. OK and Cancel carry a DialogResult, so either click closes the
        /// form with that result for FormClosed to check.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFrmShowOrHideGridColumn));
            this.lbShowColumns = new DevExpress.XtraEditors.ListBoxControl();
            this.lbHideColumns = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnShowToHide = new DevExpress.XtraEditors.SimpleButton();
            this.btnHideToShow = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lbShowColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbHideColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // lbShowColumns
            // 
            this.lbShowColumns.HorizontalScrollbar = true;
            this.lbShowColumns.Location = new System.Drawing.Point(32, 46);
            this.lbShowColumns.Name = "lbShowColumns";
            this.lbShowColumns.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbShowColumns.Size = new System.Drawing.Size(120, 259);
            this.lbShowColumns.TabIndex = 0;
            // 
            // lbHideColumns
            // 
            this.lbHideColumns.HorizontalScrollbar = true;
            this.lbHideColumns.Location = new System.Drawing.Point(239, 46);
            this.lbHideColumns.Name = "lbHideColumns";
            this.lbHideColumns.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbHideColumns.Size = new System.Drawing.Size(120, 259);
            this.lbHideColumns.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(51, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "显示列";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(294, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "隐藏列";
            // 
            // btnShowToHide
            // 
            this.btnShowToHide.Location = new System.Drawing.Point(173, 79);
            this.btnShowToHide.Name = "btnShowToHide";
            this.btnShowToHide.Size = new System.Drawing.Size(41, 23);
            this.btnShowToHide.TabIndex = 2;
            this.btnShowToHide.Text = "=>";
            this.btnShowToHide.Click += new System.EventHandler(this.btnShowToHide_Click_1);
            // 
            // btnHideToShow
            // 
            this.btnHideToShow.Location = new System.Drawing.Point(173, 233);
            this.btnHideToShow.Name = "btnHideToShow";
            this.btnHideToShow.Size = new System.Drawing.Size(41, 23);
            this.btnHideToShow.TabIndex = 2;
            this.btnHideToShow.Text = "<=";
            this.btnHideToShow.Click += new System.EventHandler(this.btnHideToShow_Click_1);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(198, 349);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(289, 349);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // XtraFrmShowOrHideGridColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 398);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnHideToShow);
            this.Controls.Add(this.btnShowToHide);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lbHideColumns);
            this.Controls.Add(this.lbShowColumns);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmShowOrHideGridColumn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XtraFrmShowOrHideGridColumn_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.lbShowColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbHideColumns)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Init()
        {
            // The list items are the GridColumn objects themselves; only their Caption is
            // displayed.
            this.lbShowColumns.DisplayMember = "Caption";
            this.lbHideColumns.DisplayMember = "Caption";

            // Each unpinned column goes into exactly one list, in the order of the view's column
            // collection.
            foreach (GridColumn gridColumn in _gridView.Columns)
            {
                // Pinned columns are left out of both lists, so this dialog never changes their
                // visibility.
                if (FixedStyle.None != gridColumn.Fixed)
                {
                    continue;
                }

                if (gridColumn.Visible)
                {
                    lbShowColumns.Items.Add(gridColumn);
                }
                else
                {
                    lbHideColumns.Items.Add(gridColumn); ;
                }
            }
        }

        private void btnShowToHide_Click_1(object sender, EventArgs e)
        {
            // With the designer's MultiExtended setting this branch is the one taken;
            // SelectionMode.None matches neither branch and moves nothing.
            if (SelectionMode.MultiExtended == lbShowColumns.SelectionMode
                || SelectionMode.MultiSimple == lbShowColumns.SelectionMode)
            {
                // Copy the selected items across before removing any, because each removal changes
                // the selection.
                foreach (var item in lbShowColumns.SelectedItems)
                {
                    // Moved columns are appended to the end of the hidden list in selection order.
                    lbHideColumns.Items.Add(item);
                }

                // With no selection len is 0, so nothing is copied or removed.
                int len = lbShowColumns.SelectedItems.Count;
                int[] indexArr = new int[len];
                lbShowColumns.SelectedIndices.CopyTo(indexArr, 0);
                Array.Sort(indexArr);
                // The indices are sorted ascending first. Each earlier removal shifts later items
                // down by one, so the i-th index is reduced by i. Example: selected 2, 5 and 7
                // remove at 2, then 4, then 5.
                for (int i = 0; i < len; ++i)
                {
                    if (0 == i)
                    {
                        // The first removal sees no earlier shift, so its index is used unchanged.
                        lbShowColumns.Items.RemoveAt(indexArr[i]);
                    }
                    else
                    {
                        lbShowColumns.Items.RemoveAt(indexArr[i] - i);
                    }
                }
            }
            else if (SelectionMode.One == lbShowColumns.SelectionMode)
            {
                lbHideColumns.Items.Add(lbShowColumns.SelectedItem);
                lbShowColumns.Items.Remove(lbShowColumns.SelectedItem);
            }
        }

        private void btnHideToShow_Click_1(object sender, EventArgs e)
        {
            if (SelectionMode.MultiExtended == lbHideColumns.SelectionMode 
                || SelectionMode.MultiSimple == lbHideColumns.SelectionMode)
            {
                // Mirror of the shown-to-hidden move; the same ascending-index rule applies.
                foreach (var item in lbHideColumns.SelectedItems)
                {
                    lbShowColumns.Items.Add(item);
                }
                
                int len = lbHideColumns.SelectedItems.Count;
                int[] indexArr = new int[len];
                lbHideColumns.SelectedIndices.CopyTo(indexArr, 0);
                Array.Sort(indexArr);
                // Example: selected 0 and 1 both remove at index 0, because the first removal
                // moves item 1 into slot 0.
                for (int i = 0; i < len; ++i)
                {
                    if (0 == i)
                    {
                        lbHideColumns.Items.RemoveAt(indexArr[i]);
                    }
                    else
                    {
                        lbHideColumns.Items.RemoveAt(indexArr[i] - i);
                    }
                }
            }
            else if (SelectionMode.One == lbHideColumns.SelectionMode)
            {
                lbShowColumns.Items.Add(lbHideColumns.SelectedItem);
                lbHideColumns.Items.Remove(lbHideColumns.SelectedItem);
            }
        }

        private void XtraFrmShowOrHideGridColumn_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel or closing the window leaves the grid unchanged. Columns are found again by
            // FieldName.
            if (DialogResult.OK == this.DialogResult)
            {
                // Shown columns are made visible first, then hidden columns are made invisible; a
                // column sits in only one list, so it gets one assignment.
                foreach (var item in this.lbShowColumns.Items)
                {
                    string fieldName = (item as GridColumn).FieldName;
                    // The view's Columns indexer is keyed by FieldName, so this finds the view's
                    // column for the listed item.
                    this._gridView.Columns[fieldName].Visible = true;
                }

                foreach (var item in this.lbHideColumns.Items)
                {
                    string fieldName = (item as GridColumn).FieldName;
                    // Pinned columns are in neither list, so their visibility is left as it was.
                    this._gridView.Columns[fieldName].Visible = false;
                }
            }
        }
    }
}
