using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BaiduServer;
using CommonUtility;
using DataType;
using DbMgr;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraSplashScreen;
using LoginDeal;
using ModuleModifyData;
using QueryRank;
using Synchronous;
using ObroTra;
using Telsavia.DataSource;
using Telsavia.DXForm;
using Telsavia.Imp;
using Telsavia.Synmanager;
using Telsavia.UIManage;
using Xunit;

// the program's singletons and its data folder are shared by the whole process
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The compiler's module initializer mark, which net48 lacks.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Telsavia.Tests
{
    [CollectionDefinition("BaiduServer")]
    public class BaiduServerCollection : ICollectionFixture<ProgramFixture>
    {
    }

    /// <summary>
    /// The program behind the licence gate, for the job tests of the "BaiduServer" collection. The first
    /// Open() starts it once for the test run: the server stand-in, the splash and
    /// XtraMainForm on a UI thread of their own as Program.Main starts them, and the seed account signed in
    /// at the stand-in without the licence step and handed to XtraMainForm.LoginResuleCallBack, as
    /// XtraFrmLoginManage hands a successful batch. [SERVER] BaseUrl points at that server (the classes
    /// of the collection with a server of their own put the setting back, see SharedState). At the end it
    /// removes what the program wrote under Application.StartupPath (the test host's folder, shared by
    /// every run).
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        /// <summary>
        /// A fresh data folder (databases, settings, task files) for each test run, before any test opens
        /// a database in it.
        /// </summary>
        [ModuleInitializer]
        internal static void FreshData()
        {
            string strData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            if (Directory.Exists(strData))
            {
                Directory.Delete(strData, true);
            }
        }

        public const string AccName = "huayuan_sem";
        public const int Timeout = 60000;
        private Thread m_ui;
        private bool m_bSynced;
        private HashSet<string> m_startupData;
        private DateTime m_dtStart;

        public StubServer Server { get; private set; }
        public XtraMainForm Main { get; private set; }
        public LoginAccount Account { get; private set; }

        /// <summary>
        /// The workspace the login opened (account tree, plan trees, keyword grid).
        /// </summary>
        public XtraFormChild Child
        {
            get { return (XtraFormChild)UIManager.Manager.GetSpecifyTypeChildForm("home"); }
        }

        public ProgramFixture Open()
        {
            lock (this)
            {
                if (Main == null)
                {
                    Start();
                }
                if (Account == null)
                {
                    Login();
                }
            }
            return this;
        }

        private void Start()
        {
            m_dtStart = DateTime.Now;
            m_startupData = StartupData();
            Server = new StubServer(0, null);
            Server.Start();
            CommMethod.WriteValue("SERVER", "BaseUrl", "http://127.0.0.1:" + Server.Port + "/");

            ManualResetEventSlim shown = new ManualResetEventSlim();
            m_ui = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                // an exception that reaches the message loop shows no dialog that would hold the run
                Application.ThreadException += (s, e) => { };
                SplashScreenManager.ShowForm(typeof(XtraFrmStartUp));
                Main = new XtraMainForm();
                Main.Shown += (s, e) => shown.Set();
                Application.Run(Main);
            }) { IsBackground = true, Name = "UI" };
            m_ui.SetApartmentState(ApartmentState.STA);
            m_ui.Start();
            Assert.True(shown.Wait(Timeout), "the main window did not show");
        }

        /// <summary>
        /// The seed account: stored as XtraFrmAddAccount stores it, signed in without the licence step (as
        /// assist accounts are), then what XtraFrmLoginManage does at the end of a successful batch: the
        /// account marked "2" with its domain stored, the marked accounts handed to QueryDeal as rank-query
        /// accounts (StartLoginQueryAccount), the batch handed to the main form on its thread.
        /// </summary>
        private void Login()
        {
            LOGIN_INFO_T info = new LOGIN_INFO_T { strName = AccName, strPwd = "Hy2024flower", bSavePwd = "1", iProtQuestion = "0", strProtAnwser = "杭州", AssistAcc = "1", MainAcc = "1" };
            DBManager.GetInstance().deleteLoginInfo(new LOGIN_INFO_T { strName = AccName });
            Assert.True(DBManager.GetInstance().insertLoginInfo(info));

            LoginAccount pAccount = NewLoginAccount(AccName, info.strPwd, info.strProtAnwser);
            List<LoginAccount> vAccount = new List<LoginAccount> { pAccount };
            DealLogin.GetInstance().AddMainAccountList(vAccount);
            WaitFor(() => pAccount.m_bLoginSuc, "the seed account's sign-in");
            DBManager.GetInstance().UpdateLoginInfoAssistAcc(AccName, "2");
            DBManager.GetInstance().UpdateDomainInLoginInfo(AccName, pAccount.m_SingleAccount.mInfo.strDomain);
            QueryDeal.GetInstance().SetQueryMethod(QueryMethod.QUERY_METHOD_MAIN_FIRST);
            QueryDeal.GetInstance().AddAssistAccountToLogin(new List<LoginAccount> { NewLoginAccount(AccName, info.strPwd, info.strProtAnwser) });

            Ui(() => Main.LoginResuleCallBack(vAccount, LoginError.LOGIN_ERROR_SUC, ""));
            Account = pAccount;
        }

        /// <summary>
        /// An account to sign in without the licence step, as assist accounts are.
        /// </summary>
        internal static LoginAccount NewLoginAccount(string strName, string strPwd, string strAnswer)
        {
            LoginAccount pAccount = new LoginAccount { m_bLoginKaiqiService = false };
            pAccount.m_SingleAccount.mInfo.strAccName = strName;
            pAccount.m_SingleAccount.mInfo.strAccPWd = strPwd;
            pAccount.m_SingleAccount.mInfo.strProtectAnwser = strAnswer;
            return pAccount;
        }

        /// <summary>
        /// The account's data in the local database: synced once, as the user does it, through 账户同步 and
        /// the sync manager's 完整同步.
        /// </summary>
        public void Sync()
        {
            if (m_bSynced)
            {
                return;
            }
            Click("账户同步", false);
            XtraFrmSynManage dlg = Dialog<XtraFrmSynManage>();
            Ui(() => Find<SimpleButton>(dlg, b => b.Text == "完整同步").PerformClick());
            WaitFor(() => SynAccInfoMgr.GetInstance().JudgeSynAccCompleted(AccName), "the sync");
            Ui(() => Find<SimpleButton>(dlg, b => b.Text == "关闭").PerformClick());
            // out of its modal loop before the next dialog opens
            WaitFor(() => Ui(() => !Application.OpenForms.Cast<Form>().Contains(dlg)), "the sync window to close");
            Ui(() => { });
            m_bSynced = true;
        }

        /// <summary>
        /// The workspace's account tree: the account's node, its tasks below it.
        /// </summary>
        public TreeList AccountTree
        {
            get { return Find<TreeList>(Child, t => t.Name == "treeListAccounts"); }
        }

        /// <summary>
        /// Focuses the task's node in the account tree, as a click on it does; the task is then the current one.
        /// </summary>
        internal TaskBase SelectTask(string strTask = "默认任务")
        {
            return Ui(() =>
            {
                TreeList tree = AccountTree;
                tree.SetFocusedNode(tree.Nodes[0].Nodes.Cast<TreeListNode>().First(n => (string)n.Tag == strTask));
                return TaskAllocator.GetInstance().GetCurrentTask();
            });
        }

        /// <summary>
        /// The task's words: those of the plans (type 0) or units (1), as ticking their nodes in the plan tree
        /// hands them to TaskDataOptMgr; waits until the task holds nCount.
        /// </summary>
        internal void Words(TaskBase task, int nType, int nCount, params string[] ids)
        {
            WordsEntrySouce ws = WordsEntryMgr.GetInstance().GetWordsEntrySouce(AccName, task.TaskName);
            Ui(() => ws.RemoveAllWord());
            foreach (string id in ids)
            {
                TaskDataOptMgr.GetInstance().PostTask(new ItemInfo { AccName = AccName, name = task.TaskName, id = id, type = nType, OperaType = 1 });
            }
            TaskDataOptMgr.GetInstance().AddTask();
            WaitFor(() => ws.mList.Count == nCount, "the words in the task");
        }

        /// <summary>
        /// 仅查看排名 on the current task, to its end and the finished status that follows; onEnd runs as the
        /// task reports its end.
        /// </summary>
        internal void CheckRanks(TaskBase task, EventHandler<TaskEndEventArgs> onEnd = null)
        {
            ManualResetEventSlim end = new ManualResetEventSlim();
            EventHandler<TaskEndEventArgs> handler = (s, e) => { onEnd?.Invoke(s, e); end.Set(); };
            task.TaskEnd += handler;
            try
            {
                Click("仅查看排名");
                Assert.True(end.Wait(Timeout), "仅查看排名 did not end");
            }
            finally
            {
                task.TaskEnd -= handler;
            }
            WaitFor(() => task.GetTaskStatus() == TASK_STATUS.TS_FINISHED, "the finished status");
        }

        /// <summary>
        /// Runs the code on the UI thread and waits for it; its exception is rethrown here.
        /// </summary>
        public T Ui<T>(Func<T> func)
        {
            if (!Main.InvokeRequired)
            {
                return func();
            }
            IAsyncResult ar = Main.BeginInvoke(func);
            Assert.True(ar.AsyncWaitHandle.WaitOne(Timeout), "the UI thread did not finish in time");
            try
            {
                return (T)Main.EndInvoke(ar);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException is TargetInvocationException ? e.InnerException.InnerException : e.InnerException).Throw();
                throw;
            }
        }

        public void Ui(Action action)
        {
            Ui(() => { action(); return 0; });
        }

        /// <summary>
        /// Starts the code on the UI thread without waiting (for code that opens a modal dialog).
        /// </summary>
        public void Post(Action action)
        {
            Main.BeginInvoke(action);
        }

        /// <summary>
        /// Waits until the condition (read on the calling thread) holds.
        /// </summary>
        public void WaitFor(Func<bool> cond, string strWhat, int nTimeout = Timeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(nTimeout);
            while (!cond())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + strWhat);
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Waits until a form of the type (and matching the condition) is open, e.g. a dialog a click opened;
        /// the newest (an earlier one may still be closing).
        /// </summary>
        public T Dialog<T>(Func<T, bool> match = null) where T : Form
        {
            T form = null;
            WaitFor(() => (form = Ui(() => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (match == null || match(f))))) != null, "a " + typeof(T).Name);
            return form;
        }

        /// <summary>
        /// The bar or ribbon item with the caption, in the bar managers and ribbons of the open forms (the
        /// main form first; a command before a sub-menu of the same caption, e.g. 停止).
        /// </summary>
        public BarItem Item(string strCaption)
        {
            return Ui(() =>
            {
                List<BarItem> items = new List<BarItem>();
                foreach (Form form in new Form[] { Main }.Concat(Application.OpenForms.Cast<Form>()))
                {
                    CollectItems(form, items);
                }
                BarItem item = items.OrderBy(i => i is BarSubItem).FirstOrDefault(i => i.Caption == strCaption);
                Assert.True(item != null, "no bar item " + strCaption);
                return item;
            });
        }

        /// <summary>
        /// Raises the item's ItemClick as a click on it does, on the UI thread; a disabled or hidden item
        /// can't be clicked. With bWait false it does not wait for the handler (a modal dialog).
        /// </summary>
        public void Click(string strCaption, bool bWait = true)
        {
            BarItem item = Item(strCaption);
            Assert.True(item.Enabled && item.Visibility != BarItemVisibility.Never, strCaption + " is disabled or hidden");
            Action click = () => typeof(BarItem).GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null);
            if (bWait)
            {
                Ui(click);
            }
            else
            {
                Post(click);
            }
        }

        /// <summary>
        /// The text of the message box the program shows, answered with the button (OK, Yes, No), once the
        /// code that showed it has gone on.
        /// </summary>
        public string Answer(string strButton = "OK")
        {
            Form box = Dialog<Form>(f => f.GetType().Name == "MessageBoxForm");
            string strText = Ui(() => Field<string>(box, "msgbox_text"));
            Ui(() => Find<Button>(box, b => b.Text == strButton).PerformClick());
            WaitFor(() => Ui(() => !Application.OpenForms.Cast<Form>().Contains(box)), "the message box to close");
            Ui(() => { });
            return strText;
        }

        /// <summary>
        /// The value of the object's field (a form's control, a singleton's state).
        /// </summary>
        public static T Field<T>(object obj, string strName)
        {
            return (T)obj.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        /// <summary>
        /// The first control of the type under the root that matches (e.g. a dialog's button by its text).
        /// </summary>
        public T Find<T>(Control root, Func<T, bool> match = null) where T : Control
        {
            return Ui(() => Descendants(root).OfType<T>().FirstOrDefault(c => match == null || match(c)));
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }

        private static void CollectItems(Control control, List<BarItem> items)
        {
            if (control is RibbonControl)
            {
                items.AddRange(((RibbonControl)control).Items.Cast<BarItem>());
            }
            foreach (FieldInfo field in control.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Where(f => f.FieldType == typeof(BarManager)))
            {
                BarManager manager = (BarManager)field.GetValue(control);
                if (manager != null)
                {
                    items.AddRange(manager.Items.Cast<BarItem>());
                }
            }
            foreach (Control child in control.Controls)
            {
                CollectItems(child, items);
            }
        }

        /// <summary>
        /// Stops what the main form's FormClosed stops (it then ends the process, which a test run can't
        /// have), then ends the UI thread.
        /// </summary>
        public void Dispose()
        {
            if (Main != null)
            {
                Ui(() =>
                {
                    DealLogin.GetInstance().Abort();
                    QueryDeal.GetInstance().StopThreadPool();
                    ModifyDataMgr.GetInstance().StopPool();
                    TaskDataOptMgr.GetInstance().StopThreadPool();
                    QueryRank.QueryRank.GetInstance().StopThreadPool();
                    CSynWordTask.GetInstance().StopThreadPool();
                    SynAccInfoMgr.GetInstance().StopThreadPool();
                    SmartThreadPoolMgr.GetTreadPool().Shutdown();
                    HeartBeatTask.GetInstance().Stop();
                    HeartBeatTask.GetInstance().StopHeartBeatTask();
                    UIManager.Manager.StopUpdateTreeNodes();
                    Main.Dispose();
                    Application.ExitThread();
                });
                m_ui.Join(10000);
            }
            if (Server != null)
            {
                Server.Stop();
                File.Delete(Server.WorkFile);
            }
            if (m_startupData != null)
            {
                // the files written since the start, then the new folders (a folder after its files)
                foreach (string strPath in StartupData().Where(s => File.Exists(s) ? File.GetLastWriteTime(s) >= m_dtStart : !m_startupData.Contains(s)).OrderByDescending(s => s.Length))
                {
                    try
                    {
                        if (File.Exists(strPath))
                        {
                            File.Delete(strPath);
                        }
                        else
                        {
                            Directory.Delete(strPath);
                        }
                    }
                    catch (IOException)
                    {
                        // another run's file came in meanwhile
                    }
                }
            }
        }

        /// <summary>
        /// What the data folder under Application.StartupPath holds (the program writes its task settings
        /// records and forbidden words there).
        /// </summary>
        private static HashSet<string> StartupData()
        {
            string strDir = Path.Combine(Application.StartupPath, "data");
            return new HashSet<string>(Directory.Exists(strDir) ? Directory.GetFileSystemEntries(strDir, "*", SearchOption.AllDirectories).Concat(new[] { strDir }) : new string[0]);
        }
    }
}
