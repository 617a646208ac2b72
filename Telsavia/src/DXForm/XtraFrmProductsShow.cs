/*
 * Shows a fixed catalogue of installable products in a grid and drives each one through download,
 * install and status display. InitProductList fills a BindingList bound to the grid, and each
 * item's Status decides both the text of its link cell, written by FreshInstallStatus, and what a
 * click on that cell does. Clicks start an asynchronous HTTP download whose response and read
 * callbacks stream the file into the application's startup folder, update progress and finally
 * mark the item downloaded; installing runs the saved file on a worker thread and then rechecks
 * the install. Callbacks and the worker thread reach the grid only through Invoke with the
 * delegates built in the constructor. Several paths address a row by its list position (fixed
 * indices, a loop counter or iIndex), which matches the row handle because sorting is cleared
 * before binding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Net;
using System.IO;
using DataType;
using System.Diagnostics;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using CommonUtility;

namespace Telsavia.DXForm
{
    public partial class XtraFrmProductsShow : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Data source of the grid; each item's position is used as its row handle throughout, so
        /// items must not be reordered or inserted ahead of existing ones.
        /// </summary>
        BindingList<ProductShow> Products = new BindingList<ProductShow>();
        private Object _fob = new Object();

        /// <summary>
        /// Row focused when the user last clicked a download or install cell; FreshRow refocuses it
        /// after each progress update, and the link handler relabels this row.
        /// </summary>
        private int _lastFocusedRowHandle = -1;

        #region 更新行状态
        //更新行状态
        private delegate void DFreshInstallStatus(int iRow, ProductStatus status);
        /// <summary>
        /// Built in the constructor so background threads can pass it to Invoke with a row index
        /// and a status.
        /// </summary>
        DFreshInstallStatus pFreshInstallStatus;
        /// <summary>
        /// Translates a status into the label of row iRow through the column whose field name is
        /// ProductsDown. It touches the grid, so it must run on the UI thread; callbacks reach it
        /// through Invoke with pFreshInstallStatus. A status with no case leaves the label
        /// unchanged.
        /// </summary>
        private void FreshInstallStatus(int iRow, ProductStatus status)
        {
            switch (status)
            {
                case ProductStatus.AlreadyInstall:
                    gridView1.SetRowCellValue(iRow, ProductsDown.Name, "已安装");
                    break;
                // Download means the installer file is on disk, so the link offers installing.
                case ProductStatus.Download:
                    gridView1.SetRowCellValue(iRow, ProductsDown.Name, "安装");
                    break;
                // DownloadAbort is set while a download runs, so the link offers cancelling it.
                case ProductStatus.DownloadAbort:
                    gridView1.SetRowCellValue(iRow, ProductsDown.Name, "取消下载");
                    break;
                case ProductStatus.DownloadNormal:
                    gridView1.SetRowCellValue(iRow, ProductsDown.Name, "下载");
                    break;
                case ProductStatus.Installing:
                    gridView1.SetRowCellValue(iRow, ProductsDown.Name, "正在安装");
                    break;
                // NoExit is given to items without a download address; their label only says
                // nothing can be downloaded.
                case ProductStatus.NoExit:
                    gridView1.SetRowCellValue(iRow, ProductsDown.Name, "无下载");
                    break;
                default:
                    break;
            }
        }
        //更新行
        private delegate void DFreshRow(int iRow);
        /// <summary>
        /// Invoked from ReadCallback so progress reaches the grid on the UI thread.
        /// </summary>
        DFreshRow pFreshRow;
        /// <summary>
        /// Copies the item's ProductDownProgress, already set on the list item by the reading
        /// thread, back into its own cell so the progress bar for that row repaints. Exceptions are
        /// only logged, so a bad row handle does not propagate through Invoke and break the read
        /// loop.
        /// </summary>
        private void FreshRow(int iRow)
        {
            try
            {
                var product = gridView1.GetRow(iRow) as ProductShow;
                if (product != null)
                {
                    gridView1.SetRowCellValue(iRow, ProductDownProgress.Name, product.ProductDownProgress);
                    // Puts focus back on the row the user last clicked, so repeated progress
                    // updates leave that row focused.
                    gridView1.FocusedRowHandle = _lastFocusedRowHandle;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            
        }
        #endregion
        /// <summary>
        /// InitializeComponent must run first; the two delegates are then built once and reused for
        /// every Invoke from background threads.
        /// </summary>
        public XtraFrmProductsShow()
        {
            InitializeComponent();
            //更新行
            pFreshRow = new DFreshRow(FreshRow);
            //更新行状态
            pFreshInstallStatus = new DFreshInstallStatus(FreshInstallStatus);
        }
        //初始化产品信息
        public void InitProductList()
        {
            // 下载地址的主机（配置文件 [DOWNLOAD] Host）
            string strHost = CommMethod.ReadValue("DOWNLOAD", "Host", "downloads.example");
            // Each entry gets an iIndex equal to the position it is added at, 0 to 7, and later
            // code uses that number as its grid row; every download address is prefixed with the
            // host read above.
            ProductShow KeSogou = new ProductShow();
            KeSogou.ProductsName = "KSogou";
            KeSogou.ProductsDesc="  搜狗竞价助手\r\n\r\n" + "  唯一一款与搜狗后台无缝对接，可以精准、快速调价，搜狗竞价人员必备产品";
            KeSogou.ProcuctSize = "12.4M";
            KeSogou.iIndex = 0;
            KeSogou.Status = ProductStatus.DownloadNormal;
            KeSogou.ProductsUrl = "http://" + strHost + "/stable/sogou/KSogou_Setup_6.4.17.exe";
            Products.Add(KeSogou);
            ProductShow KHealth = new ProductShow();
            KHealth.ProductsName = "开启健康平台助手";
            KHealth.ProductsDesc="  百度健康平台助手\r\n\r\n" + "  百度健康平台的重要性不可言喻，软件可以时时跨地域管理百度健康平台关键词";
            KHealth.ProcuctSize = "13.6M";
            KHealth.iIndex = 1;
            KHealth.Status = ProductStatus.DownloadNormal;
            KHealth.ProductsUrl = "http://" + strHost + "/stable/Telsavia_Health/G/KESHSetup_10.0.4.exe";
            Products.Add(KHealth);
            ProductShow KToush = new ProductShow();
            KToush.ProductsName = "星辰外推助手";
            KToush.ProductsDesc = "  星辰外推助手\r\n\r\n" + "  高效精准的采集，外推人员结算管理，为您外推管理有的放矢";
            KToush.ProcuctSize = "8.4M";
            KToush.iIndex = 2;
            // Entries marked NoExit get no ProductsUrl; CheckInstall skips them and the link cell
            // draws them as plain text.
            KToush.Status = ProductStatus.NoExit;
            Products.Add(KToush);
            ProductShow KIntercept = new ProductShow();
            KIntercept.ProductsName = "KInterCept";
            KIntercept.ProductsDesc = "  防恶意点击\r\n\r\n" + "  采用人机交互管理、云服务、云计算，精准阻击每个恶意点击";
            KIntercept.ProcuctSize = "11.4M";
            KIntercept.iIndex = 3;
            KIntercept.Status = ProductStatus.DownloadNormal;
            KIntercept.ProductsUrl = "http://" + strHost + "/stable/KInterCept/KInterCept_Setup_1.5.5.exe";
            Products.Add(KIntercept);
            ProductShow Klive = new ProductShow();
            Klive.ProductsName = "KLIVE";
            Klive.ProductsDesc="  星辰在线客服\r\n\r\n" + "  链接网站访客与商家的桥梁，给您带来与客户沟通的便捷";
            Klive.ProcuctSize = "11.4M";
            Klive.iIndex = 4;
            Klive.Status = ProductStatus.DownloadNormal;
            Klive.ProductsUrl = "http://" + strHost + "/stable/klive/KLIVE_Setup_1.3.6.5342.exe";
            Products.Add(Klive);
            ProductShow kSeacrh = new ProductShow();
            kSeacrh.ProductsName = "360竞价助手";
            kSeacrh.ProductsDesc = "  360竞价助手\r\n\r\n" + "  为非医疗用户专业开发调价神器，为您360推广节约更多费用，带来更多访客流量";
            kSeacrh.ProcuctSize = "11.4M";
            kSeacrh.iIndex = 5;
            kSeacrh.Status = ProductStatus.NoExit;
            Products.Add(kSeacrh);
            ProductShow kGeitie = new ProductShow();
            kGeitie.ProductsName = "软文发布·新闻源发布";
            kGeitie.ProductsDesc="  软文发布·新闻源发布\r\n\r\n" + "  市场上使用最多，收录最高，媒体最多的平台 ";
            kGeitie.ProcuctSize = "11.4M";
            kGeitie.iIndex = 6;
            kGeitie.Status = ProductStatus.NoExit;
            Products.Add(kGeitie);
            ProductShow kQQMarketing = new ProductShow();
            kQQMarketing.ProductsName = "QQ营销";
            kQQMarketing.ProductsDesc="  QQ营销\r\n\r\n" + "  QQ营销-可以带来二次开发网站访客的便捷管理平台";
            kQQMarketing.ProcuctSize = "11.4M";
            kQQMarketing.iIndex = 7;
            kQQMarketing.Status = ProductStatus.NoExit;
            Products.Add(kQQMarketing);
            // Sorting is cleared before binding so row handles stay equal to list positions, which
            // ReadCallback, CheckInstall and InstallInThread rely on.
            gridView1.SortInfo.Clear();
            // Binding is the last step; call this before CheckInstall, which walks the same list
            // and writes into grid rows.
            gridControl1.DataSource = Products;
        }
        //检查是否已经安装
        public void CheckInstall()
        {
            // Row index kept in step with the list; it is advanced for every item, skipped or not,
            // at the bottom of the loop.
            int i = 0;
            foreach (ProductShow product in Products)
            {
                // Only downloadable items are rechecked; NoExit items, and items in the middle of
                // a download (DownloadAbort) or an install, keep their status.
                if (product.Status == ProductStatus.DownloadNormal ||
                        product.Status == ProductStatus.Download ||
                            product.Status == ProductStatus.AlreadyInstall)
                {
                    #region 检查是否已经安装
                    // An installed product is labelled installed even if its installer file is
                    // still in the startup folder.
                    if (CommonUtility.CommMethod.checkInstall(product.ProductsName))
                    {
                        product.Status = ProductStatus.AlreadyInstall;
                        // Called directly rather than through Invoke, so CheckInstall must run on
                        // the UI thread.
                        pFreshInstallStatus(i, ProductStatus.AlreadyInstall);
                    }
                    else
                    {
                        // Same path DownLoadFile saves to, for example a URL ending in /Setup.exe
                        // maps to StartupPath\Setup.exe. Only the file's existence is checked, not
                        // its size or completeness.
                        string dir = Path.Combine(Application.StartupPath, Path.GetFileName(product.ProductsUrl));
                        if (File.Exists(dir))
                        {
                            product.Status = ProductStatus.Download;
                            pFreshInstallStatus(i, ProductStatus.Download);
                        }
                        else
                        {
                            product.Status = ProductStatus.DownloadNormal;
                            pFreshInstallStatus(i, ProductStatus.DownloadNormal);
                        }
                    }
                    #endregion

                }
                i++;
            }
        }

        private void gridControl1_Click(object sender, EventArgs e)
        {
        }
        //完成下载
        private void DownloadUpgradeFileComplete(object sender, AsyncCompletedEventArgs e)
        {

        }
        /// <summary>
        /// Progress handler in the WebClient event shape; it stores the percentage on the list item
        /// at position 2 without refreshing the grid.
        /// </summary>
        private void DownloadUpgradeFileProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            Products[2].ProductDownProgress = e.ProgressPercentage;
        }

        /// <summary>
        /// Starts an asynchronous download of url and returns at once with the RequestState that
        /// tracks it; callers keep it in DownStatus so a later click can abort it. Any failure
        /// during setup is swallowed, so the returned state may be only partly filled, for example
        /// with no Request for a malformed URL or no FileStream when the file cannot be opened.
        /// </summary>
        DataType.RequestState DownLoadFile(string url)
        {
            RequestState pRequestState = new RequestState();
            try
            {
                HttpWebRequest request =
                    (HttpWebRequest)WebRequest.Create(new Uri(url));

                pRequestState.CurrentSize = 0;
                // Create buffer for reading the page.
                pRequestState.BUFFER_SIZE = 1024;
                // Each BeginRead fills at most BUFFER_SIZE bytes, so a download advances in chunks
                // of up to 1024 bytes and progress is reported once per chunk.
                pRequestState.BufferRead = new byte[pRequestState.BUFFER_SIZE];
                //Read内存缓冲
                pRequestState.Request = request;
                // The file name is the URL's last path segment; CheckInstall and both install
                // paths rebuild the path the same way, so all of them must keep agreeing on this
                // rule.
                pRequestState.SavePath = Path.Combine(Application.StartupPath, Path.GetFileName(url));
                pRequestState.FileStream = new FileStream(pRequestState.SavePath, FileMode.OpenOrCreate);

                // Returns immediately; ResponseCallback runs on a thread-pool thread when the
                // response arrives and carries on with the same state object.
                request.BeginGetResponse(new AsyncCallback(ResponseCallback), pRequestState);
            }
            catch
            {
            }
            return pRequestState;
        }
        /// <summary>
        /// Second stage of a download: ends the response request, keeps the response and its stream
        /// in the state so they can be closed on completion or on cancel, and issues the first read
        /// into the shared buffer. An exception here, such as the one Abort causes in
        /// EndGetResponse, is only logged and ends the chain.
        /// </summary>
        private void ResponseCallback(IAsyncResult asyncResult)
        {
            try
            {
                RequestState pRequestState = (RequestState)asyncResult.AsyncState;
                pRequestState.Response = (HttpWebResponse)pRequestState.Request.EndGetResponse(asyncResult);
                Stream pResponseStream = pRequestState.Response.GetResponseStream();
                pRequestState.ResponseStream = pResponseStream;
                pResponseStream.BeginRead(pRequestState.BufferRead, 0, pRequestState.BufferRead.Length,
                    new AsyncCallback(ReadCallback), pRequestState);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Read loop: each call finishes one read and, while bytes keep arriving, records them and
        /// schedules the next read with itself as callback, so reads run strictly one after another
        /// and the single buffer is never shared. A read of 0 bytes means the server has finished
        /// sending.
        /// </summary>
        private void ReadCallback(IAsyncResult asyncResult)
        {
            RequestState pRequestState = (RequestState)asyncResult.AsyncState;
            Stream pResponseStream = pRequestState.ResponseStream;

            try
            {
                int read = pResponseStream.EndRead(asyncResult);
                if (read > 0)
                {
                    pRequestState.CurrentSize += read;

                    #region 下载那个文件
                    // The row is chosen by a fragment of the file name in the request URL, not by
                    // the state object, so a URL matching none of these fragments is saved without
                    // progress or status updates. Progress is CurrentSize * 100 / ContentLength:
                    // 512000 bytes read of 1024000 gives 51200000 / 1024000 = 50 percent.
                    if (pRequestState.Request.RequestUri.AbsoluteUri.Contains("KInterCept_Setup"))
                    {
                        Products[3].ProductDownProgress = ((int)(pRequestState.CurrentSize * 100 / pRequestState.Response.ContentLength));
                        object[] objs = new object[] { 3 };
                        // Invoke blocks this thread until FreshRow has run on the UI thread, so
                        // the next read is not issued before the grid shows the new value.
                        this.Invoke(pFreshRow, objs);
                    }
                    else if (pRequestState.Request.RequestUri.AbsoluteUri.Contains("KSogou_Setup"))
                    {
                        Products[0].ProductDownProgress = ((int)(pRequestState.CurrentSize * 100 / pRequestState.Response.ContentLength));
                        object[] objs = new object[] { 0 };
                        this.Invoke(pFreshRow, objs);
                    }
                    else if (pRequestState.Request.RequestUri.AbsoluteUri.Contains("KESHSetup"))
                    {
                        Products[1].ProductDownProgress = ((int)(pRequestState.CurrentSize * 100 / pRequestState.Response.ContentLength));
                        object[] objs = new object[] { 1 };
                        this.Invoke(pFreshRow, objs); 
                    }
                    else if (pRequestState.Request.RequestUri.AbsoluteUri.Contains("KLIVE_Setup"))
                    {
                        Products[4].ProductDownProgress = ((int)(pRequestState.CurrentSize * 100 / pRequestState.Response.ContentLength));
                        object[] objs = new object[] { 4 };
                        this.Invoke(pFreshRow, objs);
                    }
                    #endregion
                    // The chunk is written after the row update and before the next read reuses
                    // BufferRead.
                    pRequestState.FileStream.Write(pRequestState.BufferRead, 0, read);

                    pResponseStream.BeginRead(pRequestState.BufferRead, 0,
                        pRequestState.BufferRead.Length,
                        new AsyncCallback(ReadCallback), pRequestState);
                }
                else
                {

                    #region 下载那个文件
                    // At end of stream the item becomes Download, so its link now offers
                    // installing.
                    if (pRequestState.Request.RequestUri.AbsoluteUri.Contains("KInterCept_Setup"))
                    {
                        Products[3].Status = ProductStatus.Download;
                        object[] objs = new object[] { 3, ProductStatus.Download };
                        this.Invoke(pFreshInstallStatus, objs);
                    }
                    else if (pRequestState.Request.RequestUri.AbsoluteUri.Contains("KSogou_Setup"))
                    {
                        Products[0].Status = ProductStatus.Download;
                        object[] objs = new object[] { 0, ProductStatus.Download };
                        this.Invoke(pFreshInstallStatus, objs);
                    }
                    else if (pRequestState.Request.RequestUri.AbsoluteUri.Contains("KESHSetup"))
                    {
                        Products[1].Status = ProductStatus.Download;
                        object[] objs = new object[] { 1, ProductStatus.Download };
                        this.Invoke(pFreshInstallStatus, objs);
                    }
                    else if (pRequestState.Request.RequestUri.AbsoluteUri.Contains("KLIVE_Setup"))
                    {
                        Products[4].Status = ProductStatus.Download;
                        object[] objs = new object[] { 4, ProductStatus.Download };
                        this.Invoke(pFreshInstallStatus, objs);
                    }
                    #endregion
                    // Closing the file flushes buffered bytes and releases the handle before the
                    // installer can be started from it.
                    pRequestState.Response.Close();
                    pRequestState.FileStream.Close();
                }
            }
            catch (Exception ex)
            {
                // Any error ends the read chain, since no further read is scheduled, and is only
                // logged; the row keeps whatever status it had.
                Console.WriteLine(ex.ToString());
            }
            
        }
        /// <summary>
        /// Hidden buttons start downloads at fixed addresses and drop the returned state, so no
        /// item's DownStatus holds these downloads; progress still reaches a row through the URL
        /// matching in ReadCallback.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            DownLoadFile("http://downloads.example/stable/sogou/KSogou_Setup_6.4.17.exe");
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            DownLoadFile("http://downloads.example/stable/KInterCept/KInterCept_Setup_1.5.5.exe");
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            DownLoadFile("http://downloads.example/stable/KInterCept/KInterCept_Setup_1.5.5.exe");
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            DownLoadFile("http://downloads.example/stable/Telsavia_Health/G/KESHSetup_10.0.4.exe");
        }

        /// <summary>
        /// Handles the button editor of the ProductsInstall column for the focused item: a
        /// downloaded item has its installer started directly on the UI thread, a running download
        /// is aborted and its streams closed with the partial file kept, and an idle item starts
        /// downloading. With no focused row, product is null and the exception is only logged.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                var selectedRow = gridView1.GetRow(gridView1.FocusedRowHandle);
                _lastFocusedRowHandle = gridView1.FocusedRowHandle;
                var product = selectedRow as ProductShow;
                switch (product.Status)
                {
                    case ProductStatus.Download:
                        {
                            string dir = Path.Combine(Application.StartupPath, Path.GetFileName(product.ProductsUrl));
                            Process.Start(dir);
                            break;
                        }
                    case ProductStatus.DownloadAbort:
                        {
                            string dir = Path.Combine(Application.StartupPath, Path.GetFileName(product.ProductsUrl));
                            // Each part of DownStatus is checked separately because DownLoadFile
                            // may have failed before setting it, or the response may not have
                            // arrived yet.
                            if (product.DownStatus.Request != null)
                            {
                                // Abort stops the pending request so the callback chain ends;
                                // closing the streams afterwards releases the partial file.
                                product.DownStatus.Request.Abort();

                            }
                            if (product.DownStatus.Response != null)
                            {
                                product.DownStatus.Response.Close();
                            }
                            if (product.DownStatus.ResponseStream != null)
                            {
                                product.DownStatus.ResponseStream.Close();
                                product.DownStatus.ResponseStream.Dispose();
                            }
                            if (product.DownStatus.FileStream != null)
                            {
                                product.DownStatus.FileStream.Close();
                                product.DownStatus.FileStream.Dispose();
                            }
                            product.Status = ProductStatus.DownloadNormal;
                            break;
                        }
                    case ProductStatus.DownloadNormal:
                        {
                            RequestState pRequestState = DownLoadFile(product.ProductsUrl);
                            product.DownStatus = pRequestState;
                            // Status moves to DownloadAbort as soon as the request starts, before
                            // any data arrives, so the next click on this row cancels it.
                            product.Status = ProductStatus.DownloadAbort;
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            
        }

        /// <summary>
        /// Custom painting of the link column: for installed items and items with nothing to
        /// download, the label is drawn as plain text and Handled skips the default hyperlink
        /// painting, so these cells do not look like links. Other statuses fall through to normal
        /// painting; a row that is not a ProductShow throws and is only logged.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.Name.Equals(ProductsDown.Name))
                {
                    var clickRow = gridView1.GetRow(e.RowHandle);
                    var product = clickRow as ProductShow;
                    HyperLinkEditViewInfo info= (HyperLinkEditViewInfo)((GridCellInfo)e.Cell).ViewInfo;
                    switch (product.Status)
                    {
                        case ProductStatus.AlreadyInstall:
                            {
                                e.Cache.GetPen(Color.FromArgb(150,150,150));
                                e.Appearance.DrawString(e.Cache, e.DisplayText, e.Bounds);
                                e.Handled = true;
                            }
                            break;
                        case ProductStatus.Download:
                            break;
                        case ProductStatus.DownloadAbort:
                            break;
                        case ProductStatus.DownloadNormal:
                            break;
                        case ProductStatus.Installing:
                            break;
                        case ProductStatus.NoExit:
                            {
                                e.Cache.GetPen(Color.FromArgb(150, 150, 150));
                                e.Appearance.DrawString(e.Cache, e.DisplayText, e.Bounds);
                                e.Handled = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            
        }

        /// <summary>
        /// Main action behind the ProductsDown link, a small state machine on the focused item's
        /// Status. DownloadNormal starts a download and moves to DownloadAbort; DownloadAbort
        /// cancels it, deletes the partial file and returns to DownloadNormal; Download moves to
        /// Installing and runs the installer on a worker thread. The row's label is then rewritten
        /// from the new status.
        /// </summary>
        private void repositoryItemHyperLinkEdit1_Click(object sender, EventArgs e)
        {
            try
            {
                var selectedRow = gridView1.GetRow(gridView1.FocusedRowHandle);
                // Saved before acting so FreshRow and the final relabel use this row even if focus
                // moves while a download runs.
                _lastFocusedRowHandle = gridView1.FocusedRowHandle;
                var product = selectedRow as ProductShow;
                switch (product.Status)
                {
                    case ProductStatus.Download://安装
                        {
                            product.Status = ProductStatus.Installing;
                            FreshInstallStatus(_lastFocusedRowHandle, ProductStatus.Installing);
                            // A separate thread is used because InstallInThread waits for the
                            // installer to exit, which would otherwise block the UI thread.
                            System.Threading.Thread workThreadEx = new System.Threading.Thread
                                (new System.Threading.ParameterizedThreadStart(InstallInThread));
                            workThreadEx.Start(product);
                        }
                        break;
                    case ProductStatus.DownloadAbort:
                        {
                            string dir = Path.Combine(Application.StartupPath, Path.GetFileName(product.ProductsUrl));
                            if (product.DownStatus.Request != null)
                            {
                                product.DownStatus.Request.Abort();

                            }
                            if (product.DownStatus.Response != null)
                            {
                                product.DownStatus.Response.Close();
                            }
                            if (product.DownStatus.ResponseStream != null)
                            {
                                product.DownStatus.ResponseStream.Close();
                                product.DownStatus.ResponseStream.Dispose();
                            }
                            if (product.DownStatus.FileStream != null)
                            {
                                product.DownStatus.FileStream.Close();
                                product.DownStatus.FileStream.Dispose();
                            }
                            product.Status = ProductStatus.DownloadNormal;
                            if (File.Exists(dir))
                            {
                                // Deleting the partial file keeps CheckInstall from later treating
                                // it as a finished download, since CheckInstall only tests that
                                // the file exists.
                                File.Delete(dir);
                            }
                            break;
                        }
                    case ProductStatus.DownloadNormal:
                        {
                            RequestState pRequestState = DownLoadFile(product.ProductsUrl);
                            product.DownStatus = pRequestState;
                            product.Status = ProductStatus.DownloadAbort;
                            break;
                        }
                    default:
                        break;
                }
                // Runs on every path; for statuses without a case above (AlreadyInstall, NoExit,
                // Installing) it rewrites the existing label.
                FreshInstallStatus(_lastFocusedRowHandle, product.Status);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            
        }

        /// <summary>
        /// Worker-thread body: starts the saved installer, waits for it to exit, then asks
        /// checkInstall whether the product is now installed and reports AlreadyInstall or
        /// Download. Rows are addressed by product.iIndex, which equals the row handle because
        /// items were added in iIndex order and sorting is cleared. Every grid update goes through
        /// Invoke since this is not the UI thread.
        /// </summary>
        private void InstallInThread(object data)
        {
            ProductShow product = data as ProductShow;
            string strFile = Path.Combine(Application.StartupPath, Path.GetFileName(product.ProductsUrl));

            System.Diagnostics.ProcessStartInfo sParam = new ProcessStartInfo();
            sParam.FileName = strFile;
            Process p;
            try
            {
                p = Process.Start(sParam);
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                // Process.Start throws Win32Exception when the file cannot be found or run; the
                // item returns to Download so the user can try again.
                Console.WriteLine("系统找不到指定的程序文件。/r{0}", e);
                product.Status = ProductStatus.Download;
                object[] objarr = new object[] { product.iIndex, ProductStatus.Download };
                this.Invoke(pFreshInstallStatus, objarr);
                return;
            }

            // A timeout of -1 waits with no time limit, blocking only this worker thread.
            p.WaitForExit(-1);
            if (!p.HasExited)
            {
                Console.WriteLine("由主程序强行终止外部程序的运行！");
                product.Status = ProductStatus.Download;
                object[] objarr = new object[] { product.iIndex, ProductStatus.Download };
                this.Invoke(pFreshInstallStatus, objarr);
                p.Kill();
            }
            else
            {
                // The result is judged by checking the product name again, not by the installer's
                // exit code, so a setup that was cancelled leaves the item at Download.
                if (CommonUtility.CommMethod.checkInstall(product.ProductsName))
                {
                    product.Status = ProductStatus.AlreadyInstall;
                    object[] objarr = new object[] { product.iIndex, ProductStatus.AlreadyInstall};
                    this.Invoke(pFreshInstallStatus, objarr);
                }
                else
                {
                    product.Status = ProductStatus.Download;
                    object[] objarr = new object[] { product.iIndex, ProductStatus.Download };
                    this.Invoke(pFreshInstallStatus, objarr);
                }
            }
        }
    }
}
