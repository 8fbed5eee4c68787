/*
 * Manages guest-book messages: a paged list, a detail view with a reply box, bulk delete and an
 * approve command. Page_Load picks the view from the "sn" query value. A non-empty sn shows the
 * detail panel filled by BindOne, and no sn shows the list filled by BindList. The list handlers
 * work on the repeater's "Sn" checkbox values, while the reply handler works on the sn field, so a
 * reply only applies when the page was opened with "?sn=…". Every write ends in an alert or a
 * redirect back to "Admin_Book.aspx".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RALVIBEX.Bll;
using RALVIBEX.Dal;
using RALVIBEX.Plant.FunClass;
public partial class SelriVio_Admin_Book : System.Web.UI.Page
{
   
    private string currPage = "";
    private string sn = "";
    private string _action = "";
    /// <summary>
    /// Only checks that the admin cookie exists. Unlike the account page, purview is not read here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (FunClass.AdminCookie() == null)
        {
            Response.Redirect("Admin_Login.aspx");
        }
        if (Request.QueryString["sn"] != null)
        {
            sn = Request.QueryString["sn"].Trim();
        }
        if (Request.QueryString["action"] != null)
        {
            _action = Request.QueryString["action"].Trim();
        }
        if (Request.QueryString["page"] != null)
        {
            currPage = Request.QueryString["page"].Trim();
        }
        panList.Visible = true;
        panLook.Visible = false;
        if (!IsPostBack)
        {
           // The panel choice is only made on the first GET. On a postback both panels fall back
           // to the defaults set just above.
           if (sn != "")
            {
                panList.Visible = false;
                panLook.Visible = true;
                BindOne();
            }
           else
            {
                panList.Visible = true;
                panLook.Visible = false;
                BindList();
            }
        }
    }
    protected void bt_Del_Click(object sender, EventArgs e)
    {
        try
        {
            string _str = "";
            // Builds a comma-joined list of the checked rows' Sn values and then splits it again.
            // For example, checking rows 4 and 9 gives "4,9," and the split array {"4","9",""}.
            foreach (RepeaterItem rItem in RepList.Items)
            {
                HtmlInputCheckBox cbxItem = (HtmlInputCheckBox)rItem.FindControl("Sn");
                if (cbxItem != null && cbxItem.Checked)
                {
                    _str = _str + cbxItem.Value + ",";
                }
            }
            string[] _arrSn = _str.Split(',');
            for (int i = 0; i < _arrSn.Length; i++)
            {
                Del(_arrSn[i]);
            }
            FunClass.Alart.ShowAlart(HttpContext.Current, "成功删除数据！", FunClass.Alart.AlartState.Warning, "Admin_Book.aspx");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.Warning, "Admin_Book.aspx");
        }
    }
    protected void btn_Return_Click(object sender, EventArgs e)
    {
        Response.Redirect("Admin_Book.aspx");
    }
    protected void RepList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        HtmlInputCheckBox cbxItem = (HtmlInputCheckBox)e.Item.FindControl("Sn");
        // Any non-empty command name has the same effect: the row is marked as audited, and the
        // page reloads through a redirect to the plain list.
        if (e.CommandName != "")
        {
            if (cbxItem.Value != "")
            {
                Update(cbxItem.Value);
            }
            Response.Redirect("Admin_Book.aspx");
        }
    }
    /// <summary>
    /// Has no try/catch, so a failure in the update propagates instead of showing an alert.
    /// </summary>
    protected void btn_Reply_Click(object sender, EventArgs e)
    {
        t_BookObj.FileterSn tFilter = new t_BookObj.FileterSn();
        t_BookUpdate tUpdate = new t_BookUpdate();
        tFilter.Sn = sn;
        tUpdate.Filter = tFilter;
        tUpdate.Items.reply = reply.Text;
        // Round-tripping Now through its default string drops the fractional seconds, so the
        // stored reply time is whole seconds.
        tUpdate.Items.replyTimes = DateTime.Parse(System.DateTime.Now.ToString());
        tUpdate.connectionType = false;
        tUpdate.RunBusiness();
        FunClass.Alart.ShowAlart(HttpContext.Current, "成功回复留言！", FunClass.Alart.AlartState.Warning, "Admin_Book.aspx");
    }
    private void BindList()
    {
        try
        {
            t_BookObj.FileterSql tFilter = new t_BookObj.FileterSql();
            t_BookQuery tQuery = new t_BookQuery();
            tFilter.OrderByField = "Sn";
            // Lists messages by Sn descending, so the highest Sn comes first. Pages are 20 rows,
            // and "bookPages" is passed to the pager.
            tFilter.OrderBySort = "DESC";
            tQuery.Filter = tFilter;
            tQuery.connectionType = false;
            tQuery.RunBusiness();
            if (tQuery.Items.Tables[0].Rows.Count > 0)
            {
                MyPage.Text = FunClass.BindPage(RepList, tQuery.Items.Tables[0], tQuery.Items.Tables[0].Rows.Count, 20, currPage, 0, "bookPages");
            }
            else
            {
                // Binds the empty result so the repeater renders no rows instead of keeping stale
                // items.
                RepList.DataSource = tQuery.Items;
                RepList.DataBind();
                MyPage.Text = "暂无数据！";
            }
        }
        catch
        {
            MyPage.Text = "<font color=red>数据读取失败！</font>";
        }
    }
    private void BindOne()
    {
        t_BookObj.FileterSn tFilter = new t_BookObj.FileterSn();
        t_BookQuery tQuery = new t_BookQuery();
        tFilter.Sn = sn;
        tQuery.Filter = tFilter;
        tQuery.connectionType = false;
        tQuery.RunBusiness();
        if (tQuery.Items.Tables[0].Rows.Count > 0)
        {
            usernames.Text = tQuery.Items.Tables[0].Rows[0]["userName"].ToString();
            email.Text = tQuery.Items.Tables[0].Rows[0]["email"].ToString();
            qq.Text = tQuery.Items.Tables[0].Rows[0]["qq"].ToString();
            url.Text = tQuery.Items.Tables[0].Rows[0]["url"].ToString();
            content.Text = tQuery.Items.Tables[0].Rows[0]["content"].ToString();
            times.Text = tQuery.Items.Tables[0].Rows[0]["sayTimes"].ToString();
            reply.Text = tQuery.Items.Tables[0].Rows[0]["reply"].ToString();
            replyTimes.Text = tQuery.Items.Tables[0].Rows[0]["replyTimes"].ToString();
            // Compares the audit column's text with "true" case-insensitively, so "True" and
            // "TRUE" both show the audited label.
            audit.Text = string.Equals(tQuery.Items.Tables[0].Rows[0]["audit"].ToString(), "true", StringComparison.OrdinalIgnoreCase) ? "审核" : "未审核";
        }
        else
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "留言不存在或已删除！", FunClass.Alart.AlartState.Warning, "Admin_Book.aspx");
        }
    }
    private void Update(string str)
    {
        t_BookObj.FileterSn tFilter = new t_BookObj.FileterSn();
        // Writes only the audit flag, always to true. The page has no path that clears it.
        t_BookUpdateAudit tUpdate=new t_BookUpdateAudit();
        tFilter.Sn = str;
        tUpdate.Filter = tFilter;
        tUpdate.Items.audit = true;
        tUpdate.connectionType = false;
        tUpdate.RunBusiness();
    }
    private void Del(string _str)
    {
        t_BookObj.FileterSn tFilter = new t_BookObj.FileterSn();
        t_BookDel tDel = new t_BookDel();
        tFilter.Sn = _str;
        tDel.Filter = tFilter;
        tDel.connectionType = false;
        tDel.RunBusiness(true);
    }
}
