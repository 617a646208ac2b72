/*
 * Looks up area and city names and numeric codes in an XML document. Its root holds Area elements,
 * each with name and Code attributes, and each Area holds City elements with a Code attribute and
 * the city name as inner text. LoadXml, or LoadXmlFromResource when that throws, must run first to
 * fill _XmlRoot; until then every lookup returns an empty list, 0 or an empty string. Each lookup
 * rescans the Area nodes in document order, and four of them fall back to a fixed name and a
 * substitute code when nothing matches. One instance is shared through GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Telsavia.AreaStore
{
    public class AreaStoreMgr
    {
        /// <summary>
        /// Lock object guarding the creation step in GetInstance.
        /// </summary>
        private static object m_lock = new object();
        /// <summary>
        /// Created at type initialization, so GetInstance normally returns this object without
        /// entering the lock.
        /// </summary>
        private static AreaStoreMgr instance = new AreaStoreMgr();

        /// <summary>
        /// Returns the shared instance, which still needs a LoadXml call before any lookup returns
        /// data.
        /// </summary>
        public static AreaStoreMgr GetInstance()
        {
            if (instance == null)
            {
                lock (m_lock)
                {
                    instance = new AreaStoreMgr();
                }
            }
            return instance;
        }

        /// <summary>
        /// Parsed document that both loaders fill; loading again replaces its contents.
        /// </summary>
        private XmlDocument _XmlDoc = new XmlDocument();

        /// <summary>
        /// Root element of the loaded document; it stays null if both loads fail, and then every
        /// lookup takes its empty-result branch.
        /// </summary>
        public XmlElement _XmlRoot;

        public AreaStoreMgr()
        {
        }

        public void LoadXml()
        {
            try
            {
                // ApplicationBase is the application's base directory, so the file is expected to
                // sit next to the executable.
                string XmlAdress = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                XmlAdress += "XMLAreaStore.xml";
                _XmlDoc.Load(XmlAdress);

                _XmlRoot = _XmlDoc.DocumentElement;
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                // Any failure here, such as a missing or malformed file, switches to the copy
                // embedded in the assembly.
                LoadXmlFromResource();
            }

        }

        public void LoadXmlFromResource()
        {
            try
            {
                // If no resource has this name the stream is null, the next line throws, and the
                // catch below leaves _XmlRoot unchanged.
                System.IO.Stream manifestResourceStream = this.GetType().Assembly.GetManifestResourceStream("Telsavia.AreaStore.XMLAreaStore.xml");
                byte[] bTmp = new byte[manifestResourceStream.Length];
                manifestResourceStream.Read(bTmp, 0, (int)manifestResourceStream.Length);
                manifestResourceStream.Close();
                System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();
                string strTmp = encoder.GetString(bTmp);
                // Removes one leading character that is not '<', such as the U+FEFF character that
                // UTF8Encoding.GetString keeps from a byte-order mark, so the text starts at the
                // markup.
                strTmp = System.Text.RegularExpressions.Regex.Replace(strTmp, @"^[^<]", "");

                _XmlDoc.LoadXml(strTmp);
                _XmlRoot = _XmlDoc.DocumentElement;
            }
            catch (System.Exception ex)
            {
                // Errors are only written to the console; callers see a failed load only as empty
                // lookup results.
                System.Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 获得对应的城市列表
        /// </summary>
        public List<string> GetCityList(string iAreaName)
        {
            // Collects the inner text of every City under the first Area whose name equals
            // iAreaName exactly; the list stays empty when nothing is loaded or no area matches.
            List<string> sList = new List<string>();

            if (_XmlRoot == null)
            {
                return sList;
            }

            XmlNodeList xmlAreaSet = _XmlRoot.SelectNodes("Area");
            foreach (XmlNode xmlArea in xmlAreaSet)
            {
                XmlElement xmlElementArea = xmlArea as XmlElement;
                string strName = xmlElementArea.GetAttribute("name");
                if (strName == iAreaName)
                {
                    XmlNodeList xmlCitySet = xmlArea.SelectNodes("City");
                    foreach (XmlNode xmlCity in xmlCitySet)
                    {
                        XmlElement xmlElementCity = xmlCity as XmlElement;
                        sList.Add(xmlElementCity.InnerText);
                    }
                    // Only the first Area with this name is used, even if later ones share it.
                    break;
                }
            }
            return sList;
        }

        /// <summary>
        /// 获取地区代码
        /// </summary>
        public int GetAreaCode(string iAreaName)
        {
            int iArea = 0;
            if (_XmlRoot == null)
            {
                return iArea;
            }
            XmlNodeList xmlAreaSet = _XmlRoot.SelectNodes("Area");
            foreach (XmlNode xmlArea in xmlAreaSet)
            {
                XmlElement xmlElementArea = xmlArea as XmlElement;
                string strName = xmlElementArea.GetAttribute("name");
                if (strName == iAreaName)
                {
                    // Code attribute converted by StringToInt16; with no matching name the method
                    // returns 0.
                    iArea = CommonUtility.CommMethod.StringToInt16(xmlElementArea.GetAttribute("Code"));
                    break;
                }
            }

            return iArea;
        }

        /// <summary>
        /// 获取城市代码
        /// </summary>
        public int GetCityCode(string iAreaName, ref string CityName)
        {
            int iCity = 0;
            int iArea = 0;

            // With nothing loaded it returns 0 and leaves CityName as passed.
            if (_XmlRoot == null)
            {
                return iCity;
            }

            XmlNodeList xmlAreaSet = _XmlRoot.SelectNodes("Area");
            foreach (XmlNode xmlArea in xmlAreaSet)
            {
                XmlElement xmlElementArea = xmlArea as XmlElement;
                // Updated for every area scanned, so after the loop it holds the matched area's
                // code, or the last area's code if no name matched (0 if there are no Area nodes).
                iArea = CommonUtility.CommMethod.StringToInt16(xmlElementArea.GetAttribute("Code"));
                string strName = xmlElementArea.GetAttribute("name");
                if (strName == iAreaName)
                {
                    XmlNodeList xmlCitySet = xmlArea.SelectNodes("City");
                    foreach (XmlNode xmlCity in xmlCitySet)
                    {
                        XmlElement xmlElementCity = xmlCity as XmlElement;
                        // The city is matched by comparing its inner text with CityName exactly.
                        if (xmlCity.InnerText == CityName)
                        {
                            iCity = CommonUtility.CommMethod.StringToInt16(xmlElementCity.GetAttribute("Code"));
                            break;
                        }
                    }
                    break;
                }
            }

            // Example: area "A" with Code 5, none of whose cities is CityName, returns 5 and sets
            // CityName to "全部"; a city whose Code converts to 0 also ends up here.
            if (0 == iCity)
            {
                CityName = "全部";
                iCity = iArea;
            }

            return iCity;
        }

        /// <summary>
        /// 获取地区名称
        /// </summary>
        public string GetAreaName(ref int iArea)
        {
            string strAreaName = string.Empty;
            if (_XmlRoot == null)
            {
                return strAreaName;
            }

            XmlNodeList xmlAreaSet = _XmlRoot.SelectNodes("Area");
            foreach (XmlNode xmlArea in xmlAreaSet)
            {
                XmlElement xmlElementArea = xmlArea as XmlElement;
                // Holds the Area's code, which is compared with iArea.
                int nCity = CommonUtility.CommMethod.StringToInt16(xmlElementArea.GetAttribute("Code"));

                if (iArea == nCity)
                {
                    strAreaName = xmlElementArea.GetAttribute("name");
                    break;
                }
            }

            // When no area has code iArea, or the matching area's name is empty, it returns "当前地域"
            // and resets iArea to 0 through the ref; a null root instead returns an empty string
            // and leaves iArea alone.
            if (string.IsNullOrEmpty(strAreaName))
            {
                strAreaName = "当前地域";
                iArea = 0;
            }

            return strAreaName;
        }

        /// <summary>
        /// 获取地区名称
        /// </summary>
        public string GetAreaNameByCityCode(ref int iCity)
        {
            string strAreaName = string.Empty;
            if (_XmlRoot == null)
            {
                return strAreaName;
            }

            XmlNodeList xmlAreaSet = _XmlRoot.SelectNodes("Area");
            foreach (XmlNode xmlArea in xmlAreaSet)
            {
                XmlElement xmlElementArea = xmlArea as XmlElement;

                // Every City of every Area is compared with iCity.
                XmlNodeList xmlCitySet = xmlArea.SelectNodes("City");
                foreach (XmlNode xmlCity in xmlCitySet)
                {
                    XmlElement xmlElementCity = xmlCity as XmlElement;
                    int nCity = CommonUtility.CommMethod.StringToInt16(xmlElementCity.GetAttribute("Code"));

                    if (iCity == nCity)
                    {
                        strAreaName = xmlElementArea.GetAttribute("name");
                        // This break ends only the city loop, so the area loop goes on and the
                        // last area holding a city with code iCity supplies the name.
                        break;
                    }
                }
            }

            // Same fallback as GetAreaName: "当前地域" is returned and iCity is reset to 0.
            if (string.IsNullOrEmpty(strAreaName))
            {
                strAreaName = "当前地域";
                iCity = 0;
            }

            return strAreaName;
        }

        /// <summary>
        /// 获取城市名称 通过地区code和城市code
        /// </summary>
        public string GetCityName(int iArea, ref int iCity)
        {
            string strCityName = string.Empty;
            if (_XmlRoot == null)
            {
                return strCityName;
            }

            XmlNodeList xmlAreaSet = _XmlRoot.SelectNodes("Area");
            foreach (XmlNode xmlArea in xmlAreaSet)
            {
                XmlElement xmlElementArea = xmlArea as XmlElement;
                int iTmpArea = CommonUtility.CommMethod.StringToInt16(xmlElementArea.GetAttribute("Code"));

                // The area is chosen by its Code, not its name.
                if (iArea == iTmpArea)
                {
                    XmlNodeList xmlCitySet = xmlArea.SelectNodes("City");
                    foreach (XmlNode xmlCity in xmlCitySet)
                    {
                        XmlElement xmlElementCity = xmlCity as XmlElement;
                        int nCity = CommonUtility.CommMethod.StringToInt16(xmlElementCity.GetAttribute("Code"));
                        if (iCity == nCity)
                        {
                            strCityName = xmlCity.InnerText;
                            break;
                        }
                    }
                    // Scanning stops after the first area with code iArea, whether or not a city
                    // matched.
                    break;
                }
            }

            // Example: for iArea 5 with no City coded iCity, or no area 5 at all, it returns "全部"
            // and sets iCity to 5, the same substitution GetCityCode makes.
            if (string.IsNullOrEmpty(strCityName))
            {
                strCityName = "全部";
                iCity = iArea;
            }

            return strCityName;
        }


    }
}
