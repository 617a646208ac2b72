using System.Collections.Generic;

namespace Telsavia.TaskOperator
{
    /// <summary>
    /// 合并任务：移动关键词的对话框，显示当前任务，列出账户的其他任务；选一个任务，其关键词合并到当前任务中。
    /// 关闭后由 GetSelectedTaskName 取所选任务。
    /// </summary>
    public class XtraFrmMergeTaskWordsInfo : XtraFrmMoveWordsToOtherTask
    {
        public XtraFrmMergeTaskWordsInfo(string currentTask, List<string> otherTasksName)
            : base(0, otherTasksName)
        {
            this.Text = "合并任务";
            this.Controls["labelControl1"].Text = "当前任务:";
            this.Controls["labelControl2"].Text = "合并的任务:";
            this.Controls["lWordsCount"].Text = currentTask;
        }
    }
}
