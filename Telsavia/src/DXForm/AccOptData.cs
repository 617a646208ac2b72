/*
 * Carries account option values as plain get/set properties: a domain string, a debar-domain
 * string, a token string and a changed flag. The strings start empty and the flag starts false.
 */
namespace Telsavia.DXForm
{
    class AccOptData
    {
        private string _domain = string.Empty;
        private string _debarDomain = string.Empty;
        private string _tokenValue = string.Empty;
        /// <summary>
        /// No setter in this class touches this flag, so code that changes the other values must
        /// set OptChanged itself.
        /// </summary>
        private bool _bOptChanged = false;

        public string Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }

        public string DebarDomain
        {
            get { return _debarDomain; }
            set { _debarDomain = value; }
        }

        public string TokenValue
        {
            get { return _tokenValue; }
            set { _tokenValue = value; }
        }

        public bool OptChanged
        {
            get { return _bOptChanged; }
            set { _bOptChanged = value; }
        }
    }
}
