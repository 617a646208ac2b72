using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Win32;
using DataType;

namespace CommonUtility
{
    /// <summary>
    /// 公用方法：宽松的数值转换、价格比较、排名文本、状态文本与图标、配置文件
    /// </summary>
    public static class CommMethod
    {
        /// <summary>
        /// 价格精度为 0.01 元，相差不到半分的两个价格视为相同
        /// </summary>
        private const float PRICE_DEVIATION = 0.005f;
        private static object m_ConfigLock = new object();

        #region 数值转换（失败时为 0）
        public static float StringToFloat(this string str)
        {
            float fValue;
            return float.TryParse((str ?? "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out fValue) ? fValue : 0.0f;
        }

        public static double StringToDouble(string str)
        {
            double dValue;
            return double.TryParse((str ?? "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue) ? dValue : 0.0;
        }

        public static int StringToInt(string str)
        {
            int nValue;
            return int.TryParse((str ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue) ? nValue : 0;
        }

        public static short StringToInt16(string str)
        {
            short nValue;
            return short.TryParse((str ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue) ? nValue : (short)0;
        }

        public static long StringToLong(string str)
        {
            long nValue;
            return long.TryParse((str ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue) ? nValue : 0L;
        }
        #endregion

        #region 价格比较
        /// <summary>
        /// 两个价格是否在允许的误差之内
        /// </summary>
        public static bool IsPermitDeviation(float a, float b)
        {
            return Math.Abs(a - b) < PRICE_DEVIATION;
        }

        /// <summary>
        /// 空文本不是价格，与任何价格都不相同
        /// </summary>
        public static bool IsPermitDeviation(string a, string b)
        {
            if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b))
            {
                return false;
            }
            return IsPermitDeviation(StringToFloat(a), StringToFloat(b));
        }

        /// <summary>
        /// -1：a 小于 b；0：相同（误差之内）；1：a 大于 b
        /// </summary>
        public static int CompareValue(float a, float b)
        {
            if (IsPermitDeviation(a, b))
            {
                return 0;
            }
            return a < b ? -1 : 1;
        }

        /// <summary>
        /// 价格记录的排序：空记录在前，其余按价格从低到高
        /// </summary>
        public static int Compare(string a, string b)
        {
            bool bEmptyA = string.IsNullOrEmpty(a);
            bool bEmptyB = string.IsNullOrEmpty(b);
            if (bEmptyA || bEmptyB)
            {
                return bEmptyA == bEmptyB ? 0 : (bEmptyA ? -1 : 1);
            }
            return StringToFloat(a).CompareTo(StringToFloat(b));
        }
        #endregion

        #region 文本
        public static string ArrayToStringSplit(string strSplit, List<string> list)
        {
            return string.Join(strSplit, list);
        }

        /// <summary>
        /// SQL 文本常量中的值：单引号写两次
        /// </summary>
        public static string SQLColumnString(string str)
        {
            return (str ?? "").Replace("'", "''");
        }

        public static string GenerateOnlyStringID()
        {
            return Guid.NewGuid().ToString("N");
        }

        public static string urlEcode(string str)
        {
            return Uri.EscapeDataString(str ?? "");
        }

        /// <summary>
        /// 计算机排名文本：顶部第N、左侧第N、右侧第N、没有排名
        /// </summary>
        public static string GeneratePosString(Posi posi)
        {
            if (null == posi || posi.v <= 0)
            {
                return "没有排名";
            }
            switch (posi.vType)
            {
                case Layout.TOP:
                    return "顶部第" + posi.v;
                case Layout.LEFT:
                    return "左侧第" + posi.v;
                case Layout.RIGHT:
                    return "右侧第" + posi.v;
                default:
                    return "没有排名";
            }
        }

        /// <summary>
        /// 移动排名文本：上方第N（顶部、左侧）、下方第N（右侧）、没有排名
        /// </summary>
        public static string MobileGeneratePosString(Posi posi)
        {
            if (null == posi || posi.v <= 0)
            {
                return "没有排名";
            }
            switch (posi.vType)
            {
                case Layout.TOP:
                case Layout.LEFT:
                    return "上方第" + posi.v;
                case Layout.RIGHT:
                    return "下方第" + posi.v;
                default:
                    return "没有排名";
            }
        }

        /// <summary>
        /// 账户状态码的文本
        /// </summary>
        public static string getAccStateInfo(string strCode)
        {
            switch (StringToInt(strCode))
            {
                case 1:
                    return "开户金未到";
                case 2:
                    return "正常生效";
                case 3:
                    return "余额为零";
                case 4:
                    return "未通过审核";
                case 6:
                    return "审核中";
                case 7:
                    return "被禁用";
                case 11:
                    return "预算不足";
                default:
                    return "未知状态";
            }
        }

        /// <summary>
        /// 关键词状态码的文本
        /// </summary>
        public static string getWordStateInfo(string strWordStat)
        {
            switch (StringToInt(strWordStat))
            {
                case 0:
                case 13:
                case 14:
                    return "有效";
                case 1:
                    return "暂停推广";
                case 2:
                    return "不宜推广";
                case 3:
                    return "审核中";
                case 4:
                    return "审核不通过";
                case 5:
                    return "搜索无效";
                case 6:
                    return "搜索量过低";
                default:
                    return "未知状态";
            }
        }
        #endregion

        #region 状态图标
        /// <summary>
        /// nType：0 账户，1 计划，2 单元
        /// </summary>
        public static Image JudgToSetImageByState(string strState, int nType)
        {
            if (0 == nType)
            {
                if ("正常生效" == strState)
                {
                    return Properties.Resources.StateNormal;
                }
                if ("离线" == strState || "状态加载失败" == strState)
                {
                    return Properties.Resources.StateOffline;
                }
                return Properties.Resources.StateAbnormal;
            }
            return "有效" == strState ? Properties.Resources.StateNormal : Properties.Resources.StateAbnormal;
        }

        public static Image getSelectAllImage()
        {
            return Properties.Resources.SelectAll;
        }
        #endregion

        #region 文件与配置
        /// <summary>
        /// 任务记录的目录（data\账户\TaskRecord\任务），不存在时创建；失败返回 null
        /// </summary>
        public static string GetTaskPath(string strAccName, string strTaskName)
        {
            try
            {
                string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", strAccName, "TaskRecord", strTaskName);
                Directory.CreateDirectory(strPath);
                return strPath;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 配置文件 data\ConfigureFile\SysConfig.ini（[节] 键=值）
        /// </summary>
        private static string ConfigFilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "ConfigureFile", "SysConfig.ini"); }
        }

        /// <summary>
        /// 读取配置项；文件或配置项不存在时返回 strDefault
        /// </summary>
        public static string ReadValue(string strSection, string strKey, string strDefault)
        {
            lock (m_ConfigLock)
            {
                List<string> lines = ReadConfigLines();
                int nIndex = FindKey(lines, strSection, strKey);
                if (nIndex < 0)
                {
                    return strDefault;
                }
                return lines[nIndex].Substring(lines[nIndex].IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// 写入配置项（节或配置项不存在时添加）
        /// </summary>
        public static void WriteValue(string strSection, string strKey, string strValue)
        {
            lock (m_ConfigLock)
            {
                List<string> lines = ReadConfigLines();
                string strLine = strKey + "=" + strValue;
                int nIndex = FindKey(lines, strSection, strKey);
                if (nIndex >= 0)
                {
                    lines[nIndex] = strLine;
                }
                else
                {
                    int nSection = lines.FindIndex(l => l.Trim() == "[" + strSection + "]");
                    if (nSection < 0)
                    {
                        lines.Add("[" + strSection + "]");
                        lines.Add(strLine);
                    }
                    else
                    {
                        lines.Insert(nSection + 1, strLine);
                    }
                }
                Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath));
                File.WriteAllLines(ConfigFilePath, lines, Encoding.UTF8);
            }
        }

        private static List<string> ReadConfigLines()
        {
            if (!File.Exists(ConfigFilePath))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(ConfigFilePath, Encoding.UTF8));
        }

        /// <summary>
        /// 配置项所在的行，不存在时为 -1
        /// </summary>
        private static int FindKey(List<string> lines, string strSection, string strKey)
        {
            bool bInSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string strLine = lines[i].Trim();
                if (strLine.StartsWith("["))
                {
                    bInSection = (strLine == "[" + strSection + "]");
                }
                else if (bInSection && strLine.IndexOf('=') > 0 && strLine.Substring(0, strLine.IndexOf('=')).Trim() == strKey)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 产品是否已安装（注册表的卸载信息中有此名称）
        /// </summary>
        public static bool checkInstall(string strProductName)
        {
            try
            {
                using (RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
                {
                    if (null == uninstall)
                    {
                        return false;
                    }
                    foreach (string strName in uninstall.GetSubKeyNames())
                    {
                        using (RegistryKey product = uninstall.OpenSubKey(strName))
                        {
                            string strDisplayName = product == null ? null : product.GetValue("DisplayName") as string;
                            if (!string.IsNullOrEmpty(strDisplayName) && strDisplayName.Contains(strProductName))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 报告下载失败的编号：nType 为编号的种类（0 计划，1 单元，2 监控文件夹），nRet 为下载的返回码；
        /// 返回码 0（没有数据）报告为 4（空），其他报告为失败
        /// </summary>
        public static void JudgeFailCallBack(HttpUtil.SingleAccount acc, CallBackManager.ISynInfoCallBack infoCallBack, long[] ids, int nType, int nRet)
        {
            if (null == infoCallBack)
            {
                return;
            }
            int nResult = (0 == nRet) ? 4 : nRet;
            switch (nType)
            {
                case (int)CConst.TYPE_CONST.SINGLE_UNIT:
                    infoCallBack.UnitInfoCallBack(ids, nResult);
                    break;
                case (int)CConst.TYPE_CONST.ALL_UNIT_BYIDS:
                    infoCallBack.MonitorInfoCallBack(ids, nResult);
                    break;
                default:
                    infoCallBack.PlanInfoCallBack(ids, nResult);
                    break;
            }
        }
    }
}
