/*
 * Static helpers shared by the pages: script alerts, hashing, paging, random codes, text and date
 * formatting, client IP lookup, the admin login check and a host redirect. Only RndNum keeps
 * state, a shared Random. AdminCookie, GetUserIP and urlToMyWebSite read HttpContext.Current, so
 * they work only inside a request.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using RALVIBEX.Bll;

namespace RALVIBEX.Plant.FunClass
{
    /// <summary>
    /// 页面公用方法
    /// </summary>
    public class FunClass
    {
        /// <summary>
        /// 弹出提示
        /// </summary>
        public class Alart
        {
            public enum AlartState
            {
                提示,
                Warning,
                warning,
                infomation,
                Redirect,
                Success,
                Faile
            }

            public static void ShowAlart(HttpContext context, string msg, AlartState state)
            {
                ShowAlart(context, msg, state, "");
            }

            /// <summary>
            /// 显示 msg 后转到 url，url 为空时返回上一页；不结束响应
            /// </summary>
            public static void ShowAlart(HttpContext context, string msg, AlartState state, string url)
            {
                // JavaScriptStringEncode escapes quotes and backslashes, so a message or url such
                // as it's stays inside the single-quoted literal.
                string go = url == null || url == "" ? "history.back();" : "location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';";
                // The script is only appended to the output, so code after the call keeps running
                // and the rest of the page is still rendered.
                context.Response.Write("<script type=\"text/javascript\">alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');" + go + "</script>");
            }
        }

        /// <summary>
        /// 加密为大写十六进制：sha1 或 md5
        /// </summary>
        public static string Encrypt(string text, string type)
        {
            // Any type other than md5, in any letter case, selects SHA1.
            HashAlgorithm hash = type.ToLower() == "md5" ? (HashAlgorithm)MD5.Create() : SHA1.Create();
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash.ComputeHash(Encoding.UTF8.GetBytes(text)))
            {
                // X2 gives two uppercase hex digits per byte, so MD5 yields 32 characters and SHA1
                // yields 40.
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 把当前页的行绑定到 rep，返回分页链接 prefix+页码+.aspx（由 Global.asax 改写）
        /// </summary>
        public static string BindPage(Repeater rep, DataTable table, int count, int pageSize, string currentPage, int style, string prefix)
        {
            PagedDataSource pds = new PagedDataSource();
            pds.DataSource = table.DefaultView;
            pds.AllowPaging = true;
            pds.PageSize = pageSize;
            int page;
            // A missing, non-numeric or below-1 page becomes 1, and a page past the end is
            // clamped. For example, 32 rows with pageSize 15 give 3 pages, so "9" shows page 3.
            if (!int.TryParse(currentPage, out page) || page < 1)
                page = 1;
            if (page > pds.PageCount)
                page = pds.PageCount;
            pds.CurrentPageIndex = page - 1;
            rep.DataSource = pds;
            rep.DataBind();

            StringBuilder sb = new StringBuilder();
            // count is printed as given, while the page total comes from the rows in table.
            sb.Append("共" + count + "条 第" + page + "/" + pds.PageCount + "页 ");
            for (int i = 1; i <= pds.PageCount; i++)
            {
                if (i == page)
                    sb.Append("<b>" + i + "</b> ");
                else
                    sb.Append("<a href=\"" + prefix + i + ".aspx\">" + i + "</a> ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 随机字母与数字
        /// </summary>
        public class RndNum
        {
            private static Random rnd = new Random();

            public static string MyCode(int n)
            {
                // The alphabet leaves out I, O, 0 and 1, which leaves 32 characters. An n of 0 or
                // less returns an empty string.
                const string chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
                StringBuilder sb = new StringBuilder();
                // Random is not thread-safe and this instance is shared by all requests, so draws
                // are serialized under its lock.
                lock (rnd)
                {
                    for (int i = 0; i < n; i++)
                        sb.Append(chars[rnd.Next(chars.Length)]);
                }
                return sb.ToString();
            }
        }

        public class GetFileInfomation
        {
            /// <summary>
            /// 由扩展名得到文件类型名称
            /// </summary>
            public static string GetTypeName(string path)
            {
                // GetExtension includes the dot, so "a.MDB" becomes "mdb"; a path without an
                // extension gives an empty string.
                string ext = System.IO.Path.GetExtension(path).TrimStart('.').ToLower();
                switch (ext)
                {
                    case "mdb":
                        return "Access 数据库";
                    case "":
                        return "文件";
                    default:
                        return ext.ToUpper() + " 文件";
                }
            }
        }

        public class CutStr
        {
            public static string SubStr(string text, int n)
            {
                // Text longer than n is cut and gets "..." appended, so "abcdef" with n 3 gives
                // "abc...". Text of length n or less is returned unchanged.
                return text.Length > n ? text.Substring(0, n) + "..." : text;
            }
        }

        public class DateTimeFormat
        {
            public static string ShowDateTimeUSA(DateTime dt)
            {
                return dt.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public class FunCtrl
        {
            /// <summary>
            /// 链接类型名称：0 文字链接，1 图片链接
            /// </summary>
            public static string Links(object type, int style)
            {
                // Both the number 1 and the string "1" give 图片链接; any other value, null included,
                // gives 文字链接.
                return Convert.ToString(type) == "1" ? "图片链接" : "文字链接";
            }
        }

        public class GetGuestInfo
        {
            public static string GetUserIP()
            {
                HttpRequest request = HttpContext.Current.Request;
                // The forwarded header is preferred and returned as received. UserHostAddress is
                // used only when the header is absent or empty.
                string ip = request.ServerVariables["HTTP_X_FORWARDED_FOR"];
                if (ip == null || ip == "")
                    ip = request.UserHostAddress;
                return ip;
            }
        }

        /// <summary>
        /// 后台登录的 cookie info：与本会话登录时保存的值相同才算已登录，否则返回 null
        /// </summary>
        public static HttpCookie AdminCookie()
        {
            HttpContext context = HttpContext.Current;
            HttpCookie cookies = context.Request.Cookies["info"];
            // A cookie carried into another session is rejected, because that session's stored
            // value differs or is missing.
            if (cookies == null || context.Session == null || cookies.Value != (string)context.Session["info"])
                return null;
            return cookies;
        }

        /// <summary>
        /// Config.Web_Site 已设置且访问的不是该主机时，转到该网址
        /// </summary>
        public static void urlToMyWebSite()
        {
            t_ConfigQuery query = new t_ConfigQuery();
            query.connectionType = true;
            query.RunBusiness();
            if (query.Items.Tables[0].Rows.Count == 0)
                return;
            string site = query.Items.Tables[0].Rows[0]["Web_Site"].ToString().Trim();
            if (site == "")
                return;
            if (site.IndexOf("://") < 0)
                site = "http://" + site;
            HttpContext context = HttpContext.Current;
            // Authority includes the port, and the comparison ignores case, so only a different
            // host or port causes a redirect.
            if (string.Compare(new Uri(site).Authority, context.Request.Url.Authority, true) != 0)
            {
                // Redirect ends the current response, so the caller's remaining code does not run
                // after it.
                context.Response.Redirect(site);
            }
        }
    }
}
