/*
 * Dialog where the user types a new price. Keystrokes are filtered to digits, a dot and backspace,
 * and the caller reads the text with GetChangePrice.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Telsavia.UpdateWordInfo
{
    /// <summary>
    /// 本地端修改关键词出价的窗口
    /// </summary>
    public partial class XtraFrmUpdatePrice : XtraForm
    {
        public XtraFrmUpdatePrice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 返回参数
        /// </summary>
        /// <returns></returns>
        public string GetChangePrice()
        {
            return textEdit1.Text;
        }


        private void textEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            string txt = "1234567890.";
            // Character 8 is backspace, kept so deleting still works.
            txt += (char)8;

            if (txt.IndexOf(e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
            }
        }
    }
}
