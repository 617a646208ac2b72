/*
 * Holds one product row for display: its name, description, size, URL, download progress and
 * install status. The image and download-label getters recompute their values on each read from
 * the product name and the status. Each recomputed value overwrites its backing field, so a value
 * passed to those setters survives only when no case matches. Icons come from static resource
 * images that all instances share.
 */
using System.Drawing;

namespace DataType
{
    public class ProductShow
    {
        /// <summary>
        /// These static images are loaded from the assembly's resources when the type is first
        /// initialized, and every instance shares them.
        /// </summary>
        static public Image imgHealth = CommonUtility.Properties.Resources.Health;
        static public Image imgSougo = CommonUtility.Properties.Resources.Sougo;
        static public Image imgKPop = CommonUtility.Properties.Resources.Kpop;
        static public Image imgKInerCept = CommonUtility.Properties.Resources.KInerCept;

        static public Image img360 = CommonUtility.Properties.Resources._360_ico;
        static public Image imgQQ = CommonUtility.Properties.Resources.QQ_ico;
        static public Image imgRW = CommonUtility.Properties.Resources.rw_ico;
        static public Image imgWX = CommonUtility.Properties.Resources.wx_ico;
        static public Image imgZX = CommonUtility.Properties.Resources.zx_ico;

        /// <summary>
        /// A new product starts as not installed, so ProductsDown returns the download label until
        /// Status changes.
        /// </summary>
        private ProductStatus _status = ProductStatus.nonInstall;
        private string _productsName = "";//产品名称
        private string _productsDesc = "";//产品描述
        private string _productSize = "";//产品大小
        public int iIndex;

        private string _productsUrl = "";//产品下载地址
        private string _productsDown = "";//下载状态
        private int _productDownProgress = 0;//下载进度
        private Image _productsImage;//产品图标
        public RequestState DownStatus;

        public ProductStatus Status
        {
            get { return _status; }
            set { this._status = value; }
        }


        /// <summary>
        /// Changing the name changes which icon ProductsImage returns the next time it is read.
        /// </summary>
        public string ProductsName
        {
            get { return _productsName; }
            set { this._productsName = value; }
        }
        public string ProductsDesc
        {
            get { return _productsDesc; }
            set { this._productsDesc = value; }
        }
        /// <summary>
        /// The size is stored as free text, with no parsing or units applied.
        /// </summary>
        public string ProcuctSize
        {
            set { this._productSize = value; }
            get { return _productSize; }
        }

        public int ProductDownProgress
        {
            // Progress is stored exactly as given, with no range check.
            set { this._productDownProgress = value;}
            get 
            {
                return _productDownProgress;
            }
        }

        public Image ProductsImage
        {
            
            set { this._productsImage = value; }
            get 
            {
                // The name must match exactly, including case. For an unknown name the getter
                // returns whichever image was last set or assigned, which is null if none ever
                // was.
                switch (_productsName)
                {
                    case "开启健康平台助手":
                        _productsImage = imgHealth;
                        break;

                    case "KSogou":
                        _productsImage = imgSougo;
                        break;
                    case "开启外推助手":
                        _productsImage = imgKPop;
                        break;
                    case "KInterCept":
                        _productsImage = imgKInerCept;
                        break;
                    case "QQ营销":
                        _productsImage = imgQQ;
                        break;
                    case "软文发布·新闻源发布":
                        _productsImage = imgRW;
                        break;
                    case "微信营销":
                        _productsImage = imgWX;
                        break;
                    case "360竞价助手":
                        _productsImage = img360;
                        break;
                    case "KLIVE":
                        _productsImage = imgZX;
                        break;
                }
                return _productsImage; 
            }
        }

        public string ProductsDown
        {
            set
            {
                _productsDown = value;
            }
            get 
            {
                // Each listed case overwrites the backing field, so the setter's value is returned
                // only when Status holds a value outside these cases. For example, downloading
                // yields the cancel label, so the row offers to cancel the download.
                switch (_status)
                { 
                    case ProductStatus.allreadyInstall:
                        _productsDown = "已安装";
                        break;
                    case ProductStatus.downloaded:
                        _productsDown = "安装";
                        break;
                    case ProductStatus.downloading:
                        _productsDown = "取消";
                        break;
                    case ProductStatus.nonInstall:
                        _productsDown = "下载";
                        break;
                    case ProductStatus.installing:
                        _productsDown = "正在安装";
                        break;
                    case ProductStatus.none:
                        _productsDown = "无下载";
                        break;
                }
                return _productsDown;
            }
        }

        /// <summary>
        /// 是否安装（表格的“是否安装”列）
        /// </summary>
        public string ProductsInstall
        {
            // Only allreadyInstall counts as installed here, so downloaded and installing products
            // still show as not installed.
            get { return _status == ProductStatus.allreadyInstall ? "已安装" : "未安装"; }
        }

        public string ProductsUrl
        {
            // The URL is stored as given, without validation.
            set { this._productsUrl = value; }
            get { return _productsUrl;}
        }
    }
}
