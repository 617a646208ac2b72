/*
 * Keeps the main ribbon form's task settings and buttons in step with the current task.
 * RegItemEditValueChangedEvent hooks every edit item in the basic, ranking and advanced groups to
 * EditValueChangedHandle. That handler looks up the current task's config, writes the changed item
 * into it through UpdateOptionByItemCaption, and saves it with DBManager. The button-state methods
 * enable and show ribbon items by task status and login stage. The remaining handlers start, pause
 * and resume tasks through TaskAllocator, show dialogs and the tray icon, and stop every worker
 * pool before the process exits when the form closes.
 */
using Telsavia.Imp;
using DataType;
using Telsavia.ParamSetting;
using CommonUtility;
using Telsavia.DataSource;
using QueryRank;
using DbMgr;
using Synchronous;
using Telsavia.AreaStore;
using Telsavia.Synmanager;
using Telsavia.AdjustColumnManage;
using LoginDeal;
using DevExpress.XtraEditors;
using ModuleModifyData;
using Telsavia.UIManage;
using System.Diagnostics;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
namespace Telsavia.DXForm
{
	/// <summary>
	/// 添加自动调价配置UI
	/// </summary>
	public partial class XtraMainForm : DevExpress.XtraBars.Ribbon.RibbonForm, ILoginCallBack, UIArgsAcceptor
	{
		private void ShutDown()
		{
			// Starts a hidden cmd.exe with redirected standard input and writes the Windows
			// command "shutdown -s -t 0" to it, which powers the machine off with no delay.
			Process myProcess = new Process();
			myProcess.StartInfo.FileName = "cmd.exe";
			myProcess.StartInfo.RedirectStandardInput = true;
			myProcess.StartInfo.RedirectStandardOutput = true;
			myProcess.StartInfo.RedirectStandardError = true;
			myProcess.StartInfo.UseShellExecute = false;
			myProcess.StartInfo.CreateNoWindow = true;
			myProcess.Start();
			myProcess.StandardInput.WriteLine("shutdown -s -t 0");
		}
		/// <summary>
		/// 任务处理
		/// 定时任务/实时任务
		/// </summary>
		#region RegEvent
		public void RegEvent(TaskNotifyUIMgrBase pUINotify)
		{
			// Each handler added here has a matching removal in UnRegEvent. Registering the same
			// notifier twice without unregistering would make C# multicast events call every
			// handler twice.
			pUINotify.TaskSelected += OnTaskSelected;
			pUINotify.TaskEnd += OnTaskEnd;
			pUINotify.TaskStart += OnTaskStart;
			pUINotify.TaskPause += OnTaskPause;
			pUINotify.TaskStoping += OnTaskStoping;
			pUINotify.TaskDisable += OnTaskDisabled;
			pUINotify.TaskShutDown += OnTaskShutDown;
		}
		public void UnRegEvent(TaskNotifyUIMgrBase pUINotify)
		{
			pUINotify.TaskSelected -= OnTaskSelected;
			pUINotify.TaskEnd -= OnTaskEnd;
			pUINotify.TaskStart -= OnTaskStart;
			pUINotify.TaskPause -= OnTaskPause;
			pUINotify.TaskStoping -= OnTaskStoping;
			pUINotify.TaskDisable -= OnTaskDisabled;
			pUINotify.TaskShutDown -= OnTaskShutDown;
		}
		/// <summary>
		/// 批量设置
		/// </summary>
		public void RegMutiEvent(TaskNotifyUIMgrBase pUINotify)
		{
		}
		public void UnRegMutiEvent(TaskNotifyUIMgrBase pUINotify)
		{
		}
		#endregion
		/// <summary>
		/// 注册域名下拉列表框的事件处理
		/// </summary>
		private void RegItemEditValueChangedEvent()
		{
			// Reused for every link in the three groups. Only BarEditItemLink entries are hooked;
			// buttons and other links are skipped.
			DevExpress.XtraBars.BarEditItem item;

			#region 基础配置
			//遍历相应的bar
			foreach (var link in BasicSettingGroup.ItemLinks)
			{
				if (link is DevExpress.XtraBars.BarEditItemLink)
				{
					item = (link as DevExpress.XtraBars.BarEditItemLink).Item;
					if (item != null)
					{
						// EditValueChangedHandle dispatches on the item's Name, so a new edit item
						// only takes effect if UpdateOptionByItemCaption has a case with that
						// exact Name.
						item.EditValueChanged += new EventHandler(EditValueChangedHandle);
					}
				}
			}
			#endregion

			#region 自动排名设置
			//遍历相应的bar
			foreach (var link in RankingSettingGroup.ItemLinks)
			{
				if (link is DevExpress.XtraBars.BarEditItemLink)
				{
					item = (link as DevExpress.XtraBars.BarEditItemLink).Item;
					if (item != null)
					{
						item.EditValueChanged += new EventHandler(EditValueChangedHandle);
					}
					//如果是文本类型
					if (item.Edit != null && item.Edit.EditorTypeName == "TextEdit")
					{
						// The Click handler goes on the repository item, so it applies to every
						// editor created from it. TextEditClickHandle then selects the whole text.
						DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryEdit = item.Edit as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;
						repositoryEdit.Click += new EventHandler(TextEditClickHandle);
					}
				}
			}
			#endregion

			#region 高级设置
			//遍历相应的bar
			foreach (var link in HighSettingGroup.ItemLinks)
			{
				if (link is DevExpress.XtraBars.BarEditItemLink)
				{
					item = (link as DevExpress.XtraBars.BarEditItemLink).Item;
					if (item != null)
					{
						item.EditValueChanged += new EventHandler(EditValueChangedHandle);
					}
					//如果是文本类型
					if (item.Edit != null && item.Edit.EditorTypeName == "TextEdit")
					{
						DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryEdit = item.Edit as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;
						repositoryEdit.Click += new EventHandler(TextEditClickHandle);
					}
				}
			}
			#endregion
		}
		/// <summary>
		/// 各项配置Item值改变时的事件处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EditValueChangedHandle(object sender, EventArgs e)
		{
			// While bChangedTask is set, edits are not written back to the task config or the
			// database.
			if (bChangedTask)
				return;
			TaskBase pCurTask = TaskAllocator.GetInstance().GetCurrentTask();
			if (pCurTask == null)
			{
				return;
			}
			// The config is looked up by the current task's account and task name. If there is no
			// current task or no config, the change is dropped without being saved.
			var taskCfg = TaskOptMgr.GetInstance().GetTaskConfig(pCurTask.AccountName, pCurTask.TaskName);
			if (taskCfg == null)
				return;
			DevExpress.XtraBars.BarEditItem bEditItem = sender as DevExpress.XtraBars.BarEditItem;
			// The config is changed in place from the item's Name, then the whole config is
			// persisted for the account. This happens after every single value change, including
			// one whose new value UpdateOptionByItemCaption rejected and restored.
			UpdateOptionByItemCaption(bEditItem.Name, taskCfg);
			DBManager.GetInstance().UpdateParamSettingInfoByTask(pCurTask.AccountName, taskCfg);
		}
		/// <summary>
		/// 文本框点击事件处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TextEditClickHandle(object sender, EventArgs e)
		{
			// For repository editor events the sender is the TextEdit instance. Selecting all its
			// text lets a click followed by typing replace the old value.
			DevExpress.XtraEditors.TextEdit textEdit = sender as DevExpress.XtraEditors.TextEdit;
			textEdit.SelectAll();
		}
		/// <summary>
		/// 根据下拉列表中的地域名称得到地域编号
		/// </summary>
		/// <param name="iAreaName"></param>
		/// <returns></returns>
		private int GetAreaCodeFromIndex(string iAreaName)
		{
			// PREF_AREA_RES and PREF_AREA_RES_NUM are parallel arrays: the name at index i has its
			// code as a string at the same index. An unknown name returns 0.
			for (int i = 0; i < PREF_AREA_RES.Length; i++)
			{
				if (PREF_AREA_RES[i] == iAreaName)
				{
					return Convert.ToInt16(PREF_AREA_RES_NUM[i]);
				}
			}
			return 0;
		}
		/// <summary>
		/// 通过地域编号得到地域的索引（没找直接返回0）
		/// </summary>
		/// <param name="iAreaCode"></param>
		/// <returns></returns>
		private int GetIndexFromAreaCode(int iAreaCode)
		{
			// Codes are compared as strings, so the code 11 matches the entry "11". A code that is
			// not found returns index 0, not -1.
			for (int i = 0; i < PREF_AREA_RES_NUM.Length; i++)
			{
				if (PREF_AREA_RES_NUM[i] == iAreaCode.ToString())
				{
					return i;
				}
			}
			return 0;
		}
		/// <summary>
		/// 通过地域编号得到地域名称
		/// </summary>
		/// <param name="areaCode"></param>
		/// <returns></returns>
		private string GetAreaByAreaCode(int areaCode)
		{
			string strAreaName = string.Empty;
			int index = GetIndexFromAreaCode(areaCode);
			// Because a missing code gives index 0, an unknown code yields the first area name
			// rather than an empty string.
			strAreaName = PREF_AREA_RES[index];
			return strAreaName;
		}
		/// <summary>
		/// 加载地域下拉框中的市列表
		/// </summary>
		/// <param name="ProvinceName"></param>
		/// <param name="DefaultItem"></param>
		private void LoadCityList(string ProvinceName, string DefaultItem)
		{
			// 调用地域列表管理器，加载
			List<string> lCityList = AreaStoreMgr.GetInstance().GetCityList(ProvinceName);
			// The items are cleared first. If the province has no cities, the combo stays empty
			// and rCbxCity keeps its old EditValue.
			repositoryCbxCity.Items.Clear();
			if (lCityList != null && lCityList.Count > 0)
			{
				repositoryCbxCity.Items.AddRange(lCityList);
				if (string.IsNullOrEmpty(DefaultItem))
				{
					// With no default given, the first city of the list is selected.
					DefaultItem = lCityList[0];
				}
				rCbxCity.EditValue = DefaultItem;
			}
		}
		/// <summary>
		/// 根据Item的名称更新tskOption
		/// </summary>
		/// <param name="item"></param>
		private void UpdateOptionByItemCaption(string name, KES_TSKCONFIG_OPT tskOption)
		{
			switch (name.Trim())
			{
				#region 基础配置
				case "rCbxArea":
					// Changing the province reloads the city list with its first city selected.
					// City is set to the province code until a city is picked.
					tskOption.Province = AreaStoreMgr.GetInstance().GetAreaCode(rCbxArea.EditValue.ToString());
					this.LoadCityList(rCbxArea.EditValue.ToString(), "");
					tskOption.City = tskOption.Province;
					break;
				case "rCbxCity":
					string szProvince = rCbxArea.EditValue.ToString();
					string szCity = rCbxCity.EditValue.ToString();
					// GetCityCode takes the city name by ref and may change it. The returned name
					// is written back so the combo shows what the code was resolved from.
					tskOption.City = AreaStoreMgr.GetInstance().GetCityCode(szProvince, ref szCity);
					rCbxCity.EditValue = szCity;
					break;
				case "rCbxSpeed":
					// Stored as the position of the chosen text in the combo items. A value not in
					// the list gives -1.
					tskOption.AdjustSpeed = repositoryCbxSpeed.Items.IndexOf(rCbxSpeed.EditValue);
					break;
				case "rCbxReCheck":
					tskOption.ReCheckRank = ParamSettingManager.Manager.ConvertToBoolean(rCbxReCheck.EditValue.ToString());
					break;
				#endregion

				#region 排名设置
				case "rCbxEquipment":
					// Device is one-based. The second entry, at index 1, gives Device 2, which
					// ItemsChangedByDevice treats as the layout that disables the left side. Any
					// other value, including 0 from a missing value, gets the other layout.
					tskOption.Device = repositoryCbxEquipment.Items.IndexOf(rCbxEquipment.EditValue) + 1;
					//更新各配置项
					ItemsChangedByDevice(tskOption.Device);

					//还原上一个选择
					rCbxTopRanking.EditValue = tskOption.sTopRankSet.Ignore ? "忽略" : repositoryCbxTopRanking.Items[(tskOption.Device == 2 && tskOption.sTopRankSet.TargetRank > 3) ? tskOption.sTopRankSet.TargetRank = 1 : tskOption.sTopRankSet.TargetRank];
					rCbxRightRanking.EditValue = tskOption.sRightRankSet.Ignore ? "忽略" : repositoryCbxRightRanking.Items[(tskOption.Device == 2 && tskOption.sRightRankSet.TargetRank > 3) ? tskOption.sRightRankSet.TargetRank = 1 : tskOption.sRightRankSet.TargetRank];
					XtraMessageBox.Show("请核对“竞价排名设置”后进行调价！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
				case "rCbxLocalModel":
					tskOption.LocalMode = ParamSettingManager.Manager.ConvertToBoolean(rCbxLocalModel.EditValue.ToString());
					break;
				case "rCbxLeftRanking":
					tskOption.sLeftRankSet.TargetRank = repositoryCbxLeftRanking.Items.IndexOf(rCbxLeftRanking.EditValue);
					// Both fields come from the same combo: the rank is the selected position, and
					// Ignore is the combo text passed through ConvertToBoolean.
					tskOption.sLeftRankSet.Ignore = ParamSettingManager.Manager.ConvertToBoolean(rCbxLeftRanking.EditValue.ToString());
					break;
				case "rTxtLeftLimitedPrice":
					double LeftPrice = ParamSettingManager.Manager.ConvertToDouble(rTxtLeftLimitedPrice.EditValue.ToString());
					// A negative bid is refused: a message is shown and the box is reset to the
					// stored TargetBid. For example, -1 leaves TargetBid at its previous value.
					if (LeftPrice < 0)
					{
						XtraMessageBox.Show("值不能为负数！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						rTxtLeftLimitedPrice.EditValue = tskOption.sLeftRankSet.TargetBid;
					}
					else
					{
						tskOption.sLeftRankSet.TargetBid = LeftPrice;
					}
					break;
				case "rCbxLeftBeyondOperate":
					tskOption.sLeftRankSet.AfterOver = repositoryCbxLeftBeyondOperate.Items.IndexOf(rCbxLeftBeyondOperate.EditValue);
					break;
				case "rCbxTopRanking":
					tskOption.sTopRankSet.TargetRank = repositoryCbxTopRanking.Items.IndexOf(rCbxTopRanking.EditValue);
					tskOption.sTopRankSet.Ignore = ParamSettingManager.Manager.ConvertToBoolean(rCbxTopRanking.EditValue.ToString());
					break;
				case "rTxtTopLimitedPrice":
					double topPrice = ParamSettingManager.Manager.ConvertToDouble(rTxtTopLimitedPrice.EditValue.ToString());
					if (topPrice < 0)
					{
						XtraMessageBox.Show("值不能为负数！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						rTxtTopLimitedPrice.EditValue = tskOption.sTopRankSet.TargetBid;
					}
					else
					{
						tskOption.sTopRankSet.TargetBid = topPrice;
					}
					break;
				case "rCbxTopBeyondOperate":
					tskOption.sTopRankSet.AfterOver = repositoryCbxTopBeyondOperate.Items.IndexOf(rCbxTopBeyondOperate.EditValue);
					break;
				case "rCbxRightRanking":
					tskOption.sRightRankSet.TargetRank = repositoryCbxRightRanking.Items.IndexOf(rCbxRightRanking.EditValue);
					tskOption.sRightRankSet.Ignore = ParamSettingManager.Manager.ConvertToBoolean(rCbxRightRanking.EditValue.ToString());
					break;
				case "rTxtRightLimitedPrice":
					double rightPrice = ParamSettingManager.Manager.ConvertToDouble(rTxtRightLimitedPrice.EditValue.ToString());
					if (rightPrice < 0)
					{
						XtraMessageBox.Show("值不能为负数！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						rTxtRightLimitedPrice.EditValue = tskOption.sRightRankSet.TargetBid;
					}
					else
					{
						tskOption.sRightRankSet.TargetBid = rightPrice;
					}
					break;
				case "rCbxRightBeyondOperate":
					tskOption.sRightRankSet.AfterOver = repositoryCbxRightBeyondOperate.Items.IndexOf(rCbxRightBeyondOperate.EditValue);
					break;
				#endregion
				#region 高级设置
				case "rCbxSkipWords":
					tskOption.IgnoreCor = repositoryCbxSkipWords.Items.IndexOf(rCbxSkipWords.EditValue);
					break;
				case "rTxtHighCapacitanceValue":
					double value = ParamSettingManager.Manager.ConvertToDouble(rTxtHighCapacitanceValue.EditValue.ToString());
					// Both bounds are inclusive. For example, 0.05 or 12 is refused and the box is
					// reset to the stored FaultTolerant, while 0.1 and 10 are accepted.
					if (value < 0.1 || value > 10)
					{
						XtraMessageBox.Show("调价精度的值必须在0.1至10之间,请重新设置！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
						rTxtHighCapacitanceValue.EditValue = tskOption.FaultTolerant;
					}
					else
					{
						tskOption.FaultTolerant = value;
					}
					break;
				case "rTxtLowestLimitedPrice":
					// Read with the StringToFloat string extension.
					tskOption.LowestPrice = rTxtLowestLimitedPrice.EditValue.ToString().StringToFloat();
					break;
				#endregion
				// Names with no case leave the config unchanged. The caller still saves it.
				default:
					break;
			}
		}
		/// <summary>
		/// 修改各配置项的文字
		/// </summary>
		/// <param name="device"></param>
		private void ItemsChangedByDevice(int device)
		{
			// Device 2 disables the three left-side items, relabels the right row as 底部, and loads
			// the PREF_MB lists. Any other device re-enables them and loads the PREF_PC lists.
			// Clearing the lists discards the current selection, so the caller must set it again.
			if (device == 2)
			{
				//禁用左侧设置，改变右侧文字
				rCbxLeftRanking.Enabled = rTxtLeftLimitedPrice.Enabled = rCbxLeftBeyondOperate.Enabled = false;
				rCbxRightRanking.Caption = "底部:";
				repositoryCbxTopRanking.Items.Clear();
				repositoryCbxTopRanking.Items.AddRange(PREF_MBTOP_CBX);
				repositoryCbxRightRanking.Items.Clear();
				repositoryCbxRightRanking.Items.AddRange(PREF_MBBUTTOM_CBX);

			}
			else
			{
				rCbxLeftRanking.Enabled = rTxtLeftLimitedPrice.Enabled = rCbxLeftBeyondOperate.Enabled = true;
				rCbxRightRanking.Caption = "右侧:";
				repositoryCbxTopRanking.Items.Clear();
				repositoryCbxTopRanking.Items.AddRange(PREF_PCTOP_CBX);
				repositoryCbxRightRanking.Items.Clear();
				repositoryCbxRightRanking.Items.AddRange(PREF_PCRIGHT_CBX);
			}
		}
		/// <summary>
		/// 定时任务执行过程中，除了停止任务按钮其他的都可以使用
		/// </summary>
		public void EnableBarItemsWithoutStopBtn()
		{
			foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroup in this.homeRibbonPage.Groups)
			{
				foreach (DevExpress.XtraBars.BarItemLink barItem in pageGroup.ItemLinks)
				{
					// Items captioned 停止 are skipped, so they keep whatever enabled state they
					// had. Every other item on the home page is enabled.
					if ("停止" != barItem.Item.Caption)
					{
						barItem.Item.Enabled = true;
					}
				}
			}

			foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroup in this.rpTools.Groups)
			{
				foreach (DevExpress.XtraBars.BarItemLink barItem in pageGroup.ItemLinks)
				{
					// Every item on the tools page is enabled, with no caption exception.
					barItem.Item.Enabled = true;
				}
			}
		}
		/// <summary>
		/// 初始化登陆界面所有的禁用
		/// </summary>
		public void DisableBarItemsWithoutLoginBtn()
		{
			foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroup in this.homeRibbonPage.Groups)
			{
				// Groups are matched by their Text. The group titled 登录 is left exactly as it was.
				if ("登录" != pageGroup.Text)
				{
					foreach (DevExpress.XtraBars.BarItemLink barItem in pageGroup.ItemLinks)
					{
						barItem.Item.Enabled = false;
					}

				}
			}

			foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroup in this.rpTools.Groups)
			{
				foreach (DevExpress.XtraBars.BarItemLink barItem in pageGroup.ItemLinks)
				{
					barItem.Item.Enabled = false;
				}
			}
		}
		/// <summary>
		/// 初始化用户登陆后的Bar状态
		/// </summary>
		public void BarItemsStatuOnSelectedAccount()
		{

			foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup pageGroup in this.homeRibbonPage.Groups)
			{
				// Only disables items. The five named groups are not changed here, so they stay
				// however an earlier call left them.
				if ("登录" != pageGroup.Text && "全局" != pageGroup.Text && "账户配置" != pageGroup.Text && "同步" != pageGroup.Text
					&& "网址" != pageGroup.Text)
				{
					foreach (DevExpress.XtraBars.BarItemLink barItem in pageGroup.ItemLinks)
					{

						barItem.Item.Enabled = false;
					}
				}
			}
		}

