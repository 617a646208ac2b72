using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonUtility;
using DataType;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using HttpUtil;
using Microsoft.Win32;
using Telsavia.DataSource;
using Telsavia.DXForm;
using Telsavia.Imp;
using Telsavia.UIManage;
using Xunit;

namespace Telsavia.Tests
{
    /// <summary>
    /// J49–J58: quality stars, statistics and log, 推广实况, 产品展示, 定时关机, close and tray, on the workspace's
    /// 默认任务 with the keywords of plan 鲜花速递-全国. No test shuts the machine down (the countdowns are a day
    /// long and stopped), starts an installer (no row in the 安装 state is clicked) or closes the window (the
    /// closing handler is called with its own event arguments).
    /// </summary>
    [Collection("BaiduServer")]
    public class JobsMiscTests
    {
        private const string PLAN = "110001";
        private readonly ProgramFixture m_p;

        public JobsMiscTests(ProgramFixture p)
        {
            m_p = p.Open();
        }

        /// <summary>
        /// A click on a grid or status-bar link: its repository item raises Click.
        /// </summary>
        private static void ClickLink(RepositoryItem item)
        {
            typeof(RepositoryItem).GetMethod("RaiseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { null, EventArgs.Empty });
        }

        private string Balloon()
        {
            return m_p.Ui(() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "BalloonWindow").Select(f => f.Text).LastOrDefault());
        }

        /// <summary>
        /// The synced account's 默认任务 selected, holding the plan's eight keywords.
        /// </summary>
        private TaskBase TaskWithPlanWords()
        {
            m_p.Sync();
            TaskBase task = m_p.SelectTask();
            m_p.Words(task, 0, 8, PLAN);
            return task;
        }

        #region J49 质量度统计
        [Fact]
        public void J49_TheQualityLinksCountTheSelectedTasksWordsByStars()
        {
            TaskWithPlanWords();
            BarEditItem oneStar = ProgramFixture.Field<BarEditItem>(m_p.Main, "barLinkOneStarStatistical");
            BarEditItem quality = ProgramFixture.Field<BarEditItem>(m_p.Main, "barLinkQualityStatistical");
            Assert.Equal(BarItemVisibility.Always, oneStar.Visibility);

            // 1星词 link: the count of the task's one-star words (玫瑰花束 11, 送妈妈的花 13)
            m_p.Ui(() => ClickLink(oneStar.Edit));
            Assert.Equal("1星词:2个", m_p.Ui(() => oneStar.EditValue));

            // 质量度统计 link: the dialog with the counts by stars
            m_p.Post(() => ClickLink(quality.Edit));
            XtraFrmQualityStatistical dlg = m_p.Dialog<XtraFrmQualityStatistical>();
            string[] texts = m_p.Ui(() => dlg.Controls.OfType<LabelControl>().Select(l => l.Text).ToArray());
            m_p.Ui(() => m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick());
            Assert.Contains("账户名: " + ProgramFixture.AccName, texts);
            Assert.Contains("任务名: 默认任务", texts);
            Assert.Contains("1星词:2个\r\n2星词:1个\r\n3星词:5个\r\n", texts);
        }
        #endregion

        #region J50 统计信息、日志信息、任务日志
        [Fact]
        public void J50_StatisticsAndLogFillWhileTheTaskRunsAndTheRecordFileIsWrittenAtTheEnd()
        {
            TaskBase task = TaskWithPlanWords();
            SysConfigMgr.GetInstance().SetRecordYesOrNo(true);
            string strDir = CommMethod.GetTaskPath(ProgramFixture.AccName, task.TaskName);
            string[] before = Directory.GetFiles(strDir);
            GridView stats = m_p.Ui(() => UIManager.Manager.GetStatisticalInfoGridView());
            StatisticalInfoViewData row = m_p.Ui(() => ((List<StatisticalInfoViewData>)stats.DataSource).Single(r => r.AccountName == ProgramFixture.AccName && r.TaskName == task.TaskName));
            ListBoxControl log = m_p.Find<ListBoxControl>(UIManager.Manager.GetTaskRecordInfoForm());

            // as the task reports its end, the row holds the run and the log its start
            string strAtEnd = null;
            m_p.CheckRanks(task, (s, e) => strAtEnd = row.OperateType + "|" + row.FinishNum + "|" + row.EndTime + "|" + TaskRecordingMgr.GetInstance().GetRecordInfo(ProgramFixture.AccName, task.TaskName).Last());
            Assert.Matches(@"^查看排名\|8\|\|.*开始任务$", strAtEnd);

            m_p.WaitFor(() => Directory.GetFiles(strDir).Length > before.Length, "the record file");
            Assert.NotEqual("", row.EndTime);
            Assert.Equal(100, row.Progress);
            Assert.Matches(@"^\d+\.\d\d%$", row.RankPlaceRate);
            Assert.EndsWith("任务结束", m_p.Ui(() => log.GetItemText(log.Items[log.ItemCount - 1])));

            string[] lines = File.ReadAllLines(Directory.GetFiles(strDir).Except(before).Single(), Encoding.GetEncoding("gb2312"));
            Assert.StartsWith("关键词名称\t初始出价\t当前出价", lines[0]);
            Assert.Equal(8, lines.Skip(1).Count(l => l.Contains("\t鲜花速递-全国\t")));
        }
        #endregion

