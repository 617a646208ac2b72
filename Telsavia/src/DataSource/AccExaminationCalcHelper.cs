using System;
using CommonUtility;
using DataType;

namespace Telsavia.DataSource
{
    /// <summary>
    /// Flags a decline by comparing one-week against two-month counts. The counts arrive as strings
    /// and are parsed with CommMethod.StringToDouble.
    /// </summary>
    class AccExaminationCalcHelper
    {
        /// <summary>
        /// 单元体检
        /// </summary>
        /// <param name="infoOneWeek"></param>
        /// <param name="infoTwoMonth"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static ResultItemType ExaminationUnit(UNIT_INFO_T infoOneWeek, UNIT_INFO_T infoTwoMonth, ref string status)
        {
            // Shows are checked first, and clicks only when shows are Normal, so status gets at
            // most one message. On an exception, the result reached so far is returned.
            ResultItemType extRet = ResultItemType.Normal;

            try
            {
                ExaminationShowsParam showsParam = new ExaminationShowsParam()
                {
                    ShowsOneWeek = infoOneWeek.shows,
                    ShowsTwoMonth = infoTwoMonth.shows,
                };

                extRet = ExaminationShows(showsParam, ref status);
                if (ResultItemType.Normal == extRet)
                {
                    ExaminationClicksParam clicksParam = new ExaminationClicksParam()
                    {
                        ClicksOneWeek = infoOneWeek.clks,
                        ClicksTwoMonth = infoTwoMonth.clks,
                        ShowsTwoMonth = infoTwoMonth.shows,
                    };

                    extRet = ExaminationClicks(clicksParam, ref status);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            
            return extRet;
        }

        /// <summary>
        /// 关键词体检
        /// </summary>
        /// <param name="infoOneWeek"></param>
        /// <param name="infoTwoMonth"></param>
        /// <param name="status"></param>
        /// <param name="qualityLow">质量度过低</param>
        /// <returns></returns>
        public static ResultItemType ExaminationWord(WORD_INFO_T infoOneWeek, WORD_INFO_T infoTwoMonth, ref string status, ref bool qualityLow)
        {
            ResultItemType extRet = ResultItemType.Normal;

            try
            {
                ExaminationShowsParam showsParam = new ExaminationShowsParam()
                {
                    ShowsOneWeek = infoOneWeek.shows,
                    ShowsTwoMonth = infoTwoMonth.shows,
                };

                extRet = ExaminationShows(showsParam, ref status);
                if (ResultItemType.Normal == extRet)
                {
                    ExaminationClicksParam clicksParam = new ExaminationClicksParam()
                    {
                        ClicksOneWeek = infoOneWeek.clks,
                        ClicksTwoMonth = infoTwoMonth.clks,
                        ShowsTwoMonth = infoTwoMonth.shows,
                    };

                    extRet = ExaminationClicks(clicksParam, ref status);
                }

                // Set whatever the show and click result is. It is left unchanged if an exception
                // is thrown earlier.
                qualityLow = ExaminationQuality(infoOneWeek);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            return extRet;
        }

        private static ResultItemType ExaminationShows(ExaminationShowsParam param, ref String status)
        {
            ResultItemType extRet = ResultItemType.Normal;
            try
            {
                double showsOneWeek = CommMethod.StringToDouble(param.ShowsOneWeek);
                double showsTwoMonth = CommMethod.StringToDouble(param.ShowsTwoMonth);

                // One eighth of the two-month total is the weekly baseline. For example, 800
                // two-month shows need at least 100 in the week, so 99 is Urgent. Totals below 8
                // skip the check.
                if (showsTwoMonth >= 8
                    && showsOneWeek < (showsTwoMonth / 8))
                {
                    extRet = ResultItemType.Urgent;
                    // status is written only when a flag is raised; otherwise the caller's value
                    // stays.
                    status = "展现量降低";
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            return extRet;
        }

        private static ResultItemType ExaminationClicks(ExaminationClicksParam param, ref string status)
        {
            ResultItemType extRet = ResultItemType.Normal;
            try
            {
                double clicksOneWeek = CommMethod.StringToDouble(param.ClicksOneWeek);
                double clicksTwoMonth = CommMethod.StringToDouble(param.ClicksTwoMonth);
                double showsTwoMonth = CommMethod.StringToDouble(param.ShowsTwoMonth);
                double ratio = 0;

                // ratio stays 0 when there are no two-month clicks. With more than 50 shows, a
                // zero-click item therefore counts as a low rate. For example, 100 shows and 1
                // click give 0.01, which is Urgent.
                if (clicksTwoMonth > 0)
                {
                    ratio = clicksTwoMonth / showsTwoMonth; 
                }

                if ((showsTwoMonth > 50 && ratio < 0.02)
                    || (clicksTwoMonth > 30 && 0 == clicksTwoMonth))
                {
                    extRet = ResultItemType.Urgent;
                    status = "点击量过低";
                    // Returning early keeps the weaker KeyPoint check from overwriting the Urgent
                    // status.
                    return extRet;
                }

                // Under 8 two-month clicks, a single weekly click passes. From 8 up, weekly clicks
                // must reach one eighth; for example, 40 needs at least 5.
                if ((clicksTwoMonth < 8 && 0 == clicksOneWeek)
                    || (clicksTwoMonth >= 8 && clicksOneWeek < (clicksTwoMonth/8)))
                {
                    extRet = ResultItemType.KeyPoint;
                    status = "点击量降低";
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            return extRet;
        }

        /// <summary>
        /// mqscore is compared as a string, so only exactly "0" or "1" counts as low quality.
        /// </summary>
        private static bool ExaminationQuality(WORD_INFO_T wordInfo)
        {
            bool extRet = false;

            if ("0" == wordInfo.mqscore || "1" == wordInfo.mqscore)
            {
                extRet = true;
            }

            return extRet;
        }
    }

    class ExaminationShowsParam
    {
        public string ShowsOneWeek { get; set; }
        public string ShowsTwoMonth { get; set; }
    }

    class ExaminationClicksParam
    {
        public string ClicksOneWeek { get; set; }
        public string ClicksTwoMonth { get; set; }
        public string ShowsTwoMonth { get; set; }
    }
}
