/*
 * Carries one keyword's targeted group-net settings: whether group net is on, the group list as a
 * string, the setting policy, and a flag marking whether these options were edited.
 */
using DataType;

namespace Telsavia.GroupHtml
{
    class AccGroupNetOptData
    {
        private bool _bEnableGroupNet;   //该关键词是否开启群网
        private string _groupNet = string.Empty;//定向群网

        private DataType.KES_GROUPSITE_OPT.Policy _policy; //定向群网设置策略
        private bool _bOptChanged; //定向群网是否发生过改变，定向群网是否被修改

        public AccGroupNetOptData()
        {

        }

        /// <summary>
        /// Copies the three values from a KES_GROUPSITE_OPT. OptChanged is not set here, so it
        /// stays false until it is set through its property.
        /// </summary>
        public AccGroupNetOptData(KES_GROUPSITE_OPT opt)
        {
            _bEnableGroupNet = opt.UseGroup;
            _groupNet = opt.GetGroupList;
            _policy = opt.GetPolicy;
        }

        public bool EnableGroupNet
        {
            get { return _bEnableGroupNet; }
            set { _bEnableGroupNet = value; }
        }

        public string GroupNet
        {
            get { return _groupNet; }
            set { _groupNet = value; }
        }

        public KES_GROUPSITE_OPT.Policy Policy
        {
            get { return _policy; }

            set { _policy = value; }
        }

        public bool OptChanged
        {
            get { return _bOptChanged; }

            set { _bOptChanged = value; }
        }
    }
}
