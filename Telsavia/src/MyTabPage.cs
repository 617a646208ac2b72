/*
 * Builds a tab page filled by a white grid with thirty empty, numbered text columns.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Telsavia
{
    public class MyTabPage : TabPage
    {
        private DataGridView dataGridView1 = new DataGridView();//任务表结构控件
        public MyTabPage()
        {
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // Dock Fill makes the grid follow the page size, so the Size and Location set below
            // are replaced once the page lays out.
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.White;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(541, 242);
            this.dataGridView1.TabIndex = 1;
            this.Controls.Add(this.dataGridView1);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            // The headers read 0 through 29; at 80 pixels each, the columns span 2400 pixels, far
            // wider than the page.
            for (int i = 0; i < 30; i++)
            {
                DataGridViewTextBoxColumn gTextBoxColumn = new DataGridViewTextBoxColumn();
                gTextBoxColumn.HeaderText = i.ToString();
                gTextBoxColumn.Width = 80;
                this.dataGridView1.Columns.Add(gTextBoxColumn);
            }
            dataGridView1.Refresh(); //强制刷新DataGridView
        }
 
    }
}