		public void BtnStatusChange(DataType.TASK_STATUS status)
		{
			// idle, finished and stoped share the stopped layout, protect (running) has the running
			// layout. Statuses not listed leave the buttons unchanged.
			switch (status)
			{
				case DataType.TASK_STATUS.protect:
					StartBtnStatus();
					break;
				case DataType.TASK_STATUS.idle:
				case DataType.TASK_STATUS.finished:
				case DataType.TASK_STATUS.stoped:
					StopBtnStatus();
					break;
				case DataType.TASK_STATUS.pause:
					PauseBtnStatus();
					break;
				case DataType.TASK_STATUS.stoping:
					StopingBtnStatus();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Running layout: Start is hidden, and Pause and Stop are shown. When the current task has
		/// its forced-stop flag set, the stop menu and forced-stop button are disabled.
		/// </summary>
		public void StartBtnStatus()
		{

			this.StartBtnGroup.Enabled = true;
			this.PauseBtn.Enabled = true;
			this.StopBtn.Enabled = true;
			this.ResumeBtn.Enabled = true;
			bool isCurTaskForcedStop = GetCurrentTaskForcedStopFlag();
			if (!isCurTaskForcedStop)
			{
				this.StopMenu.Enabled = true;
				this.ForcedStopBtn.Enabled = true;
			}
			else
			{
				this.StopMenu.Enabled = false;
				this.ForcedStopBtn.Enabled = false;
			}

			this.StartBtnGroup.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.PauseBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			this.StopBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			this.StopMenu.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			this.ResumeBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

		}

		/// <summary>
		/// Paused layout: the same as running, except that Pause is hidden and Resume is shown.
		/// </summary>
		public void PauseBtnStatus()
		{
			this.StartBtnGroup.Enabled = true;
			this.PauseBtn.Enabled = true;
			this.StopBtn.Enabled = true;
			this.ResumeBtn.Enabled = true;
			bool isCurTaskForcedStop = GetCurrentTaskForcedStopFlag();
			if (!isCurTaskForcedStop)
			{
				this.StopMenu.Enabled = true;
				this.ForcedStopBtn.Enabled = true;
			}
			else
			{
				this.StopMenu.Enabled = false;
				this.ForcedStopBtn.Enabled = false;
			}

			this.StartBtnGroup.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.PauseBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.StopBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			this.StopMenu.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			this.ResumeBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
		}

		/// <summary>
		/// Stopped layout: Start is shown and the Stop button and stop menu are disabled whatever
		/// the forced-stop flag is. The flag only controls ForcedStopBtn here.
		/// </summary>
		public void StopBtnStatus()
		{
			this.StartBtnGroup.Enabled = true;
			this.PauseBtn.Enabled = true;
			this.StopBtn.Enabled = false;
			this.StopMenu.Enabled = false;
			this.ResumeBtn.Enabled = true;
			bool isCurTaskForcedStop = GetCurrentTaskForcedStopFlag();
			if (!isCurTaskForcedStop)
			{
				this.ForcedStopBtn.Enabled = true;
			}
			else
			{
				this.ForcedStopBtn.Enabled = false;
			}

			this.StartBtnGroup.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			this.PauseBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.StopBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			this.StopMenu.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			this.ResumeBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

		}

		/// <summary>
		/// Stopping layout: Start, Pause, Stop and Resume are all disabled, so only the stop menu
		/// and forced-stop button can still be used, and only if the forced-stop flag is clear.
		/// </summary>
		public void StopingBtnStatus()
		{
			this.StartBtnGroup.Enabled = false;
			this.PauseBtn.Enabled = false;
			this.StopBtn.Enabled = false;
			this.ResumeBtn.Enabled = false;
			bool isCurTaskForcedStop = GetCurrentTaskForcedStopFlag();
			if (!isCurTaskForcedStop)
			{
				this.StopMenu.Enabled = true;
				this.ForcedStopBtn.Enabled = true;
			}
			else
			{
				this.StopMenu.Enabled = false;
				this.ForcedStopBtn.Enabled = false;
			}

			this.StartBtnGroup.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.PauseBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			this.StopMenu.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			this.StopBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			this.ResumeBtn.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
		}

		/// <summary>
		/// 开始完整任务
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!this.IsSetDomain())
			{
				XtraMessageBox.Show("您的域名为空，请先设置域名！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Starts a regular (timed) task with the argument 0. This only happens once a domain
			// is stored for the current task's account.
			TaskAllocator.GetInstance().start(TaskType.REGULAR_TASK, 0);
		}

		/// <summary>
		/// 暂停
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Pause and resume act on TaskAllocator alone. The buttons change later through
			// BtnStatusChange as the status changes.
			TaskAllocator.GetInstance().pause();
		}

		/// <summary>
		/// 继续
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ResumeBtn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			TaskAllocator.GetInstance().resume();
		}

