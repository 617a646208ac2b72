/*
 * Names the two grid kinds: WordsInfo is 0 and StatisticalInfo takes the next value, 1.
 */
using System.Windows.Forms;
using CommonUtility;
using Telsavia.Tools;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;


namespace Telsavia.AdjustColumnManage
{
	public enum GridType
    {
        WordsInfo = 0,              //关键词
        StatisticalInfo             //消费统计
    }
}