        #region J51 推广实况
        [Fact]
        public void J51_TheConsoleWindowOpensForTheChosenAccountAndWordAndClosingHidesIt()
        {
            TaskWithPlanWords();
            m_p.Click("推广实况");
            XtraFrmExtandBackstage form = m_p.Dialog<XtraFrmExtandBackstage>();
            TreeList accounts = m_p.Find<TreeList>(form);
            SingleAccount account = m_p.Ui(() => (SingleAccount)accounts.FindNodeByFieldValue("Name", ProgramFixture.AccName).Tag);
            Assert.NotEmpty(account.mInfo.cookies);

            // choosing the account writes its cookies (wininet, which fails softly here) and opens its console
            m_p.Ui(() => accounts.SetFocusedNode(accounts.FindNodeByFieldValue("Name", ProgramFixture.AccName)));
            m_p.Ui(() => form.Close());
            Assert.False(m_p.Ui(() => form.Visible || form.IsDisposed));

            // 定位到当前实况 on a selected word shows the same window again, on that word
            GridView words = m_p.Ui(() => UIManager.Manager.GetTaskInfoGridView());
            m_p.Ui(() => { words.ClearSelection(); words.SelectRow(0); });
            m_p.Click("定位到当前实况");
            Assert.Same(form, m_p.Dialog<XtraFrmExtandBackstage>());
            Assert.Same(account, m_p.Ui(() => accounts.FocusedNode.Tag));
            m_p.Ui(() => form.Close());
        }
        #endregion

        #region J56 产品展示
        /// <summary>
        /// A local file server for the installers, for the test run (the product list takes the download host
        /// once): each answer sends its first 4 KB, then the rest once the gate is open.
        /// </summary>
        private sealed class FileServer
        {
            private static readonly Lazy<FileServer> s_server = new Lazy<FileServer>(() => new FileServer());

            public static FileServer Get
            {
                get { return s_server.Value; }
            }

            public readonly byte[] Data = Enumerable.Range(0, 100000).Select(i => (byte)(i * 7)).ToArray();
            public readonly ManualResetEventSlim Gate = new ManualResetEventSlim(true);
            private readonly HttpListener m_listener = new HttpListener();
            public int Port { get; private set; }

