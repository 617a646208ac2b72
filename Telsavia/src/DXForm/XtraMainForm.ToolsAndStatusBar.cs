/*
 * Handles the main ribbon form's task controls, its close-to-tray behaviour, ribbon page switching
 * and the tool windows hosted inside the pChildFrm panel. Task actions go through the
 * TaskAllocator singleton, which starts and stops the current task, runs the auto tasks and
 * applies batch changes. A tool form is fetched from UIManager or created there, added to
 * pChildFrm once, and then shown while its sibling child forms are hidden. Dialogs that work on
 * accounts open only when AccountsMgr returns a non-empty account list. Balloon tips appear on the
 * tray icon, and ShowNitify reaches it from any thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using HttpUtil;
using System.Drawing;
using Telsavia.Imp;
using Telsavia.Tools;

using Telsavia.AccountExpire;
using CommonUtility;
using LoginDeal;

using Telsavia.UIManage;
using Telsavia.DataSource;
using Telsavia.GroupHtml;

using DataType;
using KEYWORDTYPE = DataType.KEYWORDTYPE;

namespace Telsavia.DXForm
{
    public partial class XtraMainForm : DevExpress.XtraBars.Ribbon.RibbonForm, ILoginCallBack, UIArgsAcceptor
    {
        #region 实例方法
        private void StopBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes the stop request to the allocator; which task is stopped and how depends on
            // TaskAllocator.
            TaskAllocator.GetInstance().stop();
        }

        private void ForcedStopBtn_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The button is disabled before the forced stop is requested, and this handler
                // does not enable it again. If the stop throws, the exception is only written to
                // the console and the button stays disabled.
                ForcedStopBtn.Enabled = false;
                TaskAllocator.GetInstance().ForcedStop();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns the current task's ForcedStopFlag, or false when there is no current task or the
        /// lookup throws, so callers cannot tell those two cases apart.
        /// </summary>
        private bool GetCurrentTaskForcedStopFlag()
        {
            try
            {
                TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
                if (task == null)
                {
                    return false;
                }
                return task.ForcedStopFlag;
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
                return false;
            }
        }

        private void XtraMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Two stored settings decide what closing does. While CloseOptTip is unset or "0", the
            // dialog decides. Cancelling it keeps the form open. Choosing 0 hides the form to the
            // tray. Any other choice lets the close go ahead without reading CloseOptValue. Once
            // CloseOptTip holds another value, CloseOptValue "0" or empty hides the form to the
            // tray, and any other value closes it. For example, CloseOptTip "1" with CloseOptValue
            // "1" lets the form close.
            try
            {
                //先从注册表中获取　关闭选项
                string CloseOption = CommMethod.ReadValue("CLOSEOPT", "CloseOptTip", "0");
                //如果CloseOption值为０或null，说明没有选择，显示关闭选项设置窗体
                if (string.IsNullOrEmpty(CloseOption) || "0" == CloseOption)
                {
                    using (XtraFrmCloseOption xtraFrmCloseOption = new XtraFrmCloseOption())
                    {
                        // In the dialog branch the returned choice is used directly, and every
                        // path through it returns, so the stored CloseOptValue below is never
                        // consulted in the same call.
                        if (DialogResult.Cancel == xtraFrmCloseOption.ShowDialog())
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            int closeOptValue = xtraFrmCloseOption.GetCloseOptValue();
                            // 0：最小化
                            if (closeOptValue == 0)
                            {
                                // Minimizing, removing the taskbar button and cancelling the close
                                // together leave the tray icon as the only way back to the window.
                                this.WindowState = FormWindowState.Minimized;//最小化窗体
                                this.ShowInTaskbar = false; //不在任务栏显示
                                e.Cancel = true; //取消事件
                                this.notify.ShowBalloonTip(1000, "开启竞价助手", "已最小化到托盘", ToolTipIcon.Info);
                            }
                            return;
                        }
                    }
                }
                //如果选择了最小化到托盘
                string strValue = CommMethod.ReadValue("CLOSEOPT", "CloseOptValue", "0");
                if (string.IsNullOrEmpty(strValue) || "0" == strValue)
                {
                    this.WindowState = FormWindowState.Minimized;//最小化窗体
                    this.ShowInTaskbar = false; //不在任务栏显示 
                    e.Cancel = true;
                    this.notify.ShowBalloonTip(1000, "开启竞价助手", "已最小化到托盘", ToolTipIcon.Info);
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        private void NotifyIconMouseClickEventHandle(object sender, MouseEventArgs e)
        {
            // Only the right button is handled here. The tray menu opens at the current screen
            // position of the cursor, so it appears where the user clicked.
            if (e.Button == MouseButtons.Right)
            {
                Point point;

                Point curPostion = Cursor.Position;
                point = new Point(curPostion.X, Cursor.Position.Y);
                notifyPopupMenu.ShowPopup(point);
            }
        }

        private void barBtnCloseOpt_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Opens the same close-option dialog on demand so the stored choice can be
                // changed. The dialog result is ignored here because the dialog itself is what
                // handles the saving.
                using (XtraFrmCloseOption xtraFrmCloseOption = new XtraFrmCloseOption())
                {
                    xtraFrmCloseOption.SetLabelText("当您点击关闭按钮时，您希望：");
                    //设置隐藏点击关闭按钮没反应 
                    xtraFrmCloseOption.ShowInTaskbar = true;                      
                    xtraFrmCloseOption.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        private void barBtnShowApplication_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Any exception thrown while restoring the window is written to the console and
                // otherwise swallowed.
                ShowMainForm();
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        private void barBtnExitApplication_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The FormClosing handler is detached first. Otherwise the stored close option
                // could cancel this close and send the window to the tray instead of exiting.
                this.FormClosing -= XtraMainForm_FormClosing;
                this.Close();
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        private void ribbonControl_SelectedPageChanged(object sender, EventArgs e)
        {
            // The page text chooses the layout. If the home child form cannot be found, nothing
            // changes, even when a tools page is selected. Page texts not listed in the switch
            // leave the current forms and status bar as they are.
            DevExpress.XtraBars.Ribbon.RibbonPage page = ribbonControl.SelectedPage;
            if (page == null)
            {
                return;
            }
            string strRibbonTbName = page.Text;

            Form homeForm = UIManager.Manager.GetSpecifyTypeChildForm("home");
            if (homeForm == null)
            {
                return;
            }
            switch (strRibbonTbName)
            {
                case "首页":
                    homeForm.Show();
                    this.HomePageStatusBar();
                    break;

                case "工具":
                    homeForm.Hide();
                    this.ToolsPageStatusBar();
                    // The tools page hides the product form, while the product page reuses the
                    // tools status bar and shows that form.
                    this.HideProductFrom();
                    break;

                case "产品展示":
                    homeForm.Hide();
                    this.ToolsPageStatusBar();
                    this.ShowProductFrom();
                    break;
            }            
        }

        private void HomePageStatusBar()
        {
            // Brings back the three account and keyword status items. The quality statistics are
            // shown again only when a task is currently selected.
            siAccountAndTask.Visibility = BarItemVisibility.Always;   
            siSelectWordsCount.Visibility = BarItemVisibility.Always;
            SiRepeatWordNameCount.Visibility = BarItemVisibility.Always;

            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (task != null)
            {
                this.VisibleQualityStatistical();
            }          
        }

        private void ToolsPageStatusBar()
        {
            // Hides the home-page status items and the quality statistics, because they describe
            // the selected task and do not apply to tool pages.
            siAccountAndTask.Visibility = BarItemVisibility.Never;
            siSelectWordsCount.Visibility = BarItemVisibility.Never;
            SiRepeatWordNameCount.Visibility = BarItemVisibility.Never;

            this.HideQualityStatistical();
        }

        private void barBtnDataReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The same tool name is used first to show the form and then to load its account list.
            // LoadToolAccList looks the form up again by this name, so both calls must use the
            // same string.
            string strToolName = "小时报表";
            // 展示小时报表窗体
            this.ShowToolFormByToolName(strToolName);
            this.LoadToolAccList(strToolName);
        }

        /// <summary>
        /// 无词排名
        /// </summary>
        private void barBtnNotExistWordsAnalysis_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shows the tool form only. Unlike the hourly report, no account list is loaded here.
            this.ShowToolFormByToolName("无词排名");
        }

        /// <summary>
        /// 展示产品窗口
        /// </summary>
        private void ShowProductFrom()
        {
            // The product form is added to pChildFrm only on its first use. After that it is
            // brought forward by hiding its siblings, and then the install check runs once it is
            // visible.
            Form productFrom = UIManager.Manager.ShowProductsFrom();

            if (productFrom != null)
            {
                if (!pChildFrm.Controls.Contains(productFrom))
                {
                    pChildFrm.Controls.Add(productFrom);
                }
                this.HideOtherChildForms(productFrom);
                productFrom.Show();
                UIManager.Manager.ShowProductsCheckInstall();
            }
        }

        private void HideProductFrom()
        {
            UIManager.Manager.HideProductsFrom();
        }

        /// <summary>
        /// 根据工具名称展示工具窗体
        /// </summary>
        /// <param name="toolName">工具名称</param>
        private void ShowToolFormByToolName(string toolName)
        {
            // An existing tool form is reused; otherwise UIManager creates one. The tool name must
            // then match the form's type. For example, "查对手词" must yield an XtraFrmOpponent. An
            // unknown name, or a form of another type, leaves formTool null, and nothing is shown.
            Form toolForm = UIManager.Manager.GetSpecifyToolForm(toolName) ??
                            UIManager.Manager.AddNewToolForm(toolName);
            if (toolForm == null)
            {
                return;
            }

            Form formTool = null;
            switch (toolName)
            {
                case "小时报表":
                    formTool = toolForm as XtraFrmDataReporting;
                    break;

                case "无词排名":
                    formTool = toolForm as XtraFrmNotExistWordsAnalysis;
                    break;
                case "查对手词":
                    formTool = toolForm as XtraFrmOpponent;
                    break;
                case "账户伴侣":
                    formTool = toolForm as XtraFrmAccExamination;
                    break;
            }
            if (formTool == null)
            {
                return;
            }

            // Adds the form to the panel only once, so repeated clicks do not add duplicate
            // controls.
            if (!this.pChildFrm.Controls.Contains(formTool))
            {
                this.pChildFrm.Controls.Add(formTool);
            }
            this.HideOtherChildForms(formTool);
            formTool.Show();
        }

        /// <summary>
        /// 隐藏所有除传入值外的其他窗体
        /// </summary>
        /// <param name="showForm"></param>
        private void HideOtherChildForms(Form showForm)
        {
            // Walks the panel's controls in order and hides each Form that is not showForm. The
            // walk ends at the first control that is not a Form, so any forms after it keep their
            // current visibility.
            Form form;
            foreach (var item in this.pChildFrm.Controls)
            {
                form = item as Form;
                if (form == null)
                {
                    return;
                }

                if (showForm.Equals(item))
                {
                    continue;
                }
                form.Hide();
            }
        }

        /// <summary>
        /// 给工具框添加账户列表
        /// </summary>
        /// <param name="strToolName">工具名</param>
        /// <param name="AccList">账户列表</param>
        private void InitToolAccListData(string strToolName, List<SingleAccount> AccList)
        {
            // Looks up or creates the tool form by name and passes the given account list to its
            // InitAccListData. Unknown names, or a form whose type does not match the name, are
            // skipped without any message.
            Form subMainForm = UIManager.Manager.GetSpecifyToolForm(strToolName) ??
                               UIManager.Manager.AddNewToolForm(strToolName);

            if (subMainForm == null)
            {
                return;
            }

            switch (strToolName)
            {
                case "小时报表":
                    XtraFrmDataReporting dataReportFrm = subMainForm as XtraFrmDataReporting;
                    if (dataReportFrm == null)
                    {
                        return;
                    }
                    dataReportFrm.InitAccListData(AccList);
                    break;

                case "无词排名":
                    XtraFrmNotExistWordsAnalysis noExistWordsFrm = subMainForm as XtraFrmNotExistWordsAnalysis;
                    if (noExistWordsFrm == null)
                    {
                        return;
                    }
                    noExistWordsFrm.InitAccListData(AccList);
                    break;

                case "查对手词":
                    XtraFrmOpponent frmOpponent = subMainForm as XtraFrmOpponent;
                    if (frmOpponent == null)
                    {
                        return;
                    }
                    frmOpponent.InitAccListData(AccList);
                    break;

                case "账户伴侣":
                    XtraFrmAccExamination frmAccExamination = subMainForm as XtraFrmAccExamination;
                    if (frmAccExamination == null)
                    {
                        return;
                    }
                    frmAccExamination.InitAccListData(AccList);
                    break;
            }
        }

        private void LoadToolAccList(string strToolName)
        {
            // Only "小时报表" and "查对手词" load their own account lists here. Any other tool name finds
            // or creates the form but loads nothing into it.
            Form subMainForm = UIManager.Manager.GetSpecifyToolForm(strToolName) ??
                               UIManager.Manager.AddNewToolForm(strToolName);

            if (subMainForm == null)
            {
                return;
            }

            switch (strToolName)
            {
                case "小时报表":
                    XtraFrmDataReporting dataReportFrm = subMainForm as XtraFrmDataReporting;
                    if (dataReportFrm == null)
                    {
                        return;
                    }
                    dataReportFrm.LoadAccList();
                    break;
                case "查对手词":
                    XtraFrmOpponent frmOpponent = subMainForm as XtraFrmOpponent;
                    if (frmOpponent == null)
                    {
                        return;
                    }
                    frmOpponent.LoadAccList();
                    break;
            }
        }

        /// <summary>
        /// 账户管理
        /// </summary>	
        private void btnAccOptManage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty or null account list stops the dialog from opening and shows an information
            // message instead. The same check guards the group and expiry dialogs below.
            List<SingleAccount> accList = AccountsMgr.GetInstance().GetAccList();
            if (accList == null || accList.Count == 0)
            {
                XtraMessageBox.Show("没有账户！", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            using (XtraFrmAccOptManage accOptManage = new XtraFrmAccOptManage(accList))
            {
                accOptManage.ShowDialog();
            }
        }
        #endregion    
        
        #region 状态栏控件
        private void EnableStausBarButton()
        {
            // Turns on the three status-bar buttons together; nothing in this part of the form
            // turns them off.
            barBtnShutdown.Enabled          = true;
            barBtnExtandBackstage.Enabled   = true;
            barBtnAccountExpire.Enabled     = true;
        }

        //分时计划
        private void barBtnShutdown_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog is a shared instance, so InitParam runs before every ShowDialog to reload
            // its parameters for this opening.
            XtraFrmTimeShutdown.GetInstance().InitParam();
            XtraFrmTimeShutdown.GetInstance().ShowDialog();
        }

        //扩展后台
        private void barBtnExtandBackstage_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the extended backstage through a shared helper. Any failure in it is not
            // caught by this handler.
            CommonMethod.OpenExtandBackstage();
        }

        private void barBtnAccountExpire_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The expiry dialog gets the whole account list. Exceptions here are written to
                // the console instead of being shown to the user.
                List<SingleAccount> accList = AccountsMgr.GetInstance().GetAccList();
                if (accList == null || accList.Count == 0)
                {
                    XtraMessageBox.Show("没有账户！", "系统提示",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                using (XtraFrmAccsExpire accExpire = new XtraFrmAccsExpire(accList))
                {
                    accExpire.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }
        #endregion

        #region 任务控制栏控件
        /// <summary>
        /// 账户分组
        /// </summary>       
        private void barBtnGroupNet_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Uses the same empty-list guard as account management before the group dialog opens
            // with every account.
            List<SingleAccount> accList = AccountsMgr.GetInstance().GetAccList();
            if (accList == null || accList.Count == 0)
            {
                XtraMessageBox.Show("没有账户！", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            using (XtraFrmGroupNetManage xtraFrmGroupNetManage = new XtraFrmGroupNetManage(accList))
            {
                xtraFrmGroupNetManage.ShowDialog();
            }
        }

        /// <summary>
        /// 一键自动优化
        /// </summary>
        private void batBtnQuicklyAdjust_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Automatic optimization will not start until a domain has been set. The AutoTask
            // member is cast to int because start takes the subtype as a plain integer.
            if (!this.IsSetDomain())
            {
                XtraMessageBox.Show("您的域名为空，请先设置域名！", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            TaskAllocator.GetInstance().start(TaskType.EAutoTask, (int)AutoTask.autoAdjust);
        }

        /// <summary>
        /// 批量恢复原价
        /// </summary>
        private void barBtnResumnFormailPrice_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Restoring prices needs a selected task that has keywords. The task's account name
            // and task name are the key into WordsEntryMgr for its keyword list.
            try
            {
                TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
                if (task == null)
                {
                    XtraMessageBox.Show("请选择需要恢复原价的任务！", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                WordsEntrySouce wordsEntrySouce = WordsEntryMgr.GetInstance().GetWordsEntrySouce(task.AccountName, task.TaskName);
                if (wordsEntrySouce == null || wordsEntrySouce.mList.Count == 0)
                {
                    XtraMessageBox.Show("该任务没有关键词！", "系统提示",
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Builds one batch request of type EBATCH_MODIFY_DIF for the task's whole keyword
                // list, with DifBidMode and DifBid both set to 0, and hands it to the allocator.
                BATCH_MOD_T batchModT = new BATCH_MOD_T();
                batchModT.vList = wordsEntrySouce.mList;
                batchModT.type  = BATCHTYPE.EBATCH_MODIFY_DIF;
                batchModT.content.DifBidMode = 0;
                batchModT.content.DifBid = 0;
                TaskAllocator.GetInstance().startBatch(batchModT);
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }
        #endregion

        private void ShowNotifyInfo(string tipTitle, string tipText)
        {
            // The tip is shown for 2000 milliseconds, twice the 1000 used by the minimize-to-tray
            // tips.
            this.notify.ShowBalloonTip(2000, tipTitle, tipText, ToolTipIcon.Info);
        }
        public void ShowNitify(string accName, string taskName, string tipTitle)
        {
            // The text has two lines, for example "账户名: a" then "任务名: t", joined with CRLF.
            string tipText = "账户名: ";
            tipText += accName;
            tipText += "\r\n任务名: ";
            tipText += taskName;

            // Control.Invoke runs _showNotifyDelegate on the form's UI thread and blocks the
            // calling thread until it returns. This lets worker threads call the method, but the
            // form's handle must already exist when it is called.
            this.Invoke(this._showNotifyDelegate, tipTitle, tipText);
        }

        /// <summary>
        /// 查对手词
        /// </summary>
        private void barBtnOpponent_ItemClick(object sender, ItemClickEventArgs e)
        {           
           // Shows the opponent tool without loading its account list, unlike the hourly report
           // handler.
           string strToolName= "查对手词";
           this.ShowToolFormByToolName(strToolName);         

        }

        /// <summary>
        /// 排名设置
        /// </summary>
        private void btnRankAdvSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The dialog object is created before the checks. If there is no current task or no
            // stored configuration for it, the method returns without showing anything.
            XtraFrmRankAdvSettiong rankSetting = new XtraFrmRankAdvSettiong();

            TaskBase task = TaskAllocator.GetInstance().GetCurrentTask();
            if (task == null)
            {               
                return;
            }
            rankSetting.AccName = task.AccountName;
            // The configuration is looked up by account name and task name. A null result means
            // the task has no stored options, and the dialog is then not shown.
            rankSetting.taskOp = TaskOptMgr.GetInstance().GetTaskConfig(task.AccountName, task.TaskName);
            if (rankSetting.taskOp == null)
            {               
                return;
            }
            rankSetting.ShowDialog();
        }

        /// <summary>
        /// 最低出价
        /// </summary>
        private void rCbLowestLimitedPrice_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void ribbonControl_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 窗体Logo展示
        /// </summary>
        private void ribbonControl_Paint(object sender, PaintEventArgs e)
        {
            // The logo is drawn only when the ribbon is wider than 1304 pixels. Its rectangle
            // starts at (Right - 5, Y + 67) and is then offset by (X - logo.Width, 10). For
            // example, a ribbon at X 0 with width 1400 and a 200x50 logo gives a top-left corner
            // of (1195, 77).
            if (ribbonControl.Size.Width > 1304)
            {
                Image logo = Properties.Resources.logo6;
                Rectangle rRibbon = ribbonControl.Bounds;

                Rectangle rAccountLabel = new Rectangle(rRibbon.Right - 5, rRibbon.Y + 67,
                    logo.Width, logo.Height);

                rAccountLabel.Offset(rRibbon.X - logo.Width, 10);
                e.Graphics.DrawImage(logo, rAccountLabel);
            }
        }

        /// <summary>
        ///账户伴侣
        /// </summary>
        private void btnAccExam_ItemClick(object sender, ItemClickEventArgs e)
        {
            //工具页展示查账工具
            this.ShowToolFormByToolName("账户伴侣");
        }

        private void barBtnPrecision_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Precision mode uses the same domain check as one-click optimization and differs only
            // in the AutoTask subtype passed to start.
            if (!this.IsSetDomain())
            {
                XtraMessageBox.Show("您的域名为空，请先设置域名！", "系统提示",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            TaskAllocator.GetInstance().start(TaskType.EAutoTask, (int)AutoTask.autoPrecision);
        }

        protected override void Dispose(bool disposing)
        {
            // Follows the standard designer pattern: the designer-created components are released
            // only on an explicit dispose, and the base form then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
