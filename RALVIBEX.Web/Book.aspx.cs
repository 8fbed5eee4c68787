/*
 * Runs the guestbook page, which both lists entries and takes new ones. On the first load it
 * queries every entry, newest Sn first, and hands the table to BindPage. BindPage binds ten rows
 * per page into RepList and writes the pager into MyPage. A submit copies the form fields and the
 * visitor IP into a t_BookADD and saves it. It then sets a five-minute "reply" cookie, and while
 * that cookie exists further submits only get a wait alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

using RALVIBEX.Bll;
using RALVIBEX.Dal;
using RALVIBEX.Entitys;

public partial class Book : RALVIBEX.Plant.PageBase.PageHeader
{
    /// <summary>
    /// Raw "page" query value, empty when absent; BindList passes it unchanged to BindPage as the
    /// page selector.
    /// </summary>
    private string currPage = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        Title = RALVIBEX.Plant.MethodClass.MethodClass.MTitle + "-站长留言";
        if (Request.QueryString["page"] != null)
        {
            currPage = Request.QueryString["page"].Trim();
        }
        if (!IsPostBack)
        {
            // BindList returns text only when there are no entries or the query fails; on success
            // it returns an empty string, so lbInfo is blank and the entries appear through
            // RepList and MyPage.
            lbInfo.Text = BindList();
        }
    }
    protected void bt_OK_Click(object sender, EventArgs e)
    {
        // The cookie only exists if this browser saved an entry within the last five minutes,
        // because it is written with that expiry after each successful save.
        if (Request.Cookies["reply"] == null)
        {
            try
            {
                t_BookADD item = new t_BookADD();
                item.Items.content = txtContent.Text;
                item.Items.email = email.Text.Trim();
                item.Items.qq = qq.Text.Trim();
                item.Items.url = url.Text.Trim();
                item.Items.ip = RALVIBEX.Plant.FunClass.FunClass.GetGuestInfo.GetUserIP();
                item.Items.userName = username.Text.Trim();

                item.connectionType = true;
                item.RunBusiness(true);
                // The cookie is set only after RunBusiness returns, so a failed save leaves the
                // visitor free to try again at once.
                Response.Cookies["reply"].Value = "NO";
                Response.Cookies["reply"].Expires = DateTime.Now.AddMinutes(5);
                RALVIBEX.Plant.FunClass.FunClass.Alart.ShowAlart(HttpContext.Current, "留言成功，感谢您对我们的支持！", RALVIBEX.Plant.FunClass.FunClass.Alart.AlartState.Success, "Book.aspx");
            }
            catch
            {
                RALVIBEX.Plant.FunClass.FunClass.Alart.ShowAlart(HttpContext.Current, "对不起，发生异常，留言失败！", RALVIBEX.Plant.FunClass.FunClass.Alart.AlartState.Faile, "Book.aspx");
            }
        }
        else
        {
            RALVIBEX.Plant.FunClass.FunClass.Alart.ShowAlart(HttpContext.Current, "提交太快了，休息5分钟吧！", RALVIBEX.Plant.FunClass.FunClass.Alart.AlartState.Success, "Book.aspx");
        }
    }
    // 绑定列表
    private string BindList()
    {
        // Stays empty on success, because the rows are rendered by RepList rather than appended
        // here.
        StringBuilder str = new StringBuilder();
        try
        {
            t_BookObj.FileterSql filter = new t_BookObj.FileterSql();//条件
            t_BookQuery items = new t_BookQuery();
            filter.OrderByField = "Sn";
            filter.OrderBySort = "DESC";
            items.connectionType = true;
            items.Filter = filter;
            items.RunBusiness();
            if (items.Items.Tables[0].Rows.Count > 0)
            {
                // The whole result table and its row count go to BindPage with a page size of 10
                // and the "bookPage" prefix, so paging happens over the full in-memory table.
                MyPage.Text = RALVIBEX.Plant.FunClass.FunClass.BindPage(RepList, items.Items.Tables[0], items.Items.Tables[0].Rows.Count, 10, currPage, 0, "bookPage");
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
    public string GetIPFormat(string ip)
    {
        string formatIP = "";
        string[] fm;
        string str = ip;
        char[] chars = new char[] { '.' };
        fm = str.Split(chars);
        if (fm.Length == 4)
        {
            formatIP = fm[0] + "." + fm[1] + "." + fm[2] + ".*";
        }
        return formatIP;
    }
}
