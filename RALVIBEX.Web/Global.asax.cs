/*
 * Rewrites friendly page URLs to real .aspx pages with query strings at the start of each request.
 * Application_BeginRequest tests the raw URL against a fixed sequence of regex patterns, and every
 * match calls RewritePath. Each test uses the original URL rather than the rewritten path, so a
 * URL that matches several patterns is rewritten several times and the last match in the sequence
 * wins. Regex.Replace swaps only the matched part, so any folder prefix such as SelriVio/ stays in
 * the new path. The other application and session handlers contain no statements.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

namespace ASP
{
public class global_asax : System.Web.HttpApplication
{
    // 伪静态化处理
    void Application_BeginRequest(object sender, EventArgs e)
    {
        // RewritePath does not change this string, so every pattern below still sees the URL
        // exactly as the client sent it.
        string url = System.Web.HttpContext.Current.Request.RawUrl; //localhost:8888/about/culture.html
        //成功案例伪静态化
        string pattern0 = @"casePage(.[0-9]*).aspx";
        // The first '.' inside each group matches any character. That is why casePages3.aspx also
        // matches here and gives page=s3, before pattern4 rewrites it again to Admin_Case.aspx.
        string replacement0 = @"SuccCase.aspx?page=$1";
        if (Regex.IsMatch(url, pattern0, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl0 = Regex.Replace(url, pattern0, replacement0, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl0);
        }
        //文章伪静态化
        string pattern1 = @"infoPage(.[0-9]*).aspx";
        string replacement1 = @"Info.aspx?page=$1";
        // Under SelriVio/ pattern6 also matches, so an admin URL is rewritten again to
        // Admin_Info.aspx further down; a public URL stays on Info.aspx.
        if (Regex.IsMatch(url, pattern1, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl1 = Regex.Replace(url, pattern1, replacement1, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl1);
        }
        //文章详细页
        string pattern2 = @"info(.[0-9]*).aspx";
        // For info12.aspx, '.' takes 1 and [0-9]* takes 2, giving sn=12. infoPage3.aspx does not
        // match, because after the group the pattern needs one character and then aspx.
        string replacement2 = @"Info.aspx?sn=$1";
        if (Regex.IsMatch(url, pattern2, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl2 = Regex.Replace(url, pattern2, replacement2, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl2);
        }
        //后台管理员
        string pattern3 = @"adminPage(.[0-9]*).aspx";
        // adminPage5.aspx becomes Admin_Admin.aspx?action=mag&page=5. The fixed action=mag also
        // appears in patterns 4, 6, 7, 8 and 9.
        string replacement3 = @"Admin_Admin.aspx?action=mag&page=$1";
        if (Regex.IsMatch(url, pattern3, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl3 = Regex.Replace(url, pattern3, replacement3, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl3);
        }
        //后台成功案例
        string pattern4 = @"casePages(.[0-9]*).aspx";
        string replacement4 = @"Admin_Case.aspx?action=mag&page=$1";
        if (Regex.IsMatch(url, pattern4, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl4 = Regex.Replace(url, pattern4, replacement4, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl4);
        }
       
        string pattern5 = @"demand([0-9^a-z^A-Z]+)Page(.[0-9]*).aspx";
        // At least one letter or digit must sit between demand and Page, so demandNewsPage3.aspx
        // gives name=News&page=3. demandPage3.aspx fails here and is left to pattern8.
        string replacement5 = @"Admin_Demand.aspx?name=$1&page=$2";
        if (Regex.IsMatch(url, pattern5, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl5 = Regex.Replace(url, pattern5, replacement5, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl5);
        }
        #region 后台管理员
        // Only the admin folder's "SelriVio/infoPageN.aspx"; this block runs after pattern1, so
        // it decides where that URL finally goes.
        string pattern6 = @"SelriVio/infoPage(.[0-9]*).aspx";
        // SelriVio/infoPage3.aspx ends as SelriVio/Admin_Info.aspx?action=mag&page=3, and anything
        // before SelriVio is kept.
        string replacement6 = @"SelriVio/Admin_Info.aspx?action=mag&page=$1";
        if (Regex.IsMatch(url, pattern6, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl6 = Regex.Replace(url, pattern6, replacement6, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl6);
        }
        string pattern7 = @"newPage(.[0-9]*).aspx";
        // The pattern names no folder, so newPage2.aspx becomes Admin_New.aspx?action=mag&page=2
        // in whatever directory it was requested.
        string replacement7 = @"Admin_New.aspx?action=mag&page=$1";
        if (Regex.IsMatch(url, pattern7, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl7 = Regex.Replace(url, pattern7, replacement7, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl7);
}
        string pattern8 = @"demandPage(.[0-9]*).aspx";
        string replacement8 = @"Admin_Demand.aspx?action=mag&page=$1";
        if (Regex.IsMatch(url, pattern8, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl8 = Regex.Replace(url, pattern8, replacement8, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl8);
        }
        string pattern9 = @"linksPage(.[0-9]*).aspx";
        string replacement9 = @"Admin_Links.aspx?action=mag&page=$1";
        if (Regex.IsMatch(url, pattern9, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl9 = Regex.Replace(url, pattern9, replacement9, RegexOptions.Compiled | RegexOptions.IgnoreCase);
this.Context.RewritePath(newurl9);
        }
        //Info文章伪静态化
        string pattern10 = @"infoTypePage([0-9])(.[0-9]*).aspx";
        // The type is a single digit, and the page group needs at least one more character after
        // it. So infoTypePage25.aspx gives type=2&page=5.
        string replacement10 = @"Info.aspx?type=$1&page=$2";
        if (Regex.IsMatch(url, pattern10, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl10 = Regex.Replace(url, pattern10, replacement10, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl10);
        }
        string pattern10m = @"infoType(.[0-9]*).aspx";
        // infoType4.aspx gives type=4. infoTypePageN URLs do not match this pattern, so they keep
        // the rewrite from pattern10.
        string replacement10m = @"Info.aspx?type=$1";
        if (Regex.IsMatch(url, pattern10m, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl10m = Regex.Replace(url, pattern10m, replacement10m, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl10m);
        }
        //Info文章伪静态化tag
        string pattern10t = @"infoTag(.*)(.[0-9]*).aspx";
        // Because .* is greedy, group 2 takes only the last character before .aspx and the tag
        // takes the rest. For example, infoTagabc2.aspx gives tag=abc&page=2.
        string replacement10t = @"Info.aspx?tag=$1&page=$2";
        if (Regex.IsMatch(url, pattern10t, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl10t = Regex.Replace(url, pattern10t, replacement10t, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl10t);
        }
        //表单伪静态化
        string pattern11 = @"bookPage(.[0-9]*).aspx";
        string replacement11 = @"Book.aspx?page=$1";
        if (Regex.IsMatch(url, pattern11, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl11 = Regex.Replace(url, pattern11, replacement11, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl11);
        }
        //后台留言分页：放在 bookPage 之后，bookPagesN.aspx 由它决定
        string pattern12 = @"bookPages(.[0-9]*).aspx";
        // bookPages7.aspx first becomes Book.aspx?page=s7 through pattern11, then
        // Admin_Book.aspx?page=7 here.
        string replacement12 = @"Admin_Book.aspx?page=$1";
        if (Regex.IsMatch(url, pattern12, RegexOptions.Compiled | RegexOptions.IgnoreCase))
        {
            string newurl12 = Regex.Replace(url, pattern12, replacement12, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            this.Context.RewritePath(newurl12);
        }
    #endregion
    }

    /// <summary>
    /// This handler and the end, error and session handlers below hold no statements, so they add
    /// no behaviour at startup, shutdown, on errors or per session.
    /// </summary>
    void Application_Start(object sender, EventArgs e)
    {
        // 在应用程序启动时运行的代码
    }
    
    void Application_End(object sender, EventArgs e)
    {
        //  在应用程序关闭时运行的代码
    }
        
    void Application_Error(object sender, EventArgs e)
    { 
    }

    void Session_Start(object sender, EventArgs e) 
    {
        // 在新会话启动时运行的代码

    }

    void Session_End(object sender, EventArgs e) 
    {
        // 在会话结束时运行的代码。 
        // 注意: 只有在 Web.config 文件中的 sessionstate 模式设置为
        // InProc 时，才会引发 Session_End 事件。如果会话模式 
        //设置为 StateServer 或 SQLServer，则不会引发该事件。


    }
}
}
