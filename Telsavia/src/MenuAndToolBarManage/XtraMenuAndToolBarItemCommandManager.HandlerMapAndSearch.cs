/*
 * Maps menu and toolbar item captions to click handlers on this manager, and runs the search
 * behind the toolbar search box. GetEventHandlerByItemText takes an item's caption, and for two
 * captions also its name, and returns a MenuAndToolBarItemClickHandler bound to this instance.
 * Captions it does not know get a handler that does nothing. The two search handlers read the
 * search mode from UIManager.Manager and pass it, with the search text, to VagueOrLocationSearch.
 * That either filters the task info grid with a Like pattern on WordName, or clears column filters
 * and selects the first row whose WordName equals the text.
 */
using System;
using DevExpress.XtraBars;
using Telsavia.UIManage;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using DataType;
using System.Linq;
using Telsavia.NoToneWords;
using Synchronous;
using QueryRank;

namespace Telsavia.MenuAndToolBarManage
{
    public partial class XtraMenuAndToolBarItemCommandManager : IDisposable
    {
        /// <summary>
        /// Returns the click handler for a bar item, chosen by its trimmed caption. The match is
        /// exact and case-sensitive after trimming, so " 刷新 " resolves like "刷新" but any other
        /// change in spelling falls to the default no-op. Every delegate is created on this
        /// instance, so the handler acts on this manager's state whenever the item is clicked.
        /// itemText must not be null, because Trim is called on it before any case is tested.
        /// </summary>
        public XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler GetEventHandlerByItemText(string itemText,string itemName) 
        { 
            // Starts as null. Every case except "初始出价" and "当前出价" assigns it, so those two
            // captions are the only way the method can return null.
            XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler EventHander = null;

            // Captions that differ by one character are separate cases and go to different
            // handlers. For example, "短语_核心包含" with an underscore goes to SeleWmatchCoreContained,
            // and "短语-核心包含" with a hyphen goes to ChageWmatchCoreContained. Renaming a caption in
            // the designer therefore silently changes or drops its handler.
            switch(itemText.Trim())
            {
                // Each case builds a new delegate, so two calls for the same caption return two
                // distinct but equal delegate instances.
                case "导入":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportEventHandler);
                    break;
                case "禁止调词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.EnjoinAdjustWordEventHandler);
                    break;
                case "搜索":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.SearchEventHandler);
                    break; 
                case "关键词报表":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.AdjustWordsInfoGridColumnEventHandler);
                    break;
                case "统计信息":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.AdjustStatisticalInfoGridColumnEventHandler);
                    break;
                case "定时调价":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.TimingAdjustPriceHandler);
                    break;
                case "选择所有词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.SelectAllWordEventHandler);
                    break;
                case "取消所有选择":
                    EventHander = new MenuAndToolBarItemClickHandler(this.CancelAllSelectedEventHandler);
                    break;
                case "反选选中词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.ReverseSelectedWordsEventHandler);
                    break;
                // The star cases from here to "2星黄星词" each bind a separate handler. No shared
                // handler takes the star count as a parameter.
                case "1星词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.OneStarWordsEventHandler);
                    break;
                case "2星词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.TwoStarWordsEventHandler);
                    break;
                case "3星词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.ThreeStarWordsEventHandler);
                    break;
                case "2星绿星词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.TwoGreenStarWordsEventHandler);
                    break;
                case "2星黄星词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.TwoYellowStarWordsEventHandler);
                    break;
                // "质量度为0" to "质量度为10" bind the Selected…LevelWordsEventHandle family. The captions
                // that add "的词" at the end are handled further down and bind the
                // Move…LevelWordsEventHandle family instead.
                case "质量度为0":
                    EventHander = new MenuAndToolBarItemClickHandler(this.SelectedZeroLevelWordsEventHandle);
                    break;
                case "质量度为1":
                    EventHander = new MenuAndToolBarItemClickHandler(this.SelectedOneLevelWordsEventHandle);
                    break;
                case "质量度为2":
                    EventHander = new MenuAndToolBarItemClickHandler(this.SelectedTwoLevelWordsEventHandle);
                    break;
                case "质量度为3":
                    EventHander = new MenuAndToolBarItemClickHandler(this.SelectedThreeLevelWordsEventHandle);
                    break;
                case "质量度为4":
                    EventHander = new MenuAndToolBarItemClickHandler(this.SelectedFourLevelWordsEventHandle);
                    break;
                case "质量度为5":
                    EventHander = new MenuAndToolBarItemClickHandler(this.SelectedFiveLevelWordsEventHandle);
                    break;
                case "质量度为6":
                    EventHander = new MenuAndToolBarItemClickHandler(this.SelectedSixLevelWordsEventHandle);
                    break;
                case "质量度为7":
                    EventHander = new MenuAndToolBarItemClickHandler(this.SelectedSevenLevelWordsEventHandle);
                    break;
                case "质量度为8":
                    EventHander = new MenuAndToolBarItemClickHandler(this.SelectedEightLevelWordsEventHandle);
                    break;
                case "质量度为9":
                    EventHander = new MenuAndToolBarItemClickHandler(this.SelectedNineLevelWordsEventHandle);
                    break;
                case "质量度为10":
                    EventHander = new MenuAndToolBarItemClickHandler(this.SelectedTenLevelWordsEventHandle);
                    break;
                // "为0词" is a separate caption from "质量度为0" and maps to its own handler,
                // EqualZeroWordsEventHandler.
                case "为0词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.EqualZeroWordsEventHandler);
                    break;
                case "精准":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.AccurateEventHandler);
                    break;
                case "广泛":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.AbroadEventHandler);
                    break;
                // The underscore-separated "短语_…" captions bind the SeleWmatch… handlers. The
                // hyphen-separated "短语-…" captions further down bind the ChageWmatch… handlers.
                case "短语_核心包含":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.SeleWmatchCoreContained);
                    break;
                case "短语_同义包含":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.SeleWmatchSysContained);
                    break;
                case "短语_精确包含":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.SeleWmatchExactContained);
                    break;
                // The plain "左侧…" captions bind LeftWordsEventHandler and its numbered variants.
                // The "当前左侧排位…" and "当前左侧…" captions below carry the same position words but bind
                // the MoveQualiFying… and Import… families.
                case "左侧全部":
                    EventHander = new MenuAndToolBarItemClickHandler(this.LeftWordsEventHandler);
                    break;
                case "左侧第一":
                    EventHander = new MenuAndToolBarItemClickHandler(this.LeftWordsEventHandlerOne);
                    break;
                case "左侧第二":
                    EventHander = new MenuAndToolBarItemClickHandler(this.LeftWordsEventHandlerTwo);
                    break;
                case "左侧第三":
                    EventHander = new MenuAndToolBarItemClickHandler(this.LeftWordsEventHandlerThree);
                    break;
                case "左侧第四":
                    EventHander = new MenuAndToolBarItemClickHandler(this.LeftWordsEventHandlerFour);
                    break;
                case "左侧第五":
                    EventHander = new MenuAndToolBarItemClickHandler(this.LeftWordsEventHandlerFive);
                    break;
                case "左侧第六":
                    EventHander = new MenuAndToolBarItemClickHandler(this.LeftWordsEventHandlerSex);
                    break;
                case "左侧第七":
                    EventHander = new MenuAndToolBarItemClickHandler(this.LeftWordsEventHandlerSeven);
                    break;
                case "左侧第八":
                    EventHander = new MenuAndToolBarItemClickHandler(this.LeftWordsEventHandlerEight);
                    break;
                // The plain "顶部…" group has cases for "全部" and "第一" to "第四". The "当前顶部…" group
                // later adds "第五".
                case "顶部全部":
                    EventHander = new MenuAndToolBarItemClickHandler(this.TopWordsEventHandler);
                    break;
                case "顶部第一":
                    EventHander = new MenuAndToolBarItemClickHandler(this.TopWordsEventHandlerOne);
                    break;
                case "顶部第二":
                    EventHander = new MenuAndToolBarItemClickHandler(this.TopWordsEventHandlerTow);
                    break;
                case "顶部第三":
                    EventHander = new MenuAndToolBarItemClickHandler(this.TopWordsEventHandlerThree);
                    break;
                case "顶部第四":
                    EventHander = new MenuAndToolBarItemClickHandler(this.TopWordsEventHandlerFour);
                    break;
                // The right-side group mirrors the left-side group above: "全部" plus "第一" to "第八",
                // each with its own handler.
                case "右侧全部":
                    EventHander = new MenuAndToolBarItemClickHandler(this.RightWordsEventHandler);
                    break;
                case "右侧第一":
                    EventHander = new MenuAndToolBarItemClickHandler(this.RightWordsEventHandlerOne);
                    break;
                case "右侧第二":
                    EventHander = new MenuAndToolBarItemClickHandler(this.RightWordsEventHandlerTow);
                    break;
                case "右侧第三":
                    EventHander = new MenuAndToolBarItemClickHandler(this.RightWordsEventHandlerThree);
                    break;
                case "右侧第四":
                    EventHander = new MenuAndToolBarItemClickHandler(this.RightWordsEventHandlerFour);
                    break;
                case "右侧第五":
                    EventHander = new MenuAndToolBarItemClickHandler(this.RightWordsEventHandlerFive);
                    break;
                case "右侧第六":
                    EventHander = new MenuAndToolBarItemClickHandler(this.RightWordsEventHandlerSex);
                    break;
                case "右侧第七":
                    EventHander = new MenuAndToolBarItemClickHandler(this.RightWordsEventHandlerSeven);
                    break;
                case "右侧第八":
                    EventHander = new MenuAndToolBarItemClickHandler(this.RightWordsEventHandlerEight);
                    break;
                // The cases from here to "无法竞价词" each bind a single dedicated handler, with no
                // dependence on itemName.
                case "没有排名":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.NoRankWordsEventHandler);
                    break;
                case "暂停关键词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.BreakWordsEventHandler);
                    break;
                case "无法竞价词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.CannotBidWordsEventHandler);
                    break;
                // The "按…移除" captions and the two price captions bind Remove… handlers. Which
                // handler is used depends only on the caption text.
                case "按质量度移除":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.RemoveByQualityRateEventHandler);
                    break;
                case "按点击量移除":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.RemoveByClickCountEventHandler);
                    break;
                case "价格较高":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.RemoveByPriceOrderByEventhandler);
                    break;
                case "价格较低":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.RemoveByPriceOrderByDESEventHanler);
                    break;
                case "暂停推广关键词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.RemoveByPauseWordrSatarHandler);
                    break;
                // These captions contain full-width quotation marks, so they only match if the
                // item's caption uses exactly those characters.
                case "更改为“精确”":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ChangeWmatchAccurateBySelectWordName);
                    break;
                case "更改为“广泛”":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ChangeWmatchWidespreadBySelectWordName);
                    break;
                case "启用选中词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.StatrBySelectWordName);
                    break;
                case "暂停选中词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.SuspendBySelectWordName);
                    break;
                // "初始出价" appears on more than one item, so the item's name decides between the
                // by-value and by-scale price handlers.
                case "初始出价":
                    // Compares itemName by value with the literal on the left, so a null itemName
                    // just fails both tests.
                    if("barItemChangeFormailPriceByValue" == itemName)
                        EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ChangeSelectedWordsFormailPriceByValue);
                    else if ("barItemChangeFormailPriceByScale" == itemName)
                        EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ChangeSelectedWordsFormailPriceByScale);
                    // If itemName matches neither name, EventHander stays null and the method
                    // returns null for this caption.
                    break;
                // Same rule as "初始出价": the caption is shared, and the item name picks the by-value
                // or by-scale current-price handler, or leaves null when neither name matches.
                case "当前出价":
                    if ("barItemChangeCurrentPriceByValue" == itemName)
                        EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ChangeSelectedWordsCurrentPriceByValue);
                    else if ("barItemChangeCurrentPriceByScale" == itemName)
                        EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ChangeSelectedWordsCurrentPriceByScale);
                    break;
                // The hyphen-separated captions bind the ChageWmatch… handlers, unlike the
                // underscore captions earlier, which bind SeleWmatch….
                case "短语-核心包含":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ChageWmatchCoreContained);
                    break;
                case "短语-同义包含":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ChageWmatchSysContained);
                    break;
                case "短语-精确包含":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ChageWmatchExactContained);
                    break;
                // Only the selected-words export is bound here. The all-words export shares a case
                // with "所有词" near the end.
                case "保存选中词为Excel":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.SaveSelectedToExcelEventHandler);
                    break;
                case "复制":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.CopyEventHandler);
                    break;
                case "粘贴":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.PasteEventHandler);
                    break;
                // Binds the instance method Refresh, so that method must keep the (object,
                // ItemClickEventArgs) signature to fit this delegate type.
                case "刷新":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.Refresh);
                    break;
                case "重新查看当前排名":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ReLookCurrentRanking);
                    break;
                case "重新调价":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ReAdjustPrice);
                    break;
                case "定位到当前实况":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.LocatedCurrentCondition);
                    break;
                case "设置替换关键词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.SetReplaceWordInfo);
                    break;   
                // The "当前左侧排位…" cases bind MoveCurrentRankByLeftAll for "所有" and
                // MoveQualiFyingLeft… for each position from "第一" to "第八".
                case "当前左侧排位所有":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveCurrentRankByLeftAll);
                    break;
                case "当前左侧排位第一":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingLeftOne);
                    break; 
                case "当前左侧排位第二":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingLeftTow);
                    break; 
                case "当前左侧排位第三":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingLeftThree);
                    break; 
                case "当前左侧排位第四":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingLeftFour);
                    break; 
                case "当前左侧排位第五":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingLeftFive);
                    break; 
                case "当前左侧排位第六":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingLeftSex);
                    break; 
                case "当前左侧排位第七":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingLeftSeven);
                    break; 
                case "当前左侧排位第八":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingLeftEight);
                    break; 
                // The right-side "排位" group mirrors the left one, with MoveCurrentRankRightAll for
                // "所有" and MoveQualiFyingRight… for each position.
                case "当前右侧排位所有":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveCurrentRankRightAll);
                    break;
                case "当前右侧排位第一":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingRightOne);
                    break; 
                case "当前右侧排位第二":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingRightTow);
                    break; 
                case "当前右侧排位第三":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingRightThree);
                    break; 
                case "当前右侧排位第四":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingRightFour);
                    break; 
                case "当前右侧排位第五":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingRightFive);
                    break; 
                case "当前右侧排位第六":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingRightSex);
                    break; 
                case "当前右侧排位第七":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingRightSeven);
                    break; 
                case "当前右侧排位第八":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingRightEight);
                    break; 
                // The top "排位" group has "所有" plus "第一" to "第四", bound to MoveCurrentRankTopAll
                // and MoveQualiFyingTop….
                case "当前顶部排位所有":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveCurrentRankTopAll);
                    break;
                case "当前顶部排位第一":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingTopOne);
                    break; 
                case "当前顶部排位第二":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingTopTow);
                    break; 
                case "当前顶部排位第三":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingTopThree);
                    break; 
                case "当前顶部排位第四":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveQualiFyingTopFour);
                    break; 
                // These three captions bind the MoveSatar… handlers, not the star handlers bound
                // near the start of the switch.
                case "质量度为一星的词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveSatarOne);
                    break;
                case "质量度为二星的词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveSatarTow);
                    break;
                case "质量度为三星的词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveSatarThree);
                    break;
                // "所有关键词" binds ImportAllWordName. The "当前左侧…", "当前右侧…" and "当前顶部…" cases that
                // follow bind the Import… handlers for each position.
                case "所有关键词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportAllWordName);
                    break;
                case "当前左侧全部":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportWordNameByLeftAll);
                    break;
                case "当前左侧第一":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportLeftWrodNameOne);
                    break;
                case "当前左侧第二":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportLeftWordNameTow);
                    break;
                case "当前左侧第三":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportLeftWordNameThree);
                    break;
                case "当前左侧第四":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportLeftWordNameFour);
                    break;
                case "当前左侧第五":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportLeftWordNameFive);
                    break;
                case "当前左侧第六":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportLeftWordNameSex);
                    break;
                case "当前左侧第七":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportLeftWordNameSeven);
                    break;
                case "当前左侧第八":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportLeftWordNameEight);
                    break;
                case "当前右侧全部":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportWordNameByRightAll);
                    break;
                case "当前右侧第一":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportRightWordNameOne);
                    break;
                case "当前右侧第二":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportRightWordNameTow);
                    break;
                case "当前右侧第三":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportRightWordNameThree);
                    break;
                case "当前右侧第四":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportRightWordNameFour);
                    break;
                case "当前右侧第五":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportRightWordNameFive);
                    break;
                case "当前右侧第六":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportRightWordNameSex);
                    break;
                case "当前右侧第七":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportRightWordNameSeven);
                    break;
                case "当前右侧第八":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportRightWordNameEight);
                    break;
                // The "当前顶部…" import group runs from "全部" to "第五", one case more than the top "排位"
                // group above.
                case "当前顶部全部":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportWordNameByTopAll);
                    break;
                case "当前顶部第一":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportTopWordNameOne);
                    break;
                case "当前顶部第二":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportTopWordNameTow);
                    break;
                case "当前顶部第三":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportTopWordNameThree);
                    break;
                case "当前顶部第四":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportTopWordNameFour);
                    break;
                case "当前顶部第五":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ImportTopWordNameFive);
                    break;
                case "移动关键词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.MoveWordsToOtherTask);
                    break;
                // The sort direction is fixed by the caption: "升序" binds OrderByPriceChangeAsc and
                // "降序" binds OrderByPriceChangeDesc.
                case "升序":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.OrderByPriceChangeAsc);
                    break;
                case "降序":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.OrderByPriceChangeDesc);
                    break;
                // The "…的词" quality captions bind the Move…LevelWordsEventHandle family, one
                // handler per level from 0 to 10.
                case "质量度为0的词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.MoveZeroLevelWordsEventHandle);
                    break;
                case "质量度为1的词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.MoveOneLevelWordsEventHandle);
                    break;
                case "质量度为2的词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.MoveTwoLevelWordsEventHandle);
                    break;
                case "质量度为3的词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.MoveThreeLevelWordsEventHandle);
                    break;
                case "质量度为4的词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.MoveFourLevelWordsEventHandle);
                    break;
                case "质量度为5的词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.MoveFiveLevelWordsEventHandle);
                    break;
                case "质量度为6的词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.MoveSixLevelWordsEventHandle);
                    break;
                case "质量度为7的词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.MoveSevenLevelWordsEventHandle);
                    break;
                case "质量度为8的词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.MoveEightLevelWordsEventHandle);
                    break;
                case "质量度为9的词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.MoveNineLevelWordsEventHandle);
                    break;
                case "质量度为10的词":
                    EventHander = new MenuAndToolBarItemClickHandler(this.MoveTenLevelWordsEventHandle);
                    break;
                // Stacked case labels let two captions share one handler. For example, both
                // "移除全部词" and "清空报表" resolve to RemoveAllWordsEventHandler.
                case "移除全部词":
                case "清空报表":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.RemoveAllWordsEventHandler);
                    break;
                // "移除选中词" and "当前选中词" both resolve to RemoveSelectedWordsEventHandler.
                case "移除选中词":
                case "当前选中词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.RemoveSelectedWordsEventHandler);
                    break;
                // "保存全部词为Excel" and "所有词" share SaveAllToExcelEventHandler.
                case "保存全部词为Excel":
                case "所有词":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.SaveAllToExcelEventHandler);
                    break;
                // "修改选中词价格" and "修改价格" share ChangePriceBySelelctWordName.
                case "修改选中词价格":
                case "修改价格":
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.ChangePriceBySelelctWordName);
                    break;
                // Any caption not listed gets DefaultMethod, so callers can subscribe the result
                // without checking for null, apart from the two itemName-dependent captions.
                default:
                    EventHander = new XtraMenuAndToolBarItemCommandManager.MenuAndToolBarItemClickHandler(this.DefaultMethod);
                    break;
            }

            // The result is either a delegate bound to this instance or, only in the two
            // itemName-dependent cases, null.
            return EventHander;
        }


        /// <summary>
        /// An empty handler, used for unrecognised captions so that clicking such an item does
        /// nothing instead of failing to subscribe.
        /// </summary>
        private void DefaultMethod(object sender, DevExpress.XtraBars.ItemClickEventArgs e) { }



        //由搜索组合的所有事件
        private void SearchConditionChanged(object sender, EventArgs e)
        {
            // Both the mode and the text are read from the toolbar through UIManager.Manager at
            // the moment the event fires, so any later change to either one triggers a fresh
            // search.
            string condition = UIManager.Manager.GetToolBarItemSearchCondition();

            // When only the mode changes, the current search text is re-read here so that it can
            // be searched again under the new mode.
            string info = UIManager.Manager.GetToolBarItemSearchInfo();

            // The dispatch is the same as for text changes. Only the source of the search text
            // differs between the two handlers.
            this.VagueOrLocationSearch(condition, info);
        }

        private void SearchInfoChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Only the mode is read from the toolbar. The text comes from the event arguments,
            // because during a Changing event the editor has not yet taken the new value.
            string condition = UIManager.Manager.GetToolBarItemSearchCondition();
            // ToString is called on NewValue directly, so the pending value must not be null here.
            this.VagueOrLocationSearch(condition, e.NewValue.ToString());
        }




        //模糊搜索或者是定位搜素
        private void VagueOrLocationSearch(string condition, string info)
        {
            // The mode string must equal one of the two captions exactly. Any other value,
            // including null, matches neither case and the search does nothing.
            switch (condition)
            {
                case "模糊查找":
                    this.LikeFindRow(info);
                    break;
                case "定位查找":
                    this.SelectTargetRow(info);
                    break;
            }
        }

        //模糊查找关键词 注：如果输入关键词为空字符串的时候，把过滤全部清空
        private void LikeFindRow(string info)
        {
            // An empty string clears the whole ActiveFilter, including filters on columns other
            // than WordName, and nothing further is added.
            if (info == "")
            {
                // GetTaskInfoGridView is looked up on each call, so the search always acts on the
                // view UIManager currently returns.
                DevExpress.XtraGrid.Views.Base.ColumnView gridView = UIManager.Manager.GetTaskInfoGridView();
                gridView.ActiveFilter.Clear();
                return;
            }

            DevExpress.XtraGrid.Views.Base.ColumnView rankingResultGridView = UIManager.Manager.GetTaskInfoGridView();

            // Single quotes are doubled so the text stays inside the string literal of the filter
            // expression. For example, info a'b gives [WordName] Like '%a''b%'. A null info skips
            // the empty-string branch and gives [WordName] Like '%%'. Only quotes are escaped, so
            // a % or _ in the text keeps its wildcard meaning in Like.
            string filter = "[" + "WordName" + "] Like '%" + (info ?? "").Replace("'", "''") + "%'";
            // The filter is attached to the WordName column itself, with an empty display text.
            rankingResultGridView.ActiveFilter.Add(rankingResultGridView.Columns["WordName"], new DevExpress.XtraGrid.Columns.ColumnFilterInfo(filter, ""));
        }

        //定位查找关键词
        private void SelectTargetRow(string info)
        {
            // A locate search works on the unfiltered rows, so any filter left by an earlier fuzzy
            // search is removed first.
            DevExpress.XtraGrid.Views.Grid.GridView gridView = UIManager.Manager.GetTaskInfoGridView();
            if (gridView != null)
            {
                // Clearing the column filters first keeps a row hidden by the previous Like filter
                // from being found but unselectable.
                gridView.ClearColumnsFilter();
                // The DataSource must be a BindingList<REPORT_ENTITY_T>. With any other source the
                // as-cast gives null, and the lookup below cannot run.
                BindingList<REPORT_ENTITY_T> bindingListData = gridView.DataSource as BindingList<REPORT_ENTITY_T>;

                int nFoundRowIndex = -1;
                // The match is exact and case-sensitive with ==, and only the first equal WordName
                // counts. When nothing matches, FirstOrDefault gives null, and IndexOf(null) gives
                // -1 as long as the list holds no null entries.
                nFoundRowIndex = bindingListData.IndexOf(bindingListData.FirstOrDefault(x => x.WordName == info));
                // The old selection is cleared before the result is checked, so a search with no
                // match leaves no row selected.
                gridView.ClearSelection();
                if (-1 != nFoundRowIndex)
                {
                    // The list index is converted to the view's row handle, so the selected row
                    // matches the found word whatever the view's sorting or grouping.
                    int nRowHandle = gridView.GetRowHandle(nFoundRowIndex);
                    // Selecting the row marks it. Setting FocusedRowHandle also moves the focus to
                    // it, which scrolls the grid so the row can be seen.
                    gridView.SelectRow(nRowHandle);
                    gridView.FocusedRowHandle = nRowHandle;

                }
            }
        }


        //禁止调词
        private void EnjoinAdjustWordEventHandler(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog is created for each click and disposed by the using block once it closes.
            using (XtraFrmNoToneWordName frm = new XtraFrmNoToneWordName())
            {
                // ShowDialog is modal, so this handler blocks until the user closes the form, and
                // only then does the form get disposed.
                frm.ShowDialog();
            }
        }

    }
}
