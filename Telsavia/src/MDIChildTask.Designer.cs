namespace Telsavia
{
    partial class MDIChildTask
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIChildTask));
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.更新关键词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清空报表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改价格ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重新查看当前排名ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.定位到当前实况ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置替换关键词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.移除关键词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前选中词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前排位在左侧的才ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第一ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第二ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧的三ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第四ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第五ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第六ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第七ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第八ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.忽略ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.当前排位在右侧的词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第一ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第二ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第三ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第四ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第五ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第六ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第七ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第八ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.忽略ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前排位在顶侧的词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.顶部第一ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.顶部第二ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.顶部第三ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.顶部第四ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.顶部第五ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.质量度为一星的词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.质量度为二星的词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.质量度为三星的词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.到处到MicrosoftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.所有关键词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧关键词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前左侧第一ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前左侧第二ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前左侧第三ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前左侧第四ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前右侧第五ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前右侧第六ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前右侧第七ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前右侧第八ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧关键词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前左侧第一ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.当前左侧第二ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.当前左侧的三ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前左侧第四ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.当前左侧第五ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前左侧第六ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前左侧第七ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前左侧第八ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.顶部关键词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前顶部第一ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前顶部第二ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前顶部第三ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前顶部第四ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前顶部第五ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStripGrid = new System.Windows.Forms.ToolStrip();
            this.tBtnSelectWord = new System.Windows.Forms.ToolStripDropDownButton();
            this.mItemSelectAllWord = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemCancleAllSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemReverseSelectedWords = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSelectedByQualityRate = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemOneStarWords = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemTwoStarWords = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemThreeStarWords = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemTwoGreenStarWords = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemTwoYellowStarWords = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSelectedByClickCount = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemEqualZeroWords = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSelectedByMatchMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemAccurate = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemAbroad = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemPhrase = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemPhraseAccurate = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSelectedByAdType = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemLeftWords = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第一ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第二ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第三ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第四ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第五ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第六ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第七ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.左侧第八ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemRightWords = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第一ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第二ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第三ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第四ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第五ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第六ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第七ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.右侧第八ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemTopWords = new System.Windows.Forms.ToolStripMenuItem();
            this.顶部第一ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.顶部第二ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.顶部第三ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.顶部第四ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.顶部第五ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSelectedByWordState = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemBreakWords = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemCannotBidWords = new System.Windows.Forms.ToolStripMenuItem();
            this.tBtnRemoveWord = new System.Windows.Forms.ToolStripDropDownButton();
            this.mItemRemoveSelectedWords = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemRemoveAllWords = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemRemoveRepeatWords = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemRemoveByQualityRate = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemRemoveByClickCount = new System.Windows.Forms.ToolStripMenuItem();
            this.tBtnExportWords = new System.Windows.Forms.ToolStripDropDownButton();
            this.mItemSaveAllToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemSaveSelectedToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tBtnEnjoinAdjustWord = new System.Windows.Forms.ToolStripButton();
            this.tBtnImport = new System.Windows.Forms.ToolStripButton();
            this.ttBtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tBtnAdjustColumn = new System.Windows.Forms.ToolStripButton();
            this.btnWordNameManage = new System.Windows.Forms.ToolStripDropDownButton();
            this.修改选中词价格ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改选中词匹配模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更改为精确ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更改为广泛ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更改为短语ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.更改为短语精确ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.开启暂停关键词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.开启关键词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.暂停关键词ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.showword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormalPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FormalRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrentRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MFormalPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MCurrentPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MobileFormalRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MobileCurrentRank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastPlayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NextPlayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShowStyl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplaceWord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.planname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvgPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MatchPattern = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MobileShowStyle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaySum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Progress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quality = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TickCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.选中词降价升价ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStripGrid.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(541, 242);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCopy,
            this.menuItemPaste,
            this.更新关键词ToolStripMenuItem,
            this.刷新ToolStripMenuItem,
            this.清空报表ToolStripMenuItem,
            this.修改价格ToolStripMenuItem,
            this.重新查看当前排名ToolStripMenuItem,
            this.定位到当前实况ToolStripMenuItem,
            this.设置替换关键词ToolStripMenuItem,
            this.移除关键词ToolStripMenuItem,
            this.到处到MicrosoftToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(226, 246);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Name = "menuItemCopy";
            this.menuItemCopy.Size = new System.Drawing.Size(225, 22);
            this.menuItemCopy.Text = "复制";
            // 
            // menuItemPaste
            // 
            this.menuItemPaste.Name = "menuItemPaste";
            this.menuItemPaste.Size = new System.Drawing.Size(225, 22);
            this.menuItemPaste.Text = "粘贴";
            // 
            // 更新关键词ToolStripMenuItem
            // 
            this.更新关键词ToolStripMenuItem.Name = "更新关键词ToolStripMenuItem";
            this.更新关键词ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.更新关键词ToolStripMenuItem.Text = "更新关键词";
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.刷新ToolStripMenuItem.Text = "刷新";
            // 
            // 清空报表ToolStripMenuItem
            // 
            this.清空报表ToolStripMenuItem.Name = "清空报表ToolStripMenuItem";
            this.清空报表ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.清空报表ToolStripMenuItem.Text = "清空报表";
            // 
            // 修改价格ToolStripMenuItem
            // 
            this.修改价格ToolStripMenuItem.Name = "修改价格ToolStripMenuItem";
            this.修改价格ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.修改价格ToolStripMenuItem.Text = "修改价格";
            // 
            // 重新查看当前排名ToolStripMenuItem
            // 
            this.重新查看当前排名ToolStripMenuItem.Name = "重新查看当前排名ToolStripMenuItem";
            this.重新查看当前排名ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.重新查看当前排名ToolStripMenuItem.Text = "重新查看当前排名";
            // 
            // 定位到当前实况ToolStripMenuItem
            // 
            this.定位到当前实况ToolStripMenuItem.Name = "定位到当前实况ToolStripMenuItem";
            this.定位到当前实况ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.定位到当前实况ToolStripMenuItem.Text = "定位到当前实况";
            // 
            // 设置替换关键词ToolStripMenuItem
            // 
            this.设置替换关键词ToolStripMenuItem.Name = "设置替换关键词ToolStripMenuItem";
            this.设置替换关键词ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.设置替换关键词ToolStripMenuItem.Text = "设置替换关键词";
            // 
            // 移除关键词ToolStripMenuItem
            // 
            this.移除关键词ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.当前选中词ToolStripMenuItem,
            this.当前排位在左侧的才ToolStripMenuItem,
            this.当前排位在右侧的词ToolStripMenuItem,
            this.当前排位在顶侧的词ToolStripMenuItem,
            this.质量度为一星的词ToolStripMenuItem,
            this.质量度为二星的词ToolStripMenuItem,
            this.质量度为三星的词ToolStripMenuItem});
            this.移除关键词ToolStripMenuItem.Name = "移除关键词ToolStripMenuItem";
            this.移除关键词ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.移除关键词ToolStripMenuItem.Text = "移除关键词";
            // 
            // 当前选中词ToolStripMenuItem
            // 
            this.当前选中词ToolStripMenuItem.Name = "当前选中词ToolStripMenuItem";
            this.当前选中词ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.当前选中词ToolStripMenuItem.Text = "当前选中词";
            // 
            // 当前排位在左侧的才ToolStripMenuItem
            // 
            this.当前排位在左侧的才ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.左侧第一ToolStripMenuItem,
            this.左侧第二ToolStripMenuItem,
            this.左侧的三ToolStripMenuItem,
            this.左侧第四ToolStripMenuItem,
            this.左侧第五ToolStripMenuItem,
            this.左侧第六ToolStripMenuItem,
            this.左侧第七ToolStripMenuItem,
            this.左侧第八ToolStripMenuItem,
            this.忽略ToolStripMenuItem1});
            this.当前排位在左侧的才ToolStripMenuItem.Name = "当前排位在左侧的才ToolStripMenuItem";
            this.当前排位在左侧的才ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.当前排位在左侧的才ToolStripMenuItem.Text = "当前排位在左侧的词";
            // 
            // 左侧第一ToolStripMenuItem
            // 
            this.左侧第一ToolStripMenuItem.Name = "左侧第一ToolStripMenuItem";
            this.左侧第一ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左侧第一ToolStripMenuItem.Text = "左侧第一";
            // 
            // 左侧第二ToolStripMenuItem
            // 
            this.左侧第二ToolStripMenuItem.Name = "左侧第二ToolStripMenuItem";
            this.左侧第二ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左侧第二ToolStripMenuItem.Text = "左侧第二";
            // 
            // 左侧的三ToolStripMenuItem
            // 
            this.左侧的三ToolStripMenuItem.Name = "左侧的三ToolStripMenuItem";
            this.左侧的三ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左侧的三ToolStripMenuItem.Text = "左侧的三";
            // 
            // 左侧第四ToolStripMenuItem
            // 
            this.左侧第四ToolStripMenuItem.Name = "左侧第四ToolStripMenuItem";
            this.左侧第四ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左侧第四ToolStripMenuItem.Text = "左侧第四";
            // 
            // 左侧第五ToolStripMenuItem
            // 
            this.左侧第五ToolStripMenuItem.Name = "左侧第五ToolStripMenuItem";
            this.左侧第五ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左侧第五ToolStripMenuItem.Text = "左侧第五";
            // 
            // 左侧第六ToolStripMenuItem
            // 
            this.左侧第六ToolStripMenuItem.Name = "左侧第六ToolStripMenuItem";
            this.左侧第六ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左侧第六ToolStripMenuItem.Text = "左侧第六";
            // 
            // 左侧第七ToolStripMenuItem
            // 
            this.左侧第七ToolStripMenuItem.Name = "左侧第七ToolStripMenuItem";
            this.左侧第七ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左侧第七ToolStripMenuItem.Text = "左侧第七";
            // 
            // 左侧第八ToolStripMenuItem
            // 
            this.左侧第八ToolStripMenuItem.Name = "左侧第八ToolStripMenuItem";
            this.左侧第八ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左侧第八ToolStripMenuItem.Text = "左侧第八";
            // 
            // 忽略ToolStripMenuItem1
            // 
            this.忽略ToolStripMenuItem1.Name = "忽略ToolStripMenuItem1";
            this.忽略ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.忽略ToolStripMenuItem1.Text = "忽略";
            // 
            // 当前排位在右侧的词ToolStripMenuItem
            // 
            this.当前排位在右侧的词ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.右侧第一ToolStripMenuItem,
            this.右侧第二ToolStripMenuItem,
            this.右侧第三ToolStripMenuItem,
            this.右侧第四ToolStripMenuItem,
            this.右侧第五ToolStripMenuItem,
            this.右侧第六ToolStripMenuItem,
            this.右侧第七ToolStripMenuItem,
            this.右侧第八ToolStripMenuItem,
            this.忽略ToolStripMenuItem});
            this.当前排位在右侧的词ToolStripMenuItem.Name = "当前排位在右侧的词ToolStripMenuItem";
            this.当前排位在右侧的词ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.当前排位在右侧的词ToolStripMenuItem.Text = "当前排位在右侧的词";
            // 
            // 右侧第一ToolStripMenuItem
            // 
            this.右侧第一ToolStripMenuItem.Name = "右侧第一ToolStripMenuItem";
            this.右侧第一ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.右侧第一ToolStripMenuItem.Text = "右侧第一";
            // 
            // 右侧第二ToolStripMenuItem
            // 
            this.右侧第二ToolStripMenuItem.Name = "右侧第二ToolStripMenuItem";
            this.右侧第二ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.右侧第二ToolStripMenuItem.Text = "右侧第二";
            // 
            // 右侧第三ToolStripMenuItem
            // 
            this.右侧第三ToolStripMenuItem.Name = "右侧第三ToolStripMenuItem";
            this.右侧第三ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.右侧第三ToolStripMenuItem.Text = "右侧第三";
            // 
            // 右侧第四ToolStripMenuItem
            // 
            this.右侧第四ToolStripMenuItem.Name = "右侧第四ToolStripMenuItem";
            this.右侧第四ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.右侧第四ToolStripMenuItem.Text = "右侧第四";
            // 
            // 右侧第五ToolStripMenuItem
            // 
            this.右侧第五ToolStripMenuItem.Name = "右侧第五ToolStripMenuItem";
            this.右侧第五ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.右侧第五ToolStripMenuItem.Text = "右侧第五";
            // 
            // 右侧第六ToolStripMenuItem
            // 
            this.右侧第六ToolStripMenuItem.Name = "右侧第六ToolStripMenuItem";
            this.右侧第六ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.右侧第六ToolStripMenuItem.Text = "右侧第六";
            // 
            // 右侧第七ToolStripMenuItem
            // 
            this.右侧第七ToolStripMenuItem.Name = "右侧第七ToolStripMenuItem";
            this.右侧第七ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.右侧第七ToolStripMenuItem.Text = "右侧第七";
            // 
            // 右侧第八ToolStripMenuItem
            // 
            this.右侧第八ToolStripMenuItem.Name = "右侧第八ToolStripMenuItem";
            this.右侧第八ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.右侧第八ToolStripMenuItem.Text = "右侧第八";
            // 
            // 忽略ToolStripMenuItem
            // 
            this.忽略ToolStripMenuItem.Name = "忽略ToolStripMenuItem";
            this.忽略ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.忽略ToolStripMenuItem.Text = "忽略";
            // 
            // 当前排位在顶侧的词ToolStripMenuItem
            // 
            this.当前排位在顶侧的词ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.顶部第一ToolStripMenuItem,
            this.顶部第二ToolStripMenuItem,
            this.顶部第三ToolStripMenuItem,
            this.顶部第四ToolStripMenuItem,
            this.顶部第五ToolStripMenuItem});
            this.当前排位在顶侧的词ToolStripMenuItem.Name = "当前排位在顶侧的词ToolStripMenuItem";
            this.当前排位在顶侧的词ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.当前排位在顶侧的词ToolStripMenuItem.Text = "当前排位在顶侧的词";
            // 
            // 顶部第一ToolStripMenuItem
            // 
            this.顶部第一ToolStripMenuItem.Name = "顶部第一ToolStripMenuItem";
            this.顶部第一ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.顶部第一ToolStripMenuItem.Text = "顶部第一";
            // 
            // 顶部第二ToolStripMenuItem
            // 
            this.顶部第二ToolStripMenuItem.Name = "顶部第二ToolStripMenuItem";
            this.顶部第二ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.顶部第二ToolStripMenuItem.Text = "顶部第二";
            // 
            // 顶部第三ToolStripMenuItem
            // 
            this.顶部第三ToolStripMenuItem.Name = "顶部第三ToolStripMenuItem";
            this.顶部第三ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.顶部第三ToolStripMenuItem.Text = "顶部第三";
            // 
            // 顶部第四ToolStripMenuItem
            // 
            this.顶部第四ToolStripMenuItem.Name = "顶部第四ToolStripMenuItem";
            this.顶部第四ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.顶部第四ToolStripMenuItem.Text = "顶部第四";
            // 
            // 顶部第五ToolStripMenuItem
            // 
            this.顶部第五ToolStripMenuItem.Name = "顶部第五ToolStripMenuItem";
            this.顶部第五ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.顶部第五ToolStripMenuItem.Text = "顶部第五";
            // 
            // 质量度为一星的词ToolStripMenuItem
            // 
            this.质量度为一星的词ToolStripMenuItem.Name = "质量度为一星的词ToolStripMenuItem";
            this.质量度为一星的词ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.质量度为一星的词ToolStripMenuItem.Text = "质量度为一星的词";
            // 
            // 质量度为二星的词ToolStripMenuItem
            // 
            this.质量度为二星的词ToolStripMenuItem.Name = "质量度为二星的词ToolStripMenuItem";
            this.质量度为二星的词ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.质量度为二星的词ToolStripMenuItem.Text = "质量度为二星的词";
            // 
            // 质量度为三星的词ToolStripMenuItem
            // 
            this.质量度为三星的词ToolStripMenuItem.Name = "质量度为三星的词ToolStripMenuItem";
            this.质量度为三星的词ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.质量度为三星的词ToolStripMenuItem.Text = "质量度为三星的词";
            // 
            // 到处到MicrosoftToolStripMenuItem
            // 
            this.到处到MicrosoftToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.所有关键词ToolStripMenuItem,
            this.右侧关键词ToolStripMenuItem,
            this.左侧关键词ToolStripMenuItem,
            this.顶部关键词ToolStripMenuItem});
            this.到处到MicrosoftToolStripMenuItem.Name = "到处到MicrosoftToolStripMenuItem";
            this.到处到MicrosoftToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.到处到MicrosoftToolStripMenuItem.Text = "到处到Microsoft Excel表格";
            // 
            // 所有关键词ToolStripMenuItem
            // 
            this.所有关键词ToolStripMenuItem.Name = "所有关键词ToolStripMenuItem";
            this.所有关键词ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.所有关键词ToolStripMenuItem.Text = "所有关键词";
            // 
            // 右侧关键词ToolStripMenuItem
            // 
            this.右侧关键词ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.当前左侧第一ToolStripMenuItem,
            this.当前左侧第二ToolStripMenuItem,
            this.当前左侧第三ToolStripMenuItem,
            this.当前左侧第四ToolStripMenuItem,
            this.当前右侧第五ToolStripMenuItem,
            this.当前右侧第六ToolStripMenuItem,
            this.当前右侧第七ToolStripMenuItem,
            this.当前右侧第八ToolStripMenuItem});
            this.右侧关键词ToolStripMenuItem.Name = "右侧关键词ToolStripMenuItem";
            this.右侧关键词ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.右侧关键词ToolStripMenuItem.Text = "右侧关键词";
            // 
            // 当前左侧第一ToolStripMenuItem
            // 
            this.当前左侧第一ToolStripMenuItem.Name = "当前左侧第一ToolStripMenuItem";
            this.当前左侧第一ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前左侧第一ToolStripMenuItem.Text = "当前右侧第一";
            // 
            // 当前左侧第二ToolStripMenuItem
            // 
            this.当前左侧第二ToolStripMenuItem.Name = "当前左侧第二ToolStripMenuItem";
            this.当前左侧第二ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前左侧第二ToolStripMenuItem.Text = "当前右侧第二";
            // 
            // 当前左侧第三ToolStripMenuItem
            // 
            this.当前左侧第三ToolStripMenuItem.Name = "当前左侧第三ToolStripMenuItem";
            this.当前左侧第三ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前左侧第三ToolStripMenuItem.Text = "当前右侧第三";
            // 
            // 当前左侧第四ToolStripMenuItem
            // 
            this.当前左侧第四ToolStripMenuItem.Name = "当前左侧第四ToolStripMenuItem";
            this.当前左侧第四ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前左侧第四ToolStripMenuItem.Text = "当前右侧第四";
            // 
            // 当前右侧第五ToolStripMenuItem
            // 
            this.当前右侧第五ToolStripMenuItem.Name = "当前右侧第五ToolStripMenuItem";
            this.当前右侧第五ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前右侧第五ToolStripMenuItem.Text = "当前右侧第五";
            // 
            // 当前右侧第六ToolStripMenuItem
            // 
            this.当前右侧第六ToolStripMenuItem.Name = "当前右侧第六ToolStripMenuItem";
            this.当前右侧第六ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前右侧第六ToolStripMenuItem.Text = "当前右侧第六";
            // 
            // 当前右侧第七ToolStripMenuItem
            // 
            this.当前右侧第七ToolStripMenuItem.Name = "当前右侧第七ToolStripMenuItem";
            this.当前右侧第七ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前右侧第七ToolStripMenuItem.Text = "当前右侧第七";
            // 
            // 当前右侧第八ToolStripMenuItem
            // 
            this.当前右侧第八ToolStripMenuItem.Name = "当前右侧第八ToolStripMenuItem";
            this.当前右侧第八ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前右侧第八ToolStripMenuItem.Text = "当前右侧第八";
            // 
            // 左侧关键词ToolStripMenuItem
            // 
            this.左侧关键词ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.当前左侧第一ToolStripMenuItem1,
            this.当前左侧第二ToolStripMenuItem1,
            this.当前左侧的三ToolStripMenuItem,
            this.当前左侧第四ToolStripMenuItem1,
            this.当前左侧第五ToolStripMenuItem,
            this.当前左侧第六ToolStripMenuItem,
            this.当前左侧第七ToolStripMenuItem,
            this.当前左侧第八ToolStripMenuItem});
            this.左侧关键词ToolStripMenuItem.Name = "左侧关键词ToolStripMenuItem";
            this.左侧关键词ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.左侧关键词ToolStripMenuItem.Text = "左侧关键词";
            // 
            // 当前左侧第一ToolStripMenuItem1
            // 
            this.当前左侧第一ToolStripMenuItem1.Name = "当前左侧第一ToolStripMenuItem1";
            this.当前左侧第一ToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.当前左侧第一ToolStripMenuItem1.Text = "当前左侧第一";
            // 
            // 当前左侧第二ToolStripMenuItem1
            // 
            this.当前左侧第二ToolStripMenuItem1.Name = "当前左侧第二ToolStripMenuItem1";
            this.当前左侧第二ToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.当前左侧第二ToolStripMenuItem1.Text = "当前左侧第二";
            // 
            // 当前左侧的三ToolStripMenuItem
            // 
            this.当前左侧的三ToolStripMenuItem.Name = "当前左侧的三ToolStripMenuItem";
            this.当前左侧的三ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前左侧的三ToolStripMenuItem.Text = "当前左侧第三";
            // 
            // 当前左侧第四ToolStripMenuItem1
            // 
            this.当前左侧第四ToolStripMenuItem1.Name = "当前左侧第四ToolStripMenuItem1";
            this.当前左侧第四ToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.当前左侧第四ToolStripMenuItem1.Text = "当前左侧第四";
            // 
            // 当前左侧第五ToolStripMenuItem
            // 
            this.当前左侧第五ToolStripMenuItem.Name = "当前左侧第五ToolStripMenuItem";
            this.当前左侧第五ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前左侧第五ToolStripMenuItem.Text = "当前左侧第五";
            // 
            // 当前左侧第六ToolStripMenuItem
            // 
            this.当前左侧第六ToolStripMenuItem.Name = "当前左侧第六ToolStripMenuItem";
            this.当前左侧第六ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前左侧第六ToolStripMenuItem.Text = "当前左侧第六";
            // 
            // 当前左侧第七ToolStripMenuItem
            // 
            this.当前左侧第七ToolStripMenuItem.Name = "当前左侧第七ToolStripMenuItem";
            this.当前左侧第七ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前左侧第七ToolStripMenuItem.Text = "当前左侧第七";
            // 
            // 当前左侧第八ToolStripMenuItem
            // 
            this.当前左侧第八ToolStripMenuItem.Name = "当前左侧第八ToolStripMenuItem";
            this.当前左侧第八ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前左侧第八ToolStripMenuItem.Text = "当前左侧第八";
            // 
            // 顶部关键词ToolStripMenuItem
            // 
            this.顶部关键词ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.当前顶部第一ToolStripMenuItem,
            this.当前顶部第二ToolStripMenuItem,
            this.当前顶部第三ToolStripMenuItem,
            this.当前顶部第四ToolStripMenuItem,
            this.当前顶部第五ToolStripMenuItem});
            this.顶部关键词ToolStripMenuItem.Name = "顶部关键词ToolStripMenuItem";
            this.顶部关键词ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.顶部关键词ToolStripMenuItem.Text = "顶部关键词";
            // 
            // 当前顶部第一ToolStripMenuItem
            // 
            this.当前顶部第一ToolStripMenuItem.Name = "当前顶部第一ToolStripMenuItem";
            this.当前顶部第一ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前顶部第一ToolStripMenuItem.Text = "当前顶部第一";
            // 
            // 当前顶部第二ToolStripMenuItem
            // 
            this.当前顶部第二ToolStripMenuItem.Name = "当前顶部第二ToolStripMenuItem";
            this.当前顶部第二ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前顶部第二ToolStripMenuItem.Text = "当前顶部第二";
            // 
            // 当前顶部第三ToolStripMenuItem
            // 
            this.当前顶部第三ToolStripMenuItem.Name = "当前顶部第三ToolStripMenuItem";
            this.当前顶部第三ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前顶部第三ToolStripMenuItem.Text = "当前顶部第三";
            // 
            // 当前顶部第四ToolStripMenuItem
            // 
            this.当前顶部第四ToolStripMenuItem.Name = "当前顶部第四ToolStripMenuItem";
            this.当前顶部第四ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前顶部第四ToolStripMenuItem.Text = "当前顶部第四";
            // 
            // 当前顶部第五ToolStripMenuItem
            // 
            this.当前顶部第五ToolStripMenuItem.Name = "当前顶部第五ToolStripMenuItem";
            this.当前顶部第五ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.当前顶部第五ToolStripMenuItem.Text = "当前顶部第五";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "project.ico");
            this.imageList1.Images.SetKeyName(1, "rank.ico");
            this.imageList1.Images.SetKeyName(2, "spread.ico");
            this.imageList1.Images.SetKeyName(3, "store.ico");
            this.imageList1.Images.SetKeyName(4, "store1.ico");
            this.imageList1.Images.SetKeyName(5, "storeurl.ico");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStripGrid);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(541, 25);
            this.panel1.TabIndex = 1;
            // 
            // toolStripGrid
            // 
            this.toolStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tBtnSelectWord,
            this.tBtnRemoveWord,
            this.tBtnExportWords,
            this.tBtnEnjoinAdjustWord,
            this.tBtnImport,
            this.ttBtnSearch,
            this.tBtnAdjustColumn,
            this.btnWordNameManage});
            this.toolStripGrid.Location = new System.Drawing.Point(0, 0);
            this.toolStripGrid.Name = "toolStripGrid";
            this.toolStripGrid.Size = new System.Drawing.Size(541, 25);
            this.toolStripGrid.TabIndex = 0;
            this.toolStripGrid.Text = "toolStrip1";
            // 
            // tBtnSelectWord
            // 
            this.tBtnSelectWord.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemSelectAllWord,
            this.mItemCancleAllSelected,
            this.mItemReverseSelectedWords,
            this.mItemSelectedByQualityRate,
            this.mItemSelectedByClickCount,
            this.mItemSelectedByMatchMode,
            this.mItemSelectedByAdType,
            this.mItemSelectedByWordState});
            this.tBtnSelectWord.Image = ((System.Drawing.Image)(resources.GetObject("tBtnSelectWord.Image")));
            this.tBtnSelectWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnSelectWord.Name = "tBtnSelectWord";
            this.tBtnSelectWord.Size = new System.Drawing.Size(73, 22);
            this.tBtnSelectWord.Text = "选择词";
            // 
            // mItemSelectAllWord
            // 
            this.mItemSelectAllWord.Name = "mItemSelectAllWord";
            this.mItemSelectAllWord.Size = new System.Drawing.Size(172, 22);
            this.mItemSelectAllWord.Text = "选择所有词";
            // 
            // mItemCancleAllSelected
            // 
            this.mItemCancleAllSelected.Name = "mItemCancleAllSelected";
            this.mItemCancleAllSelected.Size = new System.Drawing.Size(172, 22);
            this.mItemCancleAllSelected.Text = "取消所有选择";
            // 
            // mItemReverseSelectedWords
            // 
            this.mItemReverseSelectedWords.Name = "mItemReverseSelectedWords";
            this.mItemReverseSelectedWords.Size = new System.Drawing.Size(172, 22);
            this.mItemReverseSelectedWords.Text = "反选选中词";
            // 
            // mItemSelectedByQualityRate
            // 
            this.mItemSelectedByQualityRate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemOneStarWords,
            this.mItemTwoStarWords,
            this.mItemThreeStarWords,
            this.mItemTwoGreenStarWords,
            this.mItemTwoYellowStarWords});
            this.mItemSelectedByQualityRate.Name = "mItemSelectedByQualityRate";
            this.mItemSelectedByQualityRate.Size = new System.Drawing.Size(172, 22);
            this.mItemSelectedByQualityRate.Text = "按质量度选择";
            // 
            // mItemOneStarWords
            // 
            this.mItemOneStarWords.Name = "mItemOneStarWords";
            this.mItemOneStarWords.Size = new System.Drawing.Size(131, 22);
            this.mItemOneStarWords.Text = "1星词";
            // 
            // mItemTwoStarWords
            // 
            this.mItemTwoStarWords.Name = "mItemTwoStarWords";
            this.mItemTwoStarWords.Size = new System.Drawing.Size(131, 22);
            this.mItemTwoStarWords.Text = "2星词";
            // 
            // mItemThreeStarWords
            // 
            this.mItemThreeStarWords.Name = "mItemThreeStarWords";
            this.mItemThreeStarWords.Size = new System.Drawing.Size(131, 22);
            this.mItemThreeStarWords.Text = "3星词";
            // 
            // mItemTwoGreenStarWords
            // 
            this.mItemTwoGreenStarWords.Name = "mItemTwoGreenStarWords";
            this.mItemTwoGreenStarWords.Size = new System.Drawing.Size(131, 22);
            this.mItemTwoGreenStarWords.Text = "2星绿星词";
            // 
            // mItemTwoYellowStarWords
            // 
            this.mItemTwoYellowStarWords.Name = "mItemTwoYellowStarWords";
            this.mItemTwoYellowStarWords.Size = new System.Drawing.Size(131, 22);
            this.mItemTwoYellowStarWords.Text = "2星黄星词";
            // 
            // mItemSelectedByClickCount
            // 
            this.mItemSelectedByClickCount.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemEqualZeroWords});
            this.mItemSelectedByClickCount.Name = "mItemSelectedByClickCount";
            this.mItemSelectedByClickCount.Size = new System.Drawing.Size(172, 22);
            this.mItemSelectedByClickCount.Text = "按点击量选择";
            // 
            // mItemEqualZeroWords
            // 
            this.mItemEqualZeroWords.Name = "mItemEqualZeroWords";
            this.mItemEqualZeroWords.Size = new System.Drawing.Size(107, 22);
            this.mItemEqualZeroWords.Text = "为0词";
            // 
            // mItemSelectedByMatchMode
            // 
            this.mItemSelectedByMatchMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemAccurate,
            this.mItemAbroad,
            this.mItemPhrase,
            this.mItemPhraseAccurate});
            this.mItemSelectedByMatchMode.Name = "mItemSelectedByMatchMode";
            this.mItemSelectedByMatchMode.Size = new System.Drawing.Size(172, 22);
            this.mItemSelectedByMatchMode.Text = "按匹配模式选择";
            // 
            // mItemAccurate
            // 
            this.mItemAccurate.Name = "mItemAccurate";
            this.mItemAccurate.Size = new System.Drawing.Size(124, 22);
            this.mItemAccurate.Text = "精准";
            // 
            // mItemAbroad
            // 
            this.mItemAbroad.Name = "mItemAbroad";
            this.mItemAbroad.Size = new System.Drawing.Size(124, 22);
            this.mItemAbroad.Text = "广泛";
            // 
            // mItemPhrase
            // 
            this.mItemPhrase.Name = "mItemPhrase";
            this.mItemPhrase.Size = new System.Drawing.Size(124, 22);
            this.mItemPhrase.Text = "短语";
            // 
            // mItemPhraseAccurate
            // 
            this.mItemPhraseAccurate.Name = "mItemPhraseAccurate";
            this.mItemPhraseAccurate.Size = new System.Drawing.Size(124, 22);
            this.mItemPhraseAccurate.Text = "短语精准";
            // 
            // mItemSelectedByAdType
            // 
            this.mItemSelectedByAdType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemLeftWords,
            this.mItemRightWords,
            this.mItemTopWords});
            this.mItemSelectedByAdType.Name = "mItemSelectedByAdType";
            this.mItemSelectedByAdType.Size = new System.Drawing.Size(172, 22);
            this.mItemSelectedByAdType.Text = "按广告类型选择";
            // 
            // mItemLeftWords
            // 
            this.mItemLeftWords.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.左侧第一ToolStripMenuItem1,
            this.左侧第二ToolStripMenuItem1,
            this.左侧第三ToolStripMenuItem,
            this.左侧第四ToolStripMenuItem1,
            this.左侧第五ToolStripMenuItem1,
            this.左侧第六ToolStripMenuItem1,
            this.左侧第七ToolStripMenuItem1,
            this.左侧第八ToolStripMenuItem1});
            this.mItemLeftWords.Name = "mItemLeftWords";
            this.mItemLeftWords.Size = new System.Drawing.Size(112, 22);
            this.mItemLeftWords.Text = "左侧词";
            // 
            // 左侧第一ToolStripMenuItem1
            // 
            this.左侧第一ToolStripMenuItem1.Name = "左侧第一ToolStripMenuItem1";
            this.左侧第一ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.左侧第一ToolStripMenuItem1.Text = "左侧第一";
            // 
            // 左侧第二ToolStripMenuItem1
            // 
            this.左侧第二ToolStripMenuItem1.Name = "左侧第二ToolStripMenuItem1";
            this.左侧第二ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.左侧第二ToolStripMenuItem1.Text = "左侧第二";
            // 
            // 左侧第三ToolStripMenuItem
            // 
            this.左侧第三ToolStripMenuItem.Name = "左侧第三ToolStripMenuItem";
            this.左侧第三ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左侧第三ToolStripMenuItem.Text = "左侧第三";
            // 
            // 左侧第四ToolStripMenuItem1
            // 
            this.左侧第四ToolStripMenuItem1.Name = "左侧第四ToolStripMenuItem1";
            this.左侧第四ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.左侧第四ToolStripMenuItem1.Text = "左侧第四";
            // 
            // 左侧第五ToolStripMenuItem1
            // 
            this.左侧第五ToolStripMenuItem1.Name = "左侧第五ToolStripMenuItem1";
            this.左侧第五ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.左侧第五ToolStripMenuItem1.Text = "左侧第五";
            // 
            // 左侧第六ToolStripMenuItem1
            // 
            this.左侧第六ToolStripMenuItem1.Name = "左侧第六ToolStripMenuItem1";
            this.左侧第六ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.左侧第六ToolStripMenuItem1.Text = "左侧第六";
            // 
            // 左侧第七ToolStripMenuItem1
            // 
            this.左侧第七ToolStripMenuItem1.Name = "左侧第七ToolStripMenuItem1";
            this.左侧第七ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.左侧第七ToolStripMenuItem1.Text = "左侧第七";
            // 
            // 左侧第八ToolStripMenuItem1
            // 
            this.左侧第八ToolStripMenuItem1.Name = "左侧第八ToolStripMenuItem1";
            this.左侧第八ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.左侧第八ToolStripMenuItem1.Text = "左侧第八";
            // 
            // mItemRightWords
            // 
            this.mItemRightWords.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.右侧第一ToolStripMenuItem1,
            this.右侧第二ToolStripMenuItem1,
            this.右侧第三ToolStripMenuItem1,
            this.右侧第四ToolStripMenuItem1,
            this.右侧第五ToolStripMenuItem1,
            this.右侧第六ToolStripMenuItem1,
            this.右侧第七ToolStripMenuItem1,
            this.右侧第八ToolStripMenuItem1});
            this.mItemRightWords.Name = "mItemRightWords";
            this.mItemRightWords.Size = new System.Drawing.Size(112, 22);
            this.mItemRightWords.Text = "右侧词";
            // 
            // 右侧第一ToolStripMenuItem1
            // 
            this.右侧第一ToolStripMenuItem1.Name = "右侧第一ToolStripMenuItem1";
            this.右侧第一ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.右侧第一ToolStripMenuItem1.Text = "右侧第一";
            // 
            // 右侧第二ToolStripMenuItem1
            // 
            this.右侧第二ToolStripMenuItem1.Name = "右侧第二ToolStripMenuItem1";
            this.右侧第二ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.右侧第二ToolStripMenuItem1.Text = "右侧第二";
            // 
            // 右侧第三ToolStripMenuItem1
            // 
            this.右侧第三ToolStripMenuItem1.Name = "右侧第三ToolStripMenuItem1";
            this.右侧第三ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.右侧第三ToolStripMenuItem1.Text = "右侧第三";
            // 
            // 右侧第四ToolStripMenuItem1
            // 
            this.右侧第四ToolStripMenuItem1.Name = "右侧第四ToolStripMenuItem1";
            this.右侧第四ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.右侧第四ToolStripMenuItem1.Text = "右侧第四";
            // 
            // 右侧第五ToolStripMenuItem1
            // 
            this.右侧第五ToolStripMenuItem1.Name = "右侧第五ToolStripMenuItem1";
            this.右侧第五ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.右侧第五ToolStripMenuItem1.Text = "右侧第五";
            // 
            // 右侧第六ToolStripMenuItem1
            // 
            this.右侧第六ToolStripMenuItem1.Name = "右侧第六ToolStripMenuItem1";
            this.右侧第六ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.右侧第六ToolStripMenuItem1.Text = "右侧第六";
            // 
            // 右侧第七ToolStripMenuItem1
            // 
            this.右侧第七ToolStripMenuItem1.Name = "右侧第七ToolStripMenuItem1";
            this.右侧第七ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.右侧第七ToolStripMenuItem1.Text = "右侧第七";
            // 
            // 右侧第八ToolStripMenuItem1
            // 
            this.右侧第八ToolStripMenuItem1.Name = "右侧第八ToolStripMenuItem1";
            this.右侧第八ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.右侧第八ToolStripMenuItem1.Text = "右侧第八";
            // 
            // mItemTopWords
            // 
            this.mItemTopWords.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.顶部第一ToolStripMenuItem1,
            this.顶部第二ToolStripMenuItem1,
            this.顶部第三ToolStripMenuItem1,
            this.顶部第四ToolStripMenuItem1,
            this.顶部第五ToolStripMenuItem1});
            this.mItemTopWords.Name = "mItemTopWords";
            this.mItemTopWords.Size = new System.Drawing.Size(112, 22);
            this.mItemTopWords.Text = "顶部词";
            // 
            // 顶部第一ToolStripMenuItem1
            // 
            this.顶部第一ToolStripMenuItem1.Name = "顶部第一ToolStripMenuItem1";
            this.顶部第一ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.顶部第一ToolStripMenuItem1.Text = "顶部第一";
            // 
            // 顶部第二ToolStripMenuItem1
            // 
            this.顶部第二ToolStripMenuItem1.Name = "顶部第二ToolStripMenuItem1";
            this.顶部第二ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.顶部第二ToolStripMenuItem1.Text = "顶部第二";
            // 
            // 顶部第三ToolStripMenuItem1
            // 
            this.顶部第三ToolStripMenuItem1.Name = "顶部第三ToolStripMenuItem1";
            this.顶部第三ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.顶部第三ToolStripMenuItem1.Text = "顶部第三";
            // 
            // 顶部第四ToolStripMenuItem1
            // 
            this.顶部第四ToolStripMenuItem1.Name = "顶部第四ToolStripMenuItem1";
            this.顶部第四ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.顶部第四ToolStripMenuItem1.Text = "顶部第四";
            // 
            // 顶部第五ToolStripMenuItem1
            // 
            this.顶部第五ToolStripMenuItem1.Name = "顶部第五ToolStripMenuItem1";
            this.顶部第五ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.顶部第五ToolStripMenuItem1.Text = "顶部第五";
            // 
            // mItemSelectedByWordState
            // 
            this.mItemSelectedByWordState.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemBreakWords,
            this.mItemCannotBidWords});
            this.mItemSelectedByWordState.Name = "mItemSelectedByWordState";
            this.mItemSelectedByWordState.Size = new System.Drawing.Size(172, 22);
            this.mItemSelectedByWordState.Text = "按关键词状态选择";
            // 
            // mItemBreakWords
            // 
            this.mItemBreakWords.Name = "mItemBreakWords";
            this.mItemBreakWords.Size = new System.Drawing.Size(136, 22);
            this.mItemBreakWords.Text = "暂停关键词";
            // 
            // mItemCannotBidWords
            // 
            this.mItemCannotBidWords.Name = "mItemCannotBidWords";
            this.mItemCannotBidWords.Size = new System.Drawing.Size(136, 22);
            this.mItemCannotBidWords.Text = "无法竞价词";
            // 
            // tBtnRemoveWord
            // 
            this.tBtnRemoveWord.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemRemoveSelectedWords,
            this.mItemRemoveAllWords,
            this.mItemRemoveRepeatWords});
            this.tBtnRemoveWord.Image = ((System.Drawing.Image)(resources.GetObject("tBtnRemoveWord.Image")));
            this.tBtnRemoveWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnRemoveWord.Name = "tBtnRemoveWord";
            this.tBtnRemoveWord.Size = new System.Drawing.Size(73, 22);
            this.tBtnRemoveWord.Text = "移除词";
            // 
            // mItemRemoveSelectedWords
            // 
            this.mItemRemoveSelectedWords.Name = "mItemRemoveSelectedWords";
            this.mItemRemoveSelectedWords.Size = new System.Drawing.Size(152, 22);
            this.mItemRemoveSelectedWords.Text = "移除选中词";
            // 
            // mItemRemoveAllWords
            // 
            this.mItemRemoveAllWords.Name = "mItemRemoveAllWords";
            this.mItemRemoveAllWords.Size = new System.Drawing.Size(152, 22);
            this.mItemRemoveAllWords.Text = "移除全部词";
            // 
            // mItemRemoveRepeatWords
            // 
            this.mItemRemoveRepeatWords.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemRemoveByQualityRate,
            this.mItemRemoveByClickCount});
            this.mItemRemoveRepeatWords.Name = "mItemRemoveRepeatWords";
            this.mItemRemoveRepeatWords.Size = new System.Drawing.Size(152, 22);
            this.mItemRemoveRepeatWords.Text = "移除重复词";
            // 
            // mItemRemoveByQualityRate
            // 
            this.mItemRemoveByQualityRate.Name = "mItemRemoveByQualityRate";
            this.mItemRemoveByQualityRate.Size = new System.Drawing.Size(148, 22);
            this.mItemRemoveByQualityRate.Text = "按质量度移除";
            // 
            // mItemRemoveByClickCount
            // 
            this.mItemRemoveByClickCount.Name = "mItemRemoveByClickCount";
            this.mItemRemoveByClickCount.Size = new System.Drawing.Size(148, 22);
            this.mItemRemoveByClickCount.Text = "按点击量移除";
            // 
            // tBtnExportWords
            // 
            this.tBtnExportWords.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemSaveAllToExcel,
            this.mItemSaveSelectedToExcel});
            this.tBtnExportWords.Image = ((System.Drawing.Image)(resources.GetObject("tBtnExportWords.Image")));
            this.tBtnExportWords.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnExportWords.Name = "tBtnExportWords";
            this.tBtnExportWords.Size = new System.Drawing.Size(97, 22);
            this.tBtnExportWords.Text = "导出关键词";
            // 
            // mItemSaveAllToExcel
            // 
            this.mItemSaveAllToExcel.Name = "mItemSaveAllToExcel";
            this.mItemSaveAllToExcel.Size = new System.Drawing.Size(177, 22);
            this.mItemSaveAllToExcel.Text = "保存全部词为Excel";
            // 
            // mItemSaveSelectedToExcel
            // 
            this.mItemSaveSelectedToExcel.Name = "mItemSaveSelectedToExcel";
            this.mItemSaveSelectedToExcel.Size = new System.Drawing.Size(177, 22);
            this.mItemSaveSelectedToExcel.Text = "保存选中词为Excel";
            // 
            // tBtnEnjoinAdjustWord
            // 
            this.tBtnEnjoinAdjustWord.Image = ((System.Drawing.Image)(resources.GetObject("tBtnEnjoinAdjustWord.Image")));
            this.tBtnEnjoinAdjustWord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnEnjoinAdjustWord.Name = "tBtnEnjoinAdjustWord";
            this.tBtnEnjoinAdjustWord.Size = new System.Drawing.Size(76, 22);
            this.tBtnEnjoinAdjustWord.Text = "禁止调词";
            // 
            // tBtnImport
            // 
            this.tBtnImport.Image = ((System.Drawing.Image)(resources.GetObject("tBtnImport.Image")));
            this.tBtnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnImport.Name = "tBtnImport";
            this.tBtnImport.Size = new System.Drawing.Size(52, 22);
            this.tBtnImport.Text = "导入";
            // 
            // ttBtnSearch
            // 
            this.ttBtnSearch.Image = ((System.Drawing.Image)(resources.GetObject("ttBtnSearch.Image")));
            this.ttBtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ttBtnSearch.Name = "ttBtnSearch";
            this.ttBtnSearch.Size = new System.Drawing.Size(52, 22);
            this.ttBtnSearch.Text = "搜索";
            // 
            // tBtnAdjustColumn
            // 
            this.tBtnAdjustColumn.Image = ((System.Drawing.Image)(resources.GetObject("tBtnAdjustColumn.Image")));
            this.tBtnAdjustColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tBtnAdjustColumn.Name = "tBtnAdjustColumn";
            this.tBtnAdjustColumn.Size = new System.Drawing.Size(64, 22);
            this.tBtnAdjustColumn.Text = "调整列";
            // 
            // btnWordNameManage
            // 
            this.btnWordNameManage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.修改选中词价格ToolStripMenuItem,
            this.修改选中词匹配模式ToolStripMenuItem,
            this.开启暂停关键词ToolStripMenuItem,
            this.选中词降价升价ToolStripMenuItem});
            this.btnWordNameManage.Image = ((System.Drawing.Image)(resources.GetObject("btnWordNameManage.Image")));
            this.btnWordNameManage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWordNameManage.Name = "btnWordNameManage";
            this.btnWordNameManage.Size = new System.Drawing.Size(97, 21);
            this.btnWordNameManage.Text = "关键词管理";
            // 
            // 修改选中词价格ToolStripMenuItem
            // 
            this.修改选中词价格ToolStripMenuItem.Name = "修改选中词价格ToolStripMenuItem";
            this.修改选中词价格ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.修改选中词价格ToolStripMenuItem.Text = "修改选中词价格";
            // 
            // 修改选中词匹配模式ToolStripMenuItem
            // 
            this.修改选中词匹配模式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.更改为精确ToolStripMenuItem,
            this.更改为广泛ToolStripMenuItem,
            this.更改为短语ToolStripMenuItem,
            this.更改为短语精确ToolStripMenuItem});
            this.修改选中词匹配模式ToolStripMenuItem.Name = "修改选中词匹配模式ToolStripMenuItem";
            this.修改选中词匹配模式ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.修改选中词匹配模式ToolStripMenuItem.Text = "修改选中词匹配模式";
            // 
            // 更改为精确ToolStripMenuItem
            // 
            this.更改为精确ToolStripMenuItem.Name = "更改为精确ToolStripMenuItem";
            this.更改为精确ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.更改为精确ToolStripMenuItem.Text = "更改为“精确“";
            // 
            // 更改为广泛ToolStripMenuItem
            // 
            this.更改为广泛ToolStripMenuItem.Name = "更改为广泛ToolStripMenuItem";
            this.更改为广泛ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.更改为广泛ToolStripMenuItem.Text = "更改为“广泛“";
            // 
            // 更改为短语ToolStripMenuItem
            // 
            this.更改为短语ToolStripMenuItem.Name = "更改为短语ToolStripMenuItem";
            this.更改为短语ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.更改为短语ToolStripMenuItem.Text = "更改为“短语“";
            // 
            // 更改为短语精确ToolStripMenuItem
            // 
            this.更改为短语精确ToolStripMenuItem.Name = "更改为短语精确ToolStripMenuItem";
            this.更改为短语精确ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.更改为短语精确ToolStripMenuItem.Text = "更改为“短语精确“";
            // 
            // 开启暂停关键词ToolStripMenuItem
            // 
            this.开启暂停关键词ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.开启关键词ToolStripMenuItem,
            this.暂停关键词ToolStripMenuItem});
            this.开启暂停关键词ToolStripMenuItem.Name = "开启暂停关键词ToolStripMenuItem";
            this.开启暂停关键词ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.开启暂停关键词ToolStripMenuItem.Text = "开启/暂停关键词";
            // 
            // 开启关键词ToolStripMenuItem
            // 
            this.开启关键词ToolStripMenuItem.Name = "开启关键词ToolStripMenuItem";
            this.开启关键词ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.开启关键词ToolStripMenuItem.Text = "启用选中词";
            // 
            // 暂停关键词ToolStripMenuItem
            // 
            this.暂停关键词ToolStripMenuItem.Name = "暂停关键词ToolStripMenuItem";
            this.暂停关键词ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.暂停关键词ToolStripMenuItem.Text = "暂停选中词";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dataGridView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(541, 217);
            this.panel2.TabIndex = 2;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.showword,
            this.FormalPrice,
            this.CurrentPrice,
            this.FormalRank,
            this.CurrentRank,
            this.MFormalPrice,
            this.MCurrentPrice,
            this.MobileFormalRank,
            this.MobileCurrentRank,
            this.LastPlayer,
            this.NextPlayer,
            this.ShowStyl,
            this.ReplaceWord,
            this.UnitName,
            this.planname,
            this.AvgPrice,
            this.MatchPattern,
            this.MobileShowStyle,
            this.PaySum,
            this.Progress,
            this.Quality,
            this.TickCount,
            this.Url});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.GridColor = System.Drawing.Color.White;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(541, 217);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            // 
            // showword
            // 
            this.showword.DataPropertyName = "WordName";
            this.showword.HeaderText = "关键词名称";
            this.showword.Name = "showword";
            // 
            // FormalPrice
            // 
            this.FormalPrice.DataPropertyName = "FormalPrice";
            this.FormalPrice.HeaderText = "初始出价";
            this.FormalPrice.Name = "FormalPrice";
            // 
            // CurrentPrice
            // 
            this.CurrentPrice.DataPropertyName = "CurrentPrice";
            this.CurrentPrice.HeaderText = "当前出价";
            this.CurrentPrice.Name = "CurrentPrice";
            // 
            // FormalRank
            // 
            this.FormalRank.DataPropertyName = "FormalRank";
            this.FormalRank.HeaderText = "初始排名";
            this.FormalRank.Name = "FormalRank";
            // 
            // CurrentRank
            // 
            this.CurrentRank.DataPropertyName = "CurrentRank";
            this.CurrentRank.HeaderText = "当前排位";
            this.CurrentRank.Name = "CurrentRank";
            // 
            // MFormalPrice
            // 
            this.MFormalPrice.DataPropertyName = "MFormalPrice";
            this.MFormalPrice.HeaderText = "移动原始出价";
            this.MFormalPrice.Name = "MFormalPrice";
            // 
            // MCurrentPrice
            // 
            this.MCurrentPrice.DataPropertyName = "MCurrentPrice";
            this.MCurrentPrice.HeaderText = "移动当前出价";
            this.MCurrentPrice.Name = "MCurrentPrice";
            // 
            // MobileFormalRank
            // 
            this.MobileFormalRank.DataPropertyName = "MobileFormalRank";
            this.MobileFormalRank.HeaderText = "移动原始排位";
            this.MobileFormalRank.Name = "MobileFormalRank";
            // 
            // MobileCurrentRank
            // 
            this.MobileCurrentRank.DataPropertyName = "MobileCurrentRank";
            this.MobileCurrentRank.HeaderText = "移动当前排位";
            this.MobileCurrentRank.Name = "MobileCurrentRank";
            // 
            // LastPlayer
            // 
            this.LastPlayer.DataPropertyName = "LastPlayer";
            this.LastPlayer.HeaderText = "上一名";
            this.LastPlayer.Name = "LastPlayer";
            // 
            // NextPlayer
            // 
            this.NextPlayer.DataPropertyName = "NextPlayer";
            this.NextPlayer.HeaderText = "下一名";
            this.NextPlayer.Name = "NextPlayer";
            // 
            // ShowStyl
            // 
            this.ShowStyl.DataPropertyName = "ShowStyl";
            this.ShowStyl.HeaderText = "PC广告样式";
            this.ShowStyl.Name = "ShowStyl";
            // 
            // ReplaceWord
            // 
            this.ReplaceWord.DataPropertyName = "ReplaceWord";
            this.ReplaceWord.HeaderText = "替代关键词";
            this.ReplaceWord.Name = "ReplaceWord";
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "单元名";
            this.UnitName.Name = "UnitName";
            // 
            // planname
            // 
            this.planname.DataPropertyName = "PlanName";
            this.planname.HeaderText = "计划名";
            this.planname.Name = "planname";
            // 
            // AvgPrice
            // 
            this.AvgPrice.DataPropertyName = "AvgPrice";
            this.AvgPrice.HeaderText = "平均价格";
            this.AvgPrice.Name = "AvgPrice";
            // 
            // MatchPattern
            // 
            this.MatchPattern.DataPropertyName = "MatchPattern";
            this.MatchPattern.HeaderText = "匹配模式";
            this.MatchPattern.Name = "MatchPattern";
            // 
            // MobileShowStyle
            // 
            this.MobileShowStyle.DataPropertyName = "MobileShowStyle";
            this.MobileShowStyle.HeaderText = "移动广告样式";
            this.MobileShowStyle.Name = "MobileShowStyle";
            // 
            // PaySum
            // 
            this.PaySum.DataPropertyName = "PaySum";
            this.PaySum.HeaderText = "累计消费";
            this.PaySum.Name = "PaySum";
            // 
            // Progress
            // 
            this.Progress.DataPropertyName = "Progress";
            this.Progress.HeaderText = "进度";
            this.Progress.Name = "Progress";
            // 
            // Quality
            // 
            this.Quality.DataPropertyName = "Quality";
            this.Quality.HeaderText = "关键词质量度";
            this.Quality.Name = "Quality";
            // 
            // TickCount
            // 
            this.TickCount.DataPropertyName = "TickCount";
            this.TickCount.HeaderText = "累计点击";
            this.TickCount.Name = "TickCount";
            // 
            // Url
            // 
            this.Url.DataPropertyName = "Url";
            this.Url.HeaderText = "链接";
            this.Url.Name = "Url";
            // 
            // 选中词降价升价ToolStripMenuItem
            // 
            this.选中词降价升价ToolStripMenuItem.Name = "选中词降价升价ToolStripMenuItem";
            this.选中词降价升价ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.选中词降价升价ToolStripMenuItem.Text = "选中词降价(升价)";
            // 
            // MDIChildTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(541, 242);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "MDIChildTask";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MDIChild3";
            this.Load += new System.EventHandler(this.MDIChild3_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStripGrid.ResumeLayout(false);
            this.toolStripGrid.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView GridView { get { return dataGridView1; } }
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem menuItemPaste;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStripGrid;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripDropDownButton tBtnSelectWord;
        private System.Windows.Forms.ToolStripMenuItem mItemSelectAllWord;
        private System.Windows.Forms.ToolStripMenuItem mItemCancleAllSelected;
        private System.Windows.Forms.ToolStripMenuItem mItemReverseSelectedWords;
        private System.Windows.Forms.ToolStripMenuItem mItemSelectedByQualityRate;
        private System.Windows.Forms.ToolStripMenuItem mItemOneStarWords;
        private System.Windows.Forms.ToolStripMenuItem mItemTwoStarWords;
        private System.Windows.Forms.ToolStripMenuItem mItemThreeStarWords;
        private System.Windows.Forms.ToolStripMenuItem mItemTwoGreenStarWords;
        private System.Windows.Forms.ToolStripMenuItem mItemTwoYellowStarWords;
        private System.Windows.Forms.ToolStripMenuItem mItemSelectedByClickCount;
        private System.Windows.Forms.ToolStripMenuItem mItemSelectedByMatchMode;
        private System.Windows.Forms.ToolStripMenuItem mItemEqualZeroWords;
        private System.Windows.Forms.ToolStripMenuItem mItemAccurate;
        private System.Windows.Forms.ToolStripMenuItem mItemAbroad;
        private System.Windows.Forms.ToolStripMenuItem mItemPhrase;
        private System.Windows.Forms.ToolStripMenuItem mItemPhraseAccurate;
        private System.Windows.Forms.ToolStripMenuItem mItemSelectedByAdType;
        private System.Windows.Forms.ToolStripMenuItem mItemLeftWords;
        private System.Windows.Forms.ToolStripMenuItem mItemTopWords;
        private System.Windows.Forms.ToolStripMenuItem mItemRightWords;
        private System.Windows.Forms.ToolStripMenuItem mItemSelectedByWordState;
        private System.Windows.Forms.ToolStripMenuItem mItemBreakWords;
        private System.Windows.Forms.ToolStripMenuItem mItemCannotBidWords;
        private System.Windows.Forms.ToolStripDropDownButton tBtnRemoveWord;
        private System.Windows.Forms.ToolStripMenuItem mItemRemoveSelectedWords;
        private System.Windows.Forms.ToolStripMenuItem mItemRemoveAllWords;
        private System.Windows.Forms.ToolStripMenuItem mItemRemoveRepeatWords;
        private System.Windows.Forms.ToolStripMenuItem mItemRemoveByQualityRate;
        private System.Windows.Forms.ToolStripMenuItem mItemRemoveByClickCount;
        private System.Windows.Forms.ToolStripDropDownButton tBtnExportWords;
        private System.Windows.Forms.ToolStripMenuItem mItemSaveAllToExcel;
        private System.Windows.Forms.ToolStripMenuItem mItemSaveSelectedToExcel;
        private System.Windows.Forms.ToolStripButton tBtnEnjoinAdjustWord;
        private System.Windows.Forms.ToolStripButton tBtnImport;
        private System.Windows.Forms.ToolStripButton ttBtnSearch;
        private System.Windows.Forms.ToolStripButton tBtnAdjustColumn;
        private System.Windows.Forms.ToolStripMenuItem 更新关键词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 清空报表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改价格ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重新查看当前排名ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 定位到当前实况ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置替换关键词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 移除关键词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 到处到MicrosoftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前选中词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前排位在左侧的才ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前排位在右侧的词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前排位在顶侧的词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 质量度为一星的词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 质量度为二星的词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 质量度为三星的词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 所有关键词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 右侧关键词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左侧关键词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 顶部关键词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左侧第一ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左侧第二ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左侧的三ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左侧第四ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左侧第五ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左侧第六ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左侧第七ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左侧第八ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 忽略ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 右侧第一ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 右侧第二ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 右侧第三ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 右侧第四ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 右侧第五ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 右侧第六ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 右侧第七ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 右侧第八ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 忽略ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 顶部第一ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 顶部第二ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 顶部第三ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 顶部第四ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 顶部第五ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前左侧第一ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前左侧第二ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前左侧第三ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前左侧第四ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前右侧第五ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前右侧第六ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前右侧第七ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前右侧第八ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前左侧第一ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 当前左侧第二ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 当前左侧的三ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前左侧第四ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 当前左侧第五ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前左侧第六ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前左侧第七ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前左侧第八ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前顶部第一ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前顶部第二ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前顶部第三ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前顶部第四ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 当前顶部第五ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn showword;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormalPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn FormalRank;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrentRank;
        private System.Windows.Forms.DataGridViewTextBoxColumn MFormalPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MCurrentPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MobileFormalRank;
        private System.Windows.Forms.DataGridViewTextBoxColumn MobileCurrentRank;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastPlayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn NextPlayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn ShowStyl;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReplaceWord;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn planname;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvgPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn MatchPattern;
        private System.Windows.Forms.DataGridViewTextBoxColumn MobileShowStyle;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaySum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Progress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quality;
        private System.Windows.Forms.DataGridViewTextBoxColumn TickCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Url;
        private System.Windows.Forms.ToolStripMenuItem 左侧第一ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 左侧第二ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 左侧第三ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左侧第四ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 左侧第五ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 左侧第六ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 左侧第七ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 左侧第八ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 顶部第一ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 顶部第二ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 顶部第三ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 顶部第四ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 顶部第五ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 右侧第一ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 右侧第二ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 右侧第三ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 右侧第四ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 右侧第五ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 右侧第六ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 右侧第七ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 右侧第八ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripDropDownButton btnWordNameManage;
        private System.Windows.Forms.ToolStripMenuItem 修改选中词价格ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改选中词匹配模式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 更改为精确ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 更改为广泛ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 更改为短语ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 更改为短语精确ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 开启暂停关键词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 开启关键词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 暂停关键词ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 选中词降价升价ToolStripMenuItem;
    }
}
