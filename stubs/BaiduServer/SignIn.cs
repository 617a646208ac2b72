// Plain stand-in for the outside servers the program talks to, written for this program (not a copy
// of any real service): the ad platform's sign-in and its sessions.
//
// All answers are HTTP 200, JSON. Errors: {"status":"error","error":E}, E →  ObroTra.LoginError:
//   "password" (unknown name or wrong password) → LOGIN_ERROR_USERNAME / PasswordError
//   "answer"   (wrong security answer)          → LOGIN_ERROR_ANWSER / CaptError
//   "captcha"  (wrong captcha)                  → LOGIN_ERROR_VERCODE / ImageError
//   "sms"      (wrong SMS code)                 → LOGIN_ERROR_MOBILE_VERCODE / PhoneError
//   "loginid"  (unknown or used login id)       → LOGIN_ERROR_EXCEPTION / NoDefineError
// POST /passport/login   {"username","password"[,"captcha"]}
//   → {"status":"question","loginid":L,"question":Q}   go on with /passport/answer
//   → {"status":"captcha"}  after 3 wrong passwords in a row the account needs a captcha
//      (LoginingStatus ImageVreifyCode): GET /passport/captcha?username=N gives it as text/plain
//      (the stand-in's image); send the login again with "captcha". A wrong one gives a new code.
// POST /passport/answer  {"loginid","answer"}
//   → success (below), or {"status":"sms","loginid":L} when the account checks the phone
//      (LoginingStatus PhoneVreifyCode): the code goes to the server's console output.
// POST /passport/sms     {"loginid","code"} → success or error "sms".
// A login id serves one answer (or one SMS code); after an error the sign-in starts again.
// Success: {"status":"ok","username","userid","token","domain","session"} with the cookie
//   Set-Cookie: SESSIONID=<session>; Path=/   → userid = SingleAccount strId, token = strToken,
//   domain = the account's display domain (strDomain).
// A session ends after 30 minutes without a request, or when the server stops.
namespace BaiduServer
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using Newtonsoft.Json.Linq;

    public class Session
    {
        public string Id;
        public string Token;
        public Account Account;
        public DateTime LastSeen;
    }

    public class SignIn
    {
        private static readonly TimeSpan IdleLimit = TimeSpan.FromMinutes(30);
        private readonly Store m_store;
        private readonly Random m_random = new Random();
        private readonly Dictionary<string, Session> m_sessions = new Dictionary<string, Session>();
        /// <summary>
        /// login id → account, while its answer or SMS code is awaited.
        /// </summary>
        private readonly Dictionary<string, Account> m_pending = new Dictionary<string, Account>();
        private readonly Dictionary<string, int> m_failCount = new Dictionary<string, int>();
        private readonly Dictionary<string, string> m_captcha = new Dictionary<string, string>();
        private readonly Dictionary<string, string> m_sms = new Dictionary<string, string>();

        public SignIn(Store store)
        {
            m_store = store;
        }

        public void Handle(HttpListenerContext ctx, string strStep)
        {
            if (strStep == "captcha")
            {
                string strCode;
                lock (this)
                {
                    m_captcha.TryGetValue(Http.Query(ctx, "username"), out strCode);
                }
                Http.Write(ctx, strCode == null ? 404 : 200, "text/plain; charset=utf-8", strCode ?? "");
                return;
            }
            JObject req = Http.ReadJson(ctx);
            JObject answer;
            string strCookie = null;
            lock (this)
            {
                if (strStep == "login")
                {
                    answer = Login((string)req["username"], (string)req["password"], (string)req["captcha"]);
                }
                else if (strStep == "answer" || strStep == "sms")
                {
                    answer = Confirm(strStep, (string)req["loginid"], (string)(strStep == "answer" ? req["answer"] : req["code"]));
                }
                else
                {
                    Http.Json(ctx, 404, Http.Status("404", "no such path"));
                    return;
                }
                if ((string)answer["status"] == "ok")
                {
                    strCookie = "SESSIONID=" + answer["session"] + "; Path=/";
                }
            }
            Http.Json(ctx, 200, answer, strCookie);
        }

        private JObject Login(string strName, string strPwd, string strCaptcha)
        {
            Account acc = m_store.FindAccount(strName ?? "");
            string strCode;
            if (acc != null && m_captcha.TryGetValue(acc.username, out strCode))
            {
                if (string.IsNullOrEmpty(strCaptcha))
                {
                    return new JObject { ["status"] = "captcha" };
                }
                if (strCaptcha != strCode)
                {
                    m_captcha[acc.username] = NewCode(4);
                    return Error("captcha");
                }
            }
            if (acc == null || acc.password != strPwd)
            {
                if (acc != null)
                {
                    int nFails;
                    m_failCount.TryGetValue(acc.username, out nFails);
                    m_failCount[acc.username] = ++nFails;
                    if (nFails >= 3)
                    {
                        m_captcha[acc.username] = NewCode(4);
                    }
                }
                return Error("password");
            }
            m_failCount.Remove(acc.username);
            m_captcha.Remove(acc.username);
            string strLoginId = NewCode(16);
            m_pending[strLoginId] = acc;
            return new JObject { ["status"] = "question", ["loginid"] = strLoginId, ["question"] = acc.question };
        }

        private JObject Confirm(string strStep, string strLoginId, string strValue)
        {
            Account acc;
            if (strLoginId == null || !m_pending.TryGetValue(strLoginId, out acc))
            {
                return Error("loginid");
            }
            m_pending.Remove(strLoginId);
            if (strStep == "answer")
            {
                if ((strValue ?? "").Trim() != acc.answer)
                {
                    return Error("answer");
                }
                if (acc.phoneCheck)
                {
                    string strNewId = NewCode(16);
                    m_pending[strNewId] = acc;
                    m_sms[acc.username] = NewCode(6);
                    Console.WriteLine("[sms] " + acc.username + ": " + m_sms[acc.username]);
                    return new JObject { ["status"] = "sms", ["loginid"] = strNewId };
                }
            }
            else
            {
                string strCode;
                if (!m_sms.TryGetValue(acc.username, out strCode) || strCode != strValue)
                {
                    return Error("sms");
                }
                m_sms.Remove(acc.username);
            }
            Session s = new Session { Id = NewCode(32), Token = NewCode(16), Account = acc, LastSeen = DateTime.UtcNow };
            m_sessions[s.Id] = s;
            return new JObject
            {
                ["status"] = "ok",
                ["username"] = acc.username,
                ["userid"] = acc.userid.ToString(),
                ["token"] = s.Token,
                ["domain"] = acc.domain,
                ["session"] = s.Id
            };
        }

        /// <summary>
        /// The live session of the request's SESSIONID cookie; null when it is unknown or expired, the
        /// request then answered with HTTP 401.
        /// </summary>
        public Session Check(HttpListenerContext ctx)
        {
            string strId = Http.Cookie(ctx, "SESSIONID");
            lock (this)
            {
                Session s;
                if (strId != null && m_sessions.TryGetValue(strId, out s))
                {
                    if (DateTime.UtcNow - s.LastSeen <= IdleLimit)
                    {
                        s.LastSeen = DateTime.UtcNow;
                        return s;
                    }
                    m_sessions.Remove(strId);
                }
            }
            Http.Json(ctx, 401, Http.Status("401", "session"));
            return null;
        }

        private static JObject Error(string strError)
        {
            return new JObject { ["status"] = "error", ["error"] = strError };
        }

        private string NewCode(int nLength)
        {
            const string digits = "0123456789abcdef";
            char[] code = new char[nLength];
            for (int i = 0; i < nLength; i++)
            {
                code[i] = digits[m_random.Next(nLength <= 6 ? 10 : 16)];
            }
            return new string(code);
        }
    }
}
