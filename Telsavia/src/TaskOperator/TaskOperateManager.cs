/*
 * Handles task-level operations started from the UI: renaming a task, deleting it, merging another
 * task's keywords into the current one, and reloading keyword lists from the database. Renaming
 * shows a dialog and, when the name changes, walks through a series of managers, the statistics
 * grid, forbidden-word files, task logs, timed tasks and callback records so they all use the new
 * name. Merging copies the chosen task's keywords into fresh entities, unions them into the
 * current list using TaskWordsInfoEquality, and refreshes the grid. Reloading replaces cached
 * lists with rows read by each task configuration's Id. EditTaskName, DeleteTask and
 * MergeTaskWordsInfo rethrow what they catch, while ReLoadUserTasksWordsInfo only writes errors to
 * the console.
 */
using DbMgr;
using Telsavia.DataSource;
using Telsavia.DXForm;
using Telsavia.UIManage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Telsavia.TaskOperator
{
    /// <summary>
    /// 任务管理类，主要包括：删除任务、编辑任务（重命名）、任务合并
    /// </summary>
    class TaskOperateManager
    {
        /// <summary>
        /// Created when the class loads. The Manager getter recreates it only if the field is null.
        /// </summary>
        private static TaskOperateManager _manager = new TaskOperateManager();

        //唯一实例化引用
        public static TaskOperateManager Manager
        {
            get
            {
                if (_manager == null)
                    _manager = new TaskOperateManager();
                return _manager;
            }
        }

        /// <summary>
        /// 编辑（重命名）任务名称，并更新相关数据
        /// </summary>
        /// <param name="taskName"></param>
        /// <param name="userTaskNames"></param>
        /// <returns></returns>
        public string EditTaskName(string userName, string taskName, List<string> userTaskNames)
        {
            try
            {
                #region //编辑任务名（重命名）
                using (XtraFrmNewTask frmEditTask = new XtraFrmNewTask(taskName, userTaskNames, false))
                {
                    if (DialogResult.OK == frmEditTask.ShowDialog())
                    {
                        string newTaskName = frmEditTask.GetTaskName();
                        // Pressing OK with an unchanged name returns null, the same as Cancel, so
                        // callers can treat null as nothing to rename.
                        if (taskName == newTaskName)
                            return null;

                        //更新任务名称相关数据
                        UpdateInfoWhenTaskNameChanged(userName, taskName, newTaskName);

                        return newTaskName;
                    }
                    return null;
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Renames the task in each store in turn, keyed by user and old name. If one step throws,
        /// the earlier stores stay renamed and the later ones are skipped, because the exception is
        /// rethrown without undoing anything.
        /// </summary>
        private void UpdateInfoWhenTaskNameChanged(string userName, string oldTaskName, string newTaskName)
        {
            try
            {
                #region //更新数据集中的任务名称
                //更新关键词集合
                WordsEntryMgr.GetInstance().UpdateTaskNameInWordsEntrySource(userName, oldTaskName, newTaskName);

                //更新智能查询数据（若有）
                AdjustTaskMgr.GetInstance().UpdateTaskName(userName, oldTaskName, newTaskName);

                //更新当前任务数据（若为当前任务）
                var currentTask = Telsavia.TaskAllocator.GetInstance().GetCurrentTask();
                // The running task object is renamed only when it belongs to this user and carries
                // the old name.
                if (currentTask != null && currentTask.AccountName == userName && currentTask.TaskName == oldTaskName)
                    currentTask.TaskName = newTaskName;

                //更新任务配置集合
                TaskOptMgr.GetInstance().UpdateTaskName(userName, oldTaskName, newTaskName);

                //更新任务状态集合
                TaskStatusMgr.GetInstance().UpdateTaskName(userName, oldTaskName, newTaskName);

                //更新任务时间集合
                TaskInfoMgr.GetInstance().UpdateTaskName(userName, oldTaskName, newTaskName);

                //更新参数设置集合
                ParamSetting.ParamSettingManager.Manager.UpdateSpecifyUserTaskName(userName, oldTaskName, newTaskName);

                //更新调整列集合
                AdjustColumnManage.XtraAdjustColumnManager.Manager.UpdateSpecifyTaskName(userName, oldTaskName, newTaskName);
                #endregion

                #region //更新界面相关的任务名称
                //刷新统计界面
                UIManager.Manager.RefreshStatisticalInfoFormSpecifyRowCellData(userName, oldTaskName, "TaskName", newTaskName);
                #endregion

                #region //更新禁止词数据集合

                //更新禁止词集合
                TaskForbidWordsMgr.GetInstance().UpdateTaskName(userName, oldTaskName, newTaskName);

                //修改临时文件
                Telsavia.MoveChooseWord.UpdateSpecifyTaskForbidwordsFileName(userName, oldTaskName, newTaskName);
                #endregion

                #region //更新任务日志集合

                //更新任务日志集合
                TaskRecordingMgr.GetInstance().UpdateTaskName(userName, oldTaskName, newTaskName);

                #endregion

                #region //更新定时任务集合

                //更新定时任务集合
                TimeOptMgr.GetInstance().EditTaskNameOpt(userName, oldTaskName, newTaskName);

                #endregion

                //修改撤稿成功任务中的任务名称
                CallBackManager.CallBackManage.GetInstance().UpdateTaskNameInRecordCallBack(userName, oldTaskName, newTaskName);	
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="taskName"></param>
        public void DeleteTask(string userName, string taskName)
        {
            try
            {
                // Deletion is handed entirely to TaskAllocator.
                TaskAllocator.GetInstance().DeleteTask(userName, taskName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 任务合并，移动其他任务的关键词到当前任务中
        /// </summary>
        /// <param name="userName">帐户名</param>
        /// <param name="currentTaskName">当前任务名</param>
        /// <param name="taskNames">帐户下全部任务名</param>
        public void MergeTaskWordsInfo(string userName, string currentTaskName, List<string> taskNames)
        {
            try
            {
                #region //选择目标任务
                using (XtraFrmMergeTaskWordsInfo frmChooseMergeTask = new XtraFrmMergeTaskWordsInfo(currentTaskName, taskNames))
                {
                    if (DialogResult.OK == frmChooseMergeTask.ShowDialog())
                    {
                        // A wait form is shown while words move. Both the early return and the
                        // normal end close it if it is visible.
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(null, typeof(DevExpress.XtraWaitForm.DemoWaitForm), true, true, false);

                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("请稍候");
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("正在移动关键词...");

                        #region //获取目标任务的关键词集合
                        string selectedTaskName = frmChooseMergeTask.GetSelectedTaskName();
                        WordsEntrySouce wordsSource = WordsEntryMgr.GetInstance().GetWordsEntrySouce(userName, selectedTaskName);
                        // An unknown source task, or one with no keywords, ends the merge with no
                        // change to the current task or the grid.
                        if (wordsSource == null || wordsSource.mList.Count == 0)
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            {
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                            }
                            return;
                        }
                        #endregion

                        #region //往当前任务移动关键词
                        WordsEntrySouce wordsSource1 = WordsEntryMgr.GetInstance().GetWordsEntrySouce(userName, currentTaskName);
                        if (wordsSource1 == null)
                        {
                            wordsSource1 = new WordsEntrySouce();
                        }

                        // The row count before merging decides how to refresh. If the union added
                        // rows, the task grid is rebuilt from the new list; otherwise only the
                        // existing view is redrawn.
                        int orowscount = wordsSource1.mList.Count;

                        // mList is passed by ref, so the merged list replaces the list held by
                        // this WordsEntrySouce object itself, not just a local copy.
                        MergeWordsInfo(userName, ref wordsSource1.mList, wordsSource.mList);

                        if (wordsSource1.mList.Count > orowscount)
                        {
                            UIManager.Manager.RefreshTaskInfoForm(userName, wordsSource1.mList, true);
                        }
                        else
                        {
                            var _view = UIManager.Manager.GetTaskInfoGridView();
                            if (_view != null)
                            {
                                _view.RefreshData();
                            }
                        }

                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        {
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }

                        #endregion
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Union keeps the entries of sourceList first, then adds copies not judged equal by
        /// TaskWordsInfoEquality, dropping duplicates on both sides, and assigns the new list back
        /// through ref. For example, a source of {A, B} and an add list of {B, C} give {A, B, C},
        /// with B being the original entry.
        /// </summary>
        public void MergeWordsInfo(string userName, ref List<DataType.REPORT_ENTITY_T> sourceList, List<DataType.REPORT_ENTITY_T> addList)
        {
            //复制需要移动的关键词
            List<DataType.REPORT_ENTITY_T> addWordsInfo = CopyMoveWordsInfo(addList);
            //合并词
            sourceList = sourceList.Union(addWordsInfo, new TaskWordsInfoEquality()).ToList<DataType.REPORT_ENTITY_T>();
        }

        /// <summary>
        /// Builds new entities that copy only the listed word, plan, unit, price, quality, URL and
        /// statistics fields. Any field not listed keeps whatever a new REPORT_ENTITY_T starts
        /// with, so moved words carry no run results from their old task.
        /// </summary>
        private List<DataType.REPORT_ENTITY_T> CopyMoveWordsInfo(List<DataType.REPORT_ENTITY_T> addList)
        {
            List<DataType.REPORT_ENTITY_T> wordsInfo = new List<DataType.REPORT_ENTITY_T>();

            addList.ForEach(w =>
            {
                DataType.REPORT_ENTITY_T entity = new DataType.REPORT_ENTITY_T();
                entity.WordID = w.WordID;
                entity.WordName = w.WordName;
                entity.PriceFactor = w.PriceFactor;
                entity.FormalPrice = w.FormalPrice;
                entity.MFormalPrice = w.MFormalPrice;
                entity.UnitID = w.UnitID;
                entity.UnitName = w.UnitName;
                entity.PlanID = w.PlanID;
                entity.PlanName = w.PlanName;
                entity.TickCount = w.TickCount;
                entity.Quality = w.Quality;
                entity.ImgQuality = w.ImgQuality;
                entity.MQuality = w.MQuality;
                entity.ImgMQuality = w.ImgMQuality;
                entity.BestHistory = w.BestHistory;
                entity.MatchPattern = w.MatchPattern;
                entity.Url = w.Url;
                entity.GroupRank = w.GroupRank;
                entity.PaySum = w.PaySum;
                entity.AvgPrice = w.AvgPrice;
                entity.LineTip = w.LineTip;
                entity.WCtrl = w.WCtrl;
                wordsInfo.Add(entity);
            });

            return wordsInfo;
        }

        /// <summary>
        /// 重载指定任务的关键词信息
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="taskName"></param>
        public void ReLoadSpecifyTaskWordsInfo(string userName, string taskName)
        {
            // Words are loaded by the configuration's Id, so a task with no configuration is
            // neither reloaded nor refreshed.
            var taskConfig = TaskOptMgr.GetInstance().GetTaskConfig(userName, taskName);
            if (taskConfig != null)
            {
                var wordsInfo = DBManager.GetInstance().GetSpecifyTaskWordInfos(userName, taskConfig.Id);
                //更新关键词的信息集合
                WordsEntrySouce wordsSource = WordsEntryMgr.GetInstance().GetWordsEntrySouce(userName, taskName);
                // If no cached source exists, the loaded list is still shown in the grid but is
                // not kept in WordsEntryMgr.
                if (wordsSource != null)
                    wordsSource.mList = wordsInfo;

                //刷新界面
                UIManager.Manager.RefreshTaskInfoForm(userName, wordsInfo, true);
            }
        }

        /// <summary>
        /// 重载指定帐户下的全部任务的关键词信息
        /// </summary>
        /// <param name="userName">帐户名</param> 
        public void ReLoadUserTasksWordsInfo(string userName)
        {
            try
            {
                //获取任务名集合
                var userTasksName = DBManager.GetInstance().GetAllTaskName(userName);
                //重新加载该帐户下全部关键词的信息
                userTasksName.ForEach(t =>
                {
                    //获取任务配置集合
                    var taskConfig = DataSource.TaskOptMgr.GetInstance().GetTaskConfig(userName, t);
                    // Tasks with no configuration are skipped and keep their cached list.
                    if (taskConfig != null)
                    {
                        var wordsInfo = DBManager.GetInstance().GetSpecifyTaskWordInfos(userName, taskConfig.Id);
                        //更新关键词的信息集合
                        WordsEntrySouce wordsSource = WordsEntryMgr.GetInstance().GetWordsEntrySouce(userName, t);
                        wordsSource.mList = wordsInfo;
                    }
                });
                //所有任务数据加载后，刷新当前任务词
                var task = Telsavia.TaskAllocator.GetInstance().GetCurrentTask();
                // After all lists are replaced, the grid and the statistics refresh only when the
                // current task belongs to this account.
                if (task != null)
                {
                    if (task.AccountName == userName)
                    {
                        var wordsInfo = WordsEntryMgr.GetInstance().GetWordsEntrySouce(task.AccountName, task.TaskName).mList;
                        //刷新界面
                        UIManager.Manager.RefreshTaskInfoForm(userName, wordsInfo, true);

                        //刷新当前帐户统计列表
                        UIManager.Manager.RefreshOneStarStatisticalInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the console instead of rethrown. A failure partway through
                // leaves the earlier tasks already reloaded.
                Console.WriteLine(ex);
            }
        }
    }
}
