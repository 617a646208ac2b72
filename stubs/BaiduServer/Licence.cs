// Plain stand-in for the outside servers the program talks to, written for this program (not a copy
// of any real service): the program maker's account/licence service (LoginKaiqi's login check and
// UpdateToService, AccExpireDeal's expiry query).
//
// Any method, any path under /licence/ (e.g. /licence/login, /licence/update, /licence/expire),
// any body: HTTP 200 {"status":"refused","code":"1"}. It always refuses, for every account; "1" is
// the code TransLoginKaiqiErr shows as 您登录的账户尚未开通!. Nothing it is sent changes that.
namespace BaiduServer
{
    using System.Net;
    using Newtonsoft.Json.Linq;

    public static class Licence
    {
        public static void Handle(HttpListenerContext ctx)
        {
            Http.Json(ctx, 200, new JObject { ["status"] = "refused", ["code"] = "1" });
        }
    }
}
