// Stand-in for the DevExpress WinForms controls, written for this program: the splash screen,
// the wait form and their manager, and the namespaces the program imports without using a type.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>
    /// A start-up screen: borderless, in the middle of the screen.
    /// </summary>
    public partial class SplashScreen : XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }

        /// <summary>
        /// A command sent to the screen while it shows; a plain splash screen has none to run.
        /// </summary>
        public virtual void ProcessCommand(Enum cmd, object arg)
        {
        }
    }

    /// <summary>
    /// Shows one splash screen or wait form at a time, on the thread that asks for it, and
    /// closes it from any thread.
    /// </summary>
    public partial class SplashScreenManager
    {
        private static readonly SplashScreenManager s_default = new SplashScreenManager();
        private static readonly object s_lock = new object();
        private Form m_form;

        /// <summary>
        /// The manager of the shown form; there is always one.
        /// </summary>
        public static SplashScreenManager Default
        {
            get { return s_default; }
        }

        public bool IsSplashFormVisible
        {
            get
            {
                lock (s_lock)
                {
                    return m_form != null;
                }
            }
        }

        public static void ShowForm(Type type)
        {
            ShowForm(null, type, false, false, false);
        }

        /// <summary>
        /// Shows a form of the given type over the parent (or the screen) unless one is shown.
        /// </summary>
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            Form form;
            lock (s_lock)
            {
                if (s_default.m_form != null)
                {
                    return;
                }
                form = (Form)Activator.CreateInstance(type);
                s_default.m_form = form;
            }
            form.TopMost = true;
            if (parent != null && parent.Visible)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(parent.Left + (parent.Width - form.Width) / 2, parent.Top + (parent.Height - form.Height) / 2);
            }
            form.Show();
            form.Refresh();
        }

        /// <summary>
        /// Closes the shown form, on its own thread; nothing happens when none is shown.
        /// </summary>
        public static void CloseForm()
        {
            Form form;
            lock (s_lock)
            {
                form = s_default.m_form;
                s_default.m_form = null;
            }
            if (form == null || form.IsDisposed)
            {
                return;
            }
            if (form.InvokeRequired)
            {
                form.BeginInvoke(new MethodInvoker(form.Close));
            }
            else
            {
                form.Close();
            }
        }

        public void SetWaitFormCaption(string caption)
        {
            Send(form => form.SetCaption(caption));
        }

        public void SetWaitFormDescription(string description)
        {
            Send(form => form.SetDescription(description));
        }

        /// <summary>
        /// Runs a change on the shown wait form, on its own thread; nothing happens when none is shown.
        /// </summary>
        private void Send(Action<DemoWaitForm> set)
        {
            DemoWaitForm form;
            lock (s_lock)
            {
                form = m_form as DemoWaitForm;
            }
            if (form == null || form.IsDisposed)
            {
                return;
            }
            if (form.InvokeRequired)
            {
                form.BeginInvoke(set, form);
            }
            else
            {
                set(form);
            }
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>
    /// The wait form: a running progress bar beside a caption and a description.
    /// </summary>
    public partial class DemoWaitForm : XtraForm
    {
        private readonly Label m_caption = new Label();
        private readonly Label m_description = new Label();

        public DemoWaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 72);
            MarqueeProgressBarControl progress = new MarqueeProgressBarControl();
            progress.Bounds = new Rectangle(12, 50, 236, 12);
            m_caption.Bounds = new Rectangle(12, 8, 236, 18);
            m_caption.Font = new Font(Font, FontStyle.Bold);
            m_description.Bounds = new Rectangle(12, 26, 236, 22);
            Controls.Add(m_caption);
            Controls.Add(m_description);
            Controls.Add(progress);
        }

        internal void SetCaption(string caption)
        {
            m_caption.Text = caption;
            m_caption.Refresh();
        }

        internal void SetDescription(string description)
        {
            m_description.Text = description;
            int height = TextRenderer.MeasureText(description, m_description.Font, new Size(236, 0), TextFormatFlags.WordBreak).Height;
            if (height > m_description.Height)
            {
                int grow = height - m_description.Height;
                m_description.Height = height;
                ClientSize = new Size(ClientSize.Width, ClientSize.Height + grow);
                Controls[2].Top += grow;
            }
            m_description.Refresh();
        }
    }
}

namespace DevExpress.XtraPrinting
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraRichEdit
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraTreeList.Localization
{
    internal static class NamespaceMarker
    {
    }
}
