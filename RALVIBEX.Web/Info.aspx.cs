/*
 * Serves the information centre in two modes chosen by the query string. With "sn" set, BindOne
 * renders one article and computes its new click count, then ClickAddOne writes that count back.
 * Without it, BindList filters by type and tag and pages 15 rows at a time through BindPage.
 * BindType renders the type bar with the current type highlighted, and the page title takes the
 * article title when one was found. The public helpers below return HTML fragments built from
 * strings passed in.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;

using RALVIBEX.Bll;
using RALVIBEX.Dal;
using RALVIBEX.Entitys;

public partial class Info : RALVIBEX.Plant.PageBase.PageHeader
{
    private string strSn = "";            // 流水号
    private string currPage = "";         // 分页
    /// <summary>
    /// "0" stands for all types: BindList sends it as an empty Types value, and BindType highlights
    /// the "all" link.
    /// </summary>
    private string strType = "0";         // 类型
    /// <summary>
    /// URL-decoded from the query string, then used as the Title filter and, re-encoded as UTF-8,
    /// in the pager prefix.
    /// </summary>
    public string tag = "";               // tag
    /// <summary>
    /// Set only by BindOne to the stored Click value plus one, so ClickAddOne must run after
    /// BindOne.
    /// </summary>
    private int intClick;                 // 点击
    public string _BindType = "";         // 绑定类型
    /// <summary>
    /// Holds the article title found by BindOne; it stays empty in list mode and on postbacks.
    /// </summary>
    private string key = "";              // 关键字
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["sn"] != null)
        {
            strSn = Request.QueryString["sn"].Trim();
        }
        if (Request.QueryString["page"] != null)
        {
            currPage = Request.QueryString["page"].Trim();
        }
        if (Request.QueryString["type"] != null)
        {
            strType = Request.QueryString["type"].Trim();
        }
        if (Request.QueryString["tag"] != null)
        {//tag
            tag = Request.QueryString["tag"].Trim();
            // Decoded as UTF-8; BindList encodes it again with the same encoding when it builds
            // the pager prefix.
            tag = HttpUtility.UrlDecode(tag, Encoding.UTF8);
        }
        if (!IsPostBack)
        {
            if (strSn != "")
            {
                lbInfo.Text = BindOne();
                // Must follow BindOne, since it writes the intClick value that BindOne computed.
                ClickAddOne();
            }
            else
            {
                lbInfo.Text = BindList();
            }
            _BindType = BindType();
        }
        // For an article titled "News", the title becomes "News-" followed by MTitle and the
        // section suffix; with no article found it starts directly with MTitle.
        if (key != "")
        {
            key += "-";
        }
        Title = key + RALVIBEX.Plant.MethodClass.MethodClass.MTitle + "-资讯中心";

    }
    // 绑定列表
    public string BindList()
    {
        StringBuilder str = new StringBuilder();
        try
        {
            t_InfoObj.FileterSql filter = new t_InfoObj.FileterSql();//条件
            t_InfoQueryView items = new t_InfoQueryView();
            filter.OrderByField = "Sn";
            filter.OrderBySort = "DESC";
            // Type "0" is sent as an empty Types value; any other value is passed through as
            // given.
            filter.Types = strType == "0" ? "" : strType;
            filter.Title = tag;
            items.connectionType = true;
            items.Filter = filter;
            items.RunBusiness();
            if (items.Items.Tables[0].Rows.Count > 0)
            {
                //二级类分页
                if (tag != "")
                {
                    MyPage.Text = RALVIBEX.Plant.FunClass.FunClass.BindPage(RepList, items.Items.Tables[0], items.Items.Tables[0].Rows.Count, 15, currPage, 0, "infoTag" + HttpUtility.UrlEncode(tag, Encoding.UTF8));
                }
                else
                {
                    // With type 3 the prefix becomes "infoTypePage3", which keeps the type in the
                    // pager links.
                    MyPage.Text = RALVIBEX.Plant.FunClass.FunClass.BindPage(RepList, items.Items.Tables[0], items.Items.Tables[0].Rows.Count, 15, currPage, 0, "infoTypePage" + strType);
                }
            }
            else
            {
                str.Append("暂无！");
            }
        }
        catch (Exception)
        {
            str.Append("数据库连接出错！");
        }
        return str.ToString();
    }
    //根据ID绑定一个
    private string BindOne()
    {
        StringBuilder str = new StringBuilder();
        try
        {
            t_InfoObj.FileterSn filter = new t_InfoObj.FileterSn();//条件
            t_InfoQueryView items = new t_InfoQueryView();
            filter.Sn = strSn;
            items.connectionType = true;
            items.Filter = filter;
            items.RunBusiness();
            if (items.Items.Tables[0].Rows.Count > 0)
            {
                // A stored Click of 41 is displayed as 42 and later saved as 42; a Click value
                // that does not parse makes int.Parse throw, and the whole detail falls to the
                // error text.
                intClick = int.Parse(items.Items.Tables[0].Rows[0]["Click"].ToString().Trim()) + 1;
                str.Append("<div style=\"text-align:center;\"><h4>" + items.Items.Tables[0].Rows[0]["Title"].ToString().Trim() + "</h4></div>");
                // Times is parsed and redisplayed as yyyy-MM-dd, so an unparsable date also sends
                // the page to the error text.
                str.Append("<div style=\"text-align:right;font-size:12px; \">浏览: " + intClick.ToString() + "&nbsp;&nbsp;&nbsp;&nbsp;来源: " + items.Items.Tables[0].Rows[0]["SourceTitle"].ToString().Trim() + "&nbsp;&nbsp;&nbsp;&nbsp;发布时间: " + System.DateTime.Parse(items.Items.Tables[0].Rows[0]["Times"].ToString().Trim()).ToString("yyyy-MM-dd") + "</div>");
                str.Append("<div style=\"clear:both; height:5px;\"></div>");
                // Content is appended without encoding, so HTML stored in it is rendered as
                // markup.
                str.Append("<div style=\"font-size:12px; line-height:20px;\">" + items.Items.Tables[0].Rows[0]["Content"].ToString() + "</div>");
                key = items.Items.Tables[0].Rows[0]["Title"].ToString().Trim();
            }
            else
            {
                str.Append("不存在或已删除！");
            }
        }
        catch (Exception)
        {
            str.Append("数据库连接出错！");
        }
        return str.ToString();
    }
    //详细，点击量+1
    private void ClickAddOne()
    {
        // Exceptions are swallowed so that a failed counter update never changes what the page
        // shows.
        try
        {
            t_InfoObj.FileterSn filter = new t_InfoObj.FileterSn();//条件
            t_InfoUpdateClick items = new t_InfoUpdateClick();
            items.connectionType = true;
            filter.Sn = strSn;
            items.Filter = filter;
            items.Items.Click = intClick;
            items.RunBusiness(true);
        }
        catch
        {
        }
    }
    //绑定新闻类型
    private string BindType()
    {
        StringBuilder str = new StringBuilder();
        t_SourcesObj.FileterTypes _filter = new t_SourcesObj.FileterTypes();//条件
        t_SourcesQuery items = new t_SourcesQuery();
        // Only sources whose Types value is "1" are listed as news types.
        _filter.Types = "1";
        items.Filter = _filter;
        items.connectionType = true;
        try
        {
            items.RunBusiness();
        }
        catch (Exception)
        {
            // Only the query is guarded, and a failure returns the message alone, without even the
            // "all" link.
            return "数据库连接出错！";
        }
        //首栏选择为0
        if (strType == "0")
        {
            str.Append("<div class=\"infoTitle\"><a href=\"infoType0.aspx\"><font color=\"#ffffff\">全 部</font></a></div>");
        }
        else
        {
            str.Append("<div class=\"infoTitle\"><a href=\"infoType0.aspx\"><font color=\"#8ecc12\">全 部</font></a></div>");
        }
        //二级类
        if (items.Items.Tables[0].Rows.Count > 0)
        {
            for (int i = 0; i < items.Items.Tables[0].Rows.Count; i++)
            {
                // The trimmed column 0 is compared to strType; the matching type gets a dark
                // background and white text, and the others use the infoTitle style. Every link
                // has the form infoType{id}.aspx.
                if (strType == items.Items.Tables[0].Rows[i][0].ToString().Trim())
                {
                    str.Append("<div style=\"float:left;padding-top:2px;padding-left:10px;padding-right:10px; background:#2a3342;\"><a href=\"infoType" + items.Items.Tables[0].Rows[i][0] + ".aspx\"><font color=\"#ffffff\">" + items.Items.Tables[0].Rows[i][1].ToString() + "</font></a></div>");

                }
                else
                {
                    str.Append("<div class=\"infoTitle\"><a href=\"infoType" + items.Items.Tables[0].Rows[i][0] + ".aspx\"><font color=\"#8ecc12\">" + items.Items.Tables[0].Rows[i][1].ToString() + "</font></a></div>");
                }
            }
        }
        return str.ToString();
    }
    /// <summary>
    /// 高亮显示搜索词[替换多个，单个不变色]
    /// </summary>
    /// <param name="inputText">原字符串</param>
    /// <param name="searchWord">关键词</param>
    public string HighlightText(string inputText, string searchWord)
    {
        // Spaces turn into regex alternation, so "asp net" matches either word ignoring case. The
        // words are not escaped, so "." matches any character and an invalid pattern throws
        // ArgumentException.
        Regex reg = new Regex(searchWord.Replace(" ", "|"), RegexOptions.IgnoreCase);
        return reg.Replace(inputText, new MatchEvaluator(ReplaceKeywords));
    }
    public string ReplaceKeywords(Match m)
    {
        // Wraps the matched text as found, so the original casing of the input is kept.
        return "<span class='highlightTxtSearch'>" + m.Value + "</span>";
    }
    /// <summary>
    /// 关键词突出显示
    /// </summary>
    public string HighlightKeyword(string str, string keyword)
    {
        // An empty keyword returns str unchanged.
        if (keyword != "")
        {
            int index; int startIndex = 0;
            string tagS = "<span style='background-color:#CBF05B'>";
            string tagE = "</span>";
            // With tagS at 39 characters and the keyword "ab", IndexS is 41 and IndexE is 48. A
            // match at index 1 gets tagE inserted at 42, and the search resumes at 49, just past
            // the inserted "</span>", so the same text is not wrapped twice.
            int IndexS = tagS.Length + keyword.Length;
            int IndexE = IndexS + tagE.Length;
            while ((index = str.IndexOf(keyword, startIndex, StringComparison.OrdinalIgnoreCase)) > -1)
            {
                str = str.Insert(index, tagS).Insert(index + IndexS, tagE);
                startIndex = index + IndexE;
            }

        }
        return str;
    }
    /// <summary>
    /// 显示最新
    /// </summary>
    public string ShowNewFormat(string addTime)
    {
        string str = "";
        //在当天前面绿色显示
        if (DateTime.Parse(addTime) >= DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")))
        {
            str = "<span class=\"hijau\">" + addTime + "</span>";
        }
        else
        {
            str = addTime;
        }
        return str;
    }
}