            private FileServer()
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                Port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                m_listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
                m_listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            private void Serve()
            {
                while (m_listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext ctx = m_listener.GetContext();
                        ctx.Response.ContentLength64 = Data.Length;
                        ctx.Response.OutputStream.Write(Data, 0, 4096);
                        Gate.Wait(ProgramFixture.Timeout);
                        ctx.Response.OutputStream.Write(Data, 4096, Data.Length - 4096);
                        ctx.Response.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Opens the 产品展示 page (from 首页, so that the page changes) and returns its grid.
        /// </summary>
        private XtraFrmProductsShow Products
        {
            get { return ProgramFixture.Field<XtraFrmProductsShow>(UIManager.Manager, "_productFrm"); }
        }

        private GridView ShowProducts()
        {
            RibbonControl ribbon = ProgramFixture.Field<RibbonControl>(m_p.Main, "ribbonControl");
            m_p.Ui(() => ribbon.SelectedPage = ProgramFixture.Field<RibbonPage>(m_p.Main, "homeRibbonPage"));
            m_p.Ui(() => ribbon.SelectedPage = ProgramFixture.Field<RibbonPage>(m_p.Main, "helpRibbonPage"));
            Assert.True(m_p.Ui(() => Products.Visible));
            return ProgramFixture.Field<GridView>(Products, "gridView1");
        }

        private void BackHome()
        {
            RibbonControl ribbon = ProgramFixture.Field<RibbonControl>(m_p.Main, "ribbonControl");
            m_p.Ui(() => ribbon.SelectedPage = ProgramFixture.Field<RibbonPage>(m_p.Main, "homeRibbonPage"));
        }

        /// <summary>
        /// A click on the row's 产品下载 link; only a row that offers 下载 or 取消 (never 安装, which starts the
        /// installer) is clicked.
        /// </summary>
        private ProductShow ClickDownload(GridView view, string strProduct)
        {
            return m_p.Ui(() =>
            {
                int nRow = Enumerable.Range(0, view.RowCount).Single(r => ((ProductShow)view.GetRow(r)).ProductsName == strProduct);
                ProductShow product = (ProductShow)view.GetRow(nRow);
                Assert.True(product.Status == ProductStatus.DownloadNormal || product.Status == ProductStatus.DownloadAbort, strProduct + " is " + product.Status);
                view.FocusedRowHandle = nRow;
                ClickLink(ProgramFixture.Field<RepositoryItem>(Products, "repositoryItemHyperLinkEdit1"));
                return product;
            });
        }

        private static string Installer(ProductShow product)
        {
            return Path.Combine(Application.StartupPath, Path.GetFileName(product.ProductsUrl));
        }

        [Fact]
        public void J56_TheProductListDownloadsAnInstallerWithItsProgress()
        {
            FileServer server = FileServer.Get;
            CommMethod.WriteValue("DOWNLOAD", "Host", "127.0.0.1:" + server.Port);
            GridView view = ShowProducts();
            ProductShow product = null;
            try
            {
                Assert.Equal(new[] { "下载", "下载", "无下载", "下载", "下载", "无下载", "无下载", "无下载" }, m_p.Ui(() => Enumerable.Range(0, 8).Select(r => (string)view.GetRowCellValue(r, "ProductsDown")).ToArray()));

                server.Gate.Reset();
                product = ClickDownload(view, "KSogou");
                Assert.Equal("http://127.0.0.1:" + server.Port + "/stable/sogou/KSogou_Setup_6.4.17.exe", product.ProductsUrl);
                m_p.WaitFor(() => product.ProductDownProgress == 4, "the progress of the first 4 KB");
                Assert.Equal(ProductStatus.DownloadAbort, product.Status);
                server.Gate.Set();
                m_p.WaitFor(() => product.Status == ProductStatus.Download, "the end of the download");

                Assert.Equal(100, product.ProductDownProgress);
                Assert.Equal("安装", m_p.Ui(() => view.GetRowCellValue(0, "ProductsDown")));
                Assert.Equal(server.Data, File.ReadAllBytes(Installer(product)));
            }
            finally
            {
                if (product != null)
                {
                    File.Delete(Installer(product));
                }
                BackHome();
            }
        }

        [Fact]
        public void J56_ACancelledDownloadDropsItsFileAndAnInstalledProductShowsSo()
        {
            const string KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\JobsMiscTests";
            FileServer server = FileServer.Get;
            CommMethod.WriteValue("DOWNLOAD", "Host", "127.0.0.1:" + server.Port);
            GridView view = ShowProducts();
            ProductShow product = null;
            try
            {
                // 取消 while the download waits: the request is dropped with its file, 下载 again
                server.Gate.Reset();
                product = ClickDownload(view, "KInterCept");
                m_p.WaitFor(() => product.ProductDownProgress > 0, "the download's start");
                ClickDownload(view, "KInterCept");
                Assert.Equal(ProductStatus.DownloadNormal, product.Status);
                Assert.False(File.Exists(Installer(product)));

                // a product in the uninstall list of the registry is 已安装 when the page shows again
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(KEY))
                {
                    key.SetValue("DisplayName", "KInterCept 1.5.5");
                }
                view = ShowProducts();
                Assert.Equal(ProductStatus.AlreadyInstall, product.Status);
                Assert.Equal("已安装", m_p.Ui(() => view.GetRowCellValue(3, "ProductsInstall")));
                Assert.Equal("已安装", m_p.Ui(() => view.GetRowCellValue(3, "ProductsDown")));
            }
            finally
            {
                if (product != null)
                {
                    File.Delete(Installer(product));
                }
                Registry.LocalMachine.DeleteSubKeyTree(KEY, false);
                BackHome();
            }
        }
        #endregion

        #region J57 定时关机
        [Fact]
        public void J57_AShutdownTimeStartsTheCountdownWithItsBalloonAndDisablingStopsIt()
        {
            TimeShutDownTask countdown = TimeShutDownTask.GetInstance();
            Func<long> rest = () => ProgramFixture.Field<long>(countdown, "m_nRestTime");
            try
            {
                // a time a minute ago: the same time tomorrow, about a day away
                m_p.Click("定时关机", false);
                XtraFrmTimeShutdown dlg = m_p.Dialog<XtraFrmTimeShutdown>();
                m_p.Ui(() =>
                {
                    m_p.Find<RadioGroup>(dlg).SelectedIndex = 1;
                    m_p.Find<TimeEdit>(dlg).Time = DateTime.Now.AddMinutes(-1);
                    m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
                });
                long nStart = rest();
                Assert.InRange(nStart, 86000, 86400);
                m_p.WaitFor(() => Balloon() != null && Balloon().StartsWith("计算机将在"), "the balloon");
                Assert.Matches(@"^计算机将在86\d\d\d秒之后自动关闭，请做好准备！$", Balloon());
                m_p.WaitFor(() => rest() <= nStart - 2, "the countdown");

                // 不启用定时关机 stops it
                m_p.Click("定时关机", false);
                dlg = m_p.Dialog<XtraFrmTimeShutdown>();
                m_p.Ui(() =>
                {
                    Assert.Equal(1, m_p.Find<RadioGroup>(dlg).SelectedIndex);
                    m_p.Find<RadioGroup>(dlg).SelectedIndex = 0;
                    m_p.Find<SimpleButton>(dlg, b => b.Text == "确定").PerformClick();
                });
                long nStopped = rest();
                Thread.Sleep(1500);
                Assert.Equal(nStopped, rest());
            }
            finally
            {
                countdown.StopCountDown();
            }
        }
        #endregion

        #region J58 关闭、托盘
        private FormClosingEventArgs Closing(Action<XtraFrmCloseOption> answer)
        {
            FormClosingEventArgs args = new FormClosingEventArgs(CloseReason.UserClosing, false);
            MethodInfo handler = typeof(XtraMainForm).GetMethod("XtraMainForm_FormClosing", BindingFlags.Instance | BindingFlags.NonPublic);
            bool bDone = false;
            m_p.Post(() => { handler.Invoke(m_p.Main, new object[] { m_p.Main, args }); bDone = true; });
            if (answer != null)
            {
                XtraFrmCloseOption dlg = m_p.Dialog<XtraFrmCloseOption>();
                m_p.Ui(() => answer(dlg));
            }
            m_p.WaitFor(() => bDone, "the closing handler");
            return args;
        }

        private Action<XtraFrmCloseOption> Answer(int nChoice, bool bRemember, string strButton = "确定")
        {
            return dlg =>
            {
                m_p.Find<RadioGroup>(dlg).SelectedIndex = nChoice;
                m_p.Find<CheckEdit>(dlg).Checked = bRemember;
                m_p.Find<SimpleButton>(dlg, b => b.Text == strButton).PerformClick();
            };
        }

        private static string CloseOpt()
        {
            return CommMethod.ReadValue("CLOSEOPT", "CloseOptTip", "0") + CommMethod.ReadValue("CLOSEOPT", "CloseOptValue", "0");
        }

        [Fact]
        public void J58_ClosingAsksThenMinimisesToTheTrayAndTheTrayShowsTheProgramAgain()
        {
            CommMethod.WriteValue("CLOSEOPT", "CloseOptTip", "0");
            try
            {
                // asked: minimise, remembered
                Assert.True(Closing(Answer(0, true)).Cancel);
                Assert.False(m_p.Ui(() => m_p.Main.ShowInTaskbar));
                Assert.Equal("已最小化到托盘", Balloon());
                Assert.Equal("10", CloseOpt());

                // remembered: minimised without asking
                Assert.True(Closing(null).Cancel);

                // tray menu 显示程序: back in the taskbar, the workspace as it was
                m_p.Click("显示程序");
                Assert.True(m_p.Ui(() => m_p.Main.ShowInTaskbar));
                Assert.True(m_p.Item("账户同步").Enabled);
            }
            finally
            {
                CommMethod.WriteValue("CLOSEOPT", "CloseOptTip", "0");
                CommMethod.WriteValue("CLOSEOPT", "CloseOptValue", "0");
                m_p.Ui(() => m_p.Main.ShowInTaskbar = true);
            }
        }

        [Fact]
        public void J58_CancelKeepsTheWindowAndAnExitChoiceLetsItClose()
        {
            CommMethod.WriteValue("CLOSEOPT", "CloseOptTip", "0");
            CommMethod.WriteValue("CLOSEOPT", "CloseOptValue", "0");
            try
            {
                // 取消: the window stays, nothing is stored
                Assert.True(Closing(Answer(1, true, "取消")).Cancel);
                Assert.Equal("00", CloseOpt());

                // 退出程序, not remembered: the window closes, and the next closing asks again
                Assert.False(Closing(Answer(1, false)).Cancel);
                Assert.Equal("01", CloseOpt());

                // tray menu 关闭设置: 退出程序 remembered, then closing asks nothing and lets the window close
                m_p.Click("关闭设置", false);
                XtraFrmCloseOption dlg = m_p.Dialog<XtraFrmCloseOption>();
                Assert.Equal("当您点击关闭按钮时，您希望：", m_p.Ui(() => m_p.Find<LabelControl>(dlg, l => l.Name == "lTip").Text));
                m_p.Ui(() => Answer(1, true)(dlg));
                Assert.Equal("11", CloseOpt());
                Assert.False(Closing(null).Cancel);
            }
            finally
            {
                CommMethod.WriteValue("CLOSEOPT", "CloseOptTip", "0");
                CommMethod.WriteValue("CLOSEOPT", "CloseOptValue", "0");
            }
        }
        #endregion
    }
}
