/*
 * Dialog that collects one price-difference value as text. The constructor's type code picks the
 * title, the label and the formula hint. The confirm button closes with DialogResult.OK and the
 * cancel button with Cancel, after which the entered text is read through GetDifBid.
 */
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

namespace Telsavia.UpdateWordInfo
{
    public class XtraFrmUpdateFallOrRise : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.SimpleButton btnSurce;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        /// <summary>
        /// InitializeComponent must run before Init, because Init writes to labelControl1 and
        /// labelControl2, which exist only after it.
        /// </summary>
        public XtraFrmUpdateFallOrRise(int type)
        {
            InitializeComponent();
            Init(type);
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
        /// Builds the controls; labelControl2 starts with empty text and zero width, and Init
        /// supplies its formula hint.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFrmUpdateFallOrRise));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSurce = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(27, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "差价为：";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(27, 53);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.ContextMenuStrip = this.contextMenuStrip1;
            this.textEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit1.Size = new System.Drawing.Size(313, 20);
            this.textEdit1.TabIndex = 1;
            this.textEdit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit1_KeyPress);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // btnSurce
            // 
            this.btnSurce.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSurce.Location = new System.Drawing.Point(176, 107);
            this.btnSurce.Name = "btnSurce";
            this.btnSurce.Size = new System.Drawing.Size(75, 23);
            this.btnSurce.TabIndex = 2;
            this.btnSurce.Text = "确定";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(265, 107);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "取消";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Location = new System.Drawing.Point(27, 79);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(0, 14);
            this.labelControl2.TabIndex = 0;
            // 
            // XtraFrmUpdateFallOrRise
            // 
            this.AcceptButton = this.btnSurce;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 145);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSurce);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFrmUpdateFallOrRise";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "差价（降价加负号）";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Init(int type)
        {
            // Types 0 and 1 add a difference to the initial or current bid, and types 10 and 11
            // multiply it by one plus a ratio; any other value keeps the captions
            // InitializeComponent set.
            switch (type)
            {
                case 0:
                    this.Text = "差价-初始出价（按差额，降价加负号）";
                    this.labelControl1.Text = "差价为:";
                    this.labelControl2.Text = "计算公式：初始出价 + 差价值";
                    break;
                case 1:
                    this.Text = "差价-当前出价（按差额，降价加负号）";
                    this.labelControl1.Text = "差价为:";
                    this.labelControl2.Text = "计算公式：当前出价 + 差价值";
                    break;
                case 10:
                    this.Text = "差价-初始出价（按比例，降价加负号）";
                    this.labelControl1.Text = "比例为:";
                    this.labelControl2.Text = "计算公式：初始出价 * (1 + 比例值)";
                    break;
                case 11:
                    this.Text = "差价-当前出价（按比例，降价加负号）";
                    this.labelControl1.Text = "比例为:";
                    this.labelControl2.Text = "计算公式：当前出价 * (1 + 比例值)";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the raw text without parsing; it can be empty, and a minus sign marks a
        /// decrease, as the title says.
        /// </summary>
        public string GetDifBid()
        {
            return this.textEdit1.Text;
        }

        private void textEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }
    }
}
