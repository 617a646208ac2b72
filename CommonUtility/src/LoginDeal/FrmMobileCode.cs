using System.Drawing;
using System.Windows.Forms;

namespace LoginDeal
{
    /// <summary>
    /// 手机验证窗口：用户输入手机收到的验证码
    /// </summary>
    internal class FrmMobileCode : Form
    {
        private TextBox m_txtCode = new TextBox();

        public FrmMobileCode(string strAccName)
        {
            Text = "手机验证";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            TopMost = true;
            ClientSize = new Size(280, 100);
            Label label = new Label { Text = "账户 " + strAccName + " 请输入手机收到的验证码：", Location = new Point(12, 12), AutoSize = true };
            m_txtCode.SetBounds(12, 36, 256, 20);
            Button btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(112, 66) };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(193, 66) };
            Controls.AddRange(new Control[] { label, m_txtCode, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// 用户输入的验证码；取消时为 null
        /// </summary>
        public static string Ask(string strAccName)
        {
            using (FrmMobileCode dlg = new FrmMobileCode(strAccName))
            {
                return dlg.ShowDialog() == DialogResult.OK ? dlg.m_txtCode.Text.Trim() : null;
            }
        }
    }
}