		/// <summary>
		/// 全局设置
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGloableOption_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Shown modally; the using block disposes the dialog once it closes.
			using (XtraFrmGloableOption frmGloableOption = new XtraFrmGloableOption())
			{
				frmGloableOption.ShowDialog();
			}
		}

		/// <summary>
		/// 实时任务
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void barButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!this.IsSetDomain())
			{
				XtraMessageBox.Show("您的域名为空，请先设置域名！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// The same domain check as for the regular task, then a real-time task is started.
			TaskAllocator.GetInstance().start(TaskType.REALTIME_TASK, 0);

		}

		//检查域名是否设置（true:设置;false：没设置）
		private bool IsSetDomain()
		{
			// The domain is read from the login info of the current task's account. Only the exact
			// empty string counts as unset.
			string domain = DBManager.GetInstance().QueryDomainInLoginInfo(TaskAllocator.GetInstance().GetCurrentTask().AccountName);
			if (domain == "")
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 窗体关闭处理
		/// 1、关闭处理调价任务
		/// 2、关闭网络任务的线程池
		/// 3、关闭同步的线程池
		/// 4、隐藏系统托肓图标
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void XtraMainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Column options are saved first, before any worker is stopped. Then login is aborted,
			// each manager's pool is stopped and the shared SmartThreadPool is shut down.
			XtraAdjustColumnManager.Manager.SaveAllOptToFile();
			DealLogin.GetInstance().Abort();

			QueryDeal.GetInstance().StopThreadPool();
			ModifyDataMgr.GetInstance().StopPool();
			TaskDataOptMgr.GetInstance().StopThreadPool();
			QueryRank.QueryRank.GetInstance().StopThreadPool();
			CSynWordTask.GetInstance().StopThreadPool();
			SynAccInfoMgr.GetInstance().StopThreadPool();
			SmartThreadPoolMgr.GetTreadPool().Shutdown();

			HeartBeatTask.GetInstance().StopHeartBeatTask();
			UIManager.Manager.StopUpdateTreeNodes();
			// The tray icon is hidden before Environment.Exit(0) ends the process. Otherwise
			// Windows can leave a stale icon in the tray.
			this.notify.Visible = false;
			Environment.Exit(0);
		}
		private void btnExtandBackstage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CommonMethod.OpenExtandBackstage();
		}

		//双击托肓图标
		private void NotifyIconDbClickEventHandle(object sender, EventArgs e)
		{
			ShowMainForm();
		}
		private void ShowMainForm()
		{
			// The window is restored to the state remembered in _isMaxSize. If it was not
			// minimized, only ShowInTaskbar changes.
			if (this.IsWindowMinimized)
			{
				if (!_isMaxSize)
				{
					this.WindowState = FormWindowState.Normal;
				}
				else
				{
					this.WindowState = FormWindowState.Maximized;
				}
			}
			this.ShowInTaskbar = true;
		}

		private void XtraMainForm_SizeChanged(object sender, EventArgs e)
		{
			// A minimized state matches neither branch, so _isMaxSize keeps the state the window
			// had before it was minimized, which ShowMainForm later restores.
			if (this.WindowState == FormWindowState.Maximized)
			{
				_isMaxSize = true;
			}
			else if (this.WindowState == FormWindowState.Normal)
			{
				_isMaxSize = false;
			}
		}

		public void AccountExpireTip(string strResult)
		{
			// Runs the AccExpTip delegate on the form's UI thread with the message, so this can be
			// called from a worker thread.
			this.Invoke(AccExpTip, strResult);
		}

		public void AccountExpireTipR(string strResult)
		{
			string tips = strResult;
			// Shows the text as a tray balloon with a 5000 ms timeout.
			notify.ShowBalloonTip(5000, "账号过期提醒", tips, ToolTipIcon.Info);
		}

		private void btnShowSynInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The sync manager form comes from GetInstance, so the same instance is shown modally
			// again on each click.
			var frm = XtraFrmSynManage.GetInstance();
			frm.ShowDialog();
		}

	}
}
