namespace Telsavia.Synmanager
{
    partial class SynManager
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.word = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monitorfloder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monitorword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.context = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.account,
            this.type,
            this.plan,
            this.unit,
            this.word,
            this.monitorfloder,
            this.monitorword,
            this.statu,
            this.context});
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(1198, 248);
            this.dataGridView1.TabIndex = 0;
            // 
            // account
            // 
            this.account.HeaderText = "账户";
            this.account.Name = "account";
            this.account.ReadOnly = true;
            this.account.Width = 150;
            // 
            // type
            // 
            this.type.HeaderText = "同步类型";
            this.type.Name = "type";
            this.type.ReadOnly = true;
            // 
            // plan
            // 
            this.plan.HeaderText = "计划";
            this.plan.Name = "plan";
            this.plan.ReadOnly = true;
            this.plan.Width = 60;
            // 
            // unit
            // 
            this.unit.HeaderText = "单元";
            this.unit.Name = "unit";
            this.unit.ReadOnly = true;
            this.unit.Width = 60;
            // 
            // word
            // 
            this.word.HeaderText = "关键词";
            this.word.Name = "word";
            this.word.Width = 80;
            // 
            // monitorfloder
            // 
            this.monitorfloder.HeaderText = "监控文件夹";
            this.monitorfloder.Name = "monitorfloder";
            this.monitorfloder.Width = 90;
            // 
            // monitorword
            // 
            this.monitorword.HeaderText = "重点关键词";
            this.monitorword.Name = "monitorword";
            this.monitorword.Width = 90;
            // 
            // statu
            // 
            this.statu.HeaderText = "同步状态";
            this.statu.Name = "statu";
            // 
            // context
            // 
            this.context.HeaderText = "详细内容";
            this.context.Name = "context";
            this.context.ReadOnly = true;
            this.context.Width = 200;
            // 
            // SynManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 248);
            this.Controls.Add(this.dataGridView1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SynManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SynManager";
            this.Load += new System.EventHandler(this.SynManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn account;
        private System.Windows.Forms.DataGridViewTextBoxColumn type;
        private System.Windows.Forms.DataGridViewTextBoxColumn plan;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn word;
        private System.Windows.Forms.DataGridViewTextBoxColumn monitorfloder;
        private System.Windows.Forms.DataGridViewTextBoxColumn monitorword;
        private System.Windows.Forms.DataGridViewTextBoxColumn statu;
        private System.Windows.Forms.DataGridViewTextBoxColumn context;
    }
}
