using DataType;
using Telsavia.DataSource;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Telsavia.CopyAndPasteManage
{
    /// <summary>
    /// 复制粘贴管理
    /// </summary>
    public class CopyAndPasteManager
    {
        /// <summary>
        /// 将关键词列表复制到剪贴板中
        /// </summary>
        /// <param name="src"></param>
        public static void CopyToClipboard(string src)
        {
            //清空剪贴板中的数据
            Clipboard.Clear();
            // SetDataObject without the copy flag does not keep the text on the clipboard after
            // the application exits.
            Clipboard.SetDataObject(src);
        }

        /// <summary>
        /// 从剪贴板中获得数据
        /// </summary>
        public static StreamReader GetDataFromClipboard()
        {
            // Returns null when the clipboard holds no text, so callers must check before reading.
            StreamReader DataReader = null;
            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.Text))
            {
                // the Unicode form of the text: Mono's X11 clipboard hands the ANSI Text form over as '?' for Chinese
                string data = iData.GetData(DataFormats.UnicodeText).ToString();
                // Bytes are written and read back with the same system default code page, so the
                // reader sees the text as that code page represents it.
                Byte[] GbkBytes = System.Text.Encoding.Default.GetBytes(data);
                MemoryStream DataStream = new MemoryStream(GbkBytes);
                DataReader = new StreamReader(DataStream, System.Text.Encoding.Default);
            }
            return DataReader;
        }
    }
}
