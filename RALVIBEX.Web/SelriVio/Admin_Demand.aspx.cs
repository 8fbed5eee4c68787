/*
 * Admin page for t_Demand records. It shows either a paged list with search and bulk delete, or a
 * read-only detail view of one record. On first load a non-empty sn query value selects the detail
 * panel, filled by BindOne; otherwise Bind fills the list, filtered by the name query value. Each
 * row's Sn checkbox holds the record key. A row command marks that record's states as 1 and then
 * sends the admin to Admin_Mail.aspx, with the command name as the mail value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using RALVIBEX.Bll;
using RALVIBEX.Dal;
using RALVIBEX.Plant.FunClass;

public class SelriVio_Admin_Demand : Page
{
    protected TextBox keyword;
    protected Button bt_Search;
    protected Repeater RepList;
    protected Label MyPage;
    protected Button bt_Del;
    protected Panel panList;
    protected Label usernames;
    protected Label email;
    protected Label phone;
    protected Label qq;
    protected Label times;
    protected Label content;
    protected Button btn_Return;
    protected Panel panLook;
    protected HtmlForm myform;

    /// <summary>
    /// These are read from the query string on every request and stay empty when a value is absent.
    /// </summary>
    private string currPage = "";
    private string username = "";
    private string sn = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (FunClass.AdminCookie() == null)
        {
            Response.Redirect("Admin_Login.aspx");
        }
        if (Request.QueryString["page"] != null)
        {
            currPage = Request.QueryString["page"].Trim();
        }
        if (Request.QueryString["name"] != null)
        {
            username = Request.QueryString["name"].Trim();
        }
        if (Request.QueryString["sn"] != null)
        {
            sn = Request.QueryString["sn"].Trim();
        }
        // The list view is the default on every request, including postbacks, so search and delete
        // results appear in the list.
        panList.Visible = true;
        panLook.Visible = false;
        if (!IsPostBack)
        {
            if (sn != "")
            {
                panList.Visible = false;
                panLook.Visible = true;
                BindOne();
                // Returning here skips the list bind, so only the detail panel is filled.
                return;
            }
            panList.Visible = true;
            panLook.Visible = false;
            Bind(username);
        }
    }

    protected void bt_Search_Click(object sender, EventArgs e)
    {
        Bind(keyword.Text.Trim());
    }

    protected void RepList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // The checkbox with id Sn in the clicked row carries the record key in its Value.
        HtmlInputCheckBox box = (HtmlInputCheckBox)e.Item.FindControl("Sn");
        // The record is marked before the redirect because Redirect ends the request. An empty
        // CommandName does nothing.
        if (e.CommandName != "")
        {
            if (box.Value != "")
            {
                Update(box.Value);
            }
            Response.Redirect("Admin_Mail.aspx?mail=" + e.CommandName);
        }
    }

    protected void bt_Del_Click(object sender, EventArgs e)
    {
        try
        {
            string ids = "";
            foreach (RepeaterItem item in RepList.Items)
            {
                HtmlInputCheckBox box = (HtmlInputCheckBox)item.FindControl("Sn");
                if (box != null && box.Checked)
                {
                    // The checked keys build up as a comma-joined string such as "3,7,".
                    ids = ids + box.Value + ",";
                }
            }
            // Splitting "3,7," gives "3", "7" and a trailing empty string, and each element goes
            // to Del. An exception in any Del jumps to the failure alert, and the deletes already
            // run stay done.
            string[] list = ids.Split(',');
            for (int i = 0; i < list.Length; i++)
            {
                Del(list[i]);
            }
            Bind(username);
            FunClass.Alart.ShowAlart(HttpContext.Current, "成功删除数据！", FunClass.Alart.AlartState.Redirect, "Admin_Demand.aspx");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.Redirect, "Admin_Demand.aspx");
        }
    }

    protected void btn_Return_Click(object sender, EventArgs e)
    {
        Response.Redirect("Admin_Demand.aspx");
    }

    /// <summary>
    /// Queries t_Demand ordered by Sn descending, filtered by username when name is non-empty. The
    /// pager key is "demandPage" without a filter, or for the name abc it is "demandabcPage", so
    /// each filter keeps its own key.
    /// </summary>
    private void Bind(string name)
    {
        try
        {
            string pageKey = "";
            t_DemandObj.FileterSql filter = new t_DemandObj.FileterSql();
            t_DemandQuery query = new t_DemandQuery();
            if (name != "")
            {
                filter.username = name;
                query.Filter = filter;
                pageKey = "demand" + name + "Page";
            }
            else
            {
                pageKey = "demandPage";
            }
            filter.OrderByField = "Sn";
            filter.OrderBySort = "Desc";
            query.Filter = filter;
            query.connectionType = false;
            query.RunBusiness();
            DataTable table = query.Items.Tables[0];
            // When there are rows, FunClass.BindPage binds RepList and returns the pager markup.
            // With no rows, the empty set is bound so the repeater clears, and a no-data note is
            // shown instead.
            if (table.Rows.Count > 0)
            {
                MyPage.Text = FunClass.BindPage(RepList, table, table.Rows.Count, 20, currPage, 0, pageKey);
            }
            else
            {
                RepList.DataSource = query.Items;
                RepList.DataBind();
                MyPage.Text = "暂无数据！";
            }
        }
        catch
        {
            // Any failure while querying or binding shows a red error in the pager label.
            MyPage.Text = "<font color=red>数据库绑定失败！</font>";
        }
    }

    /// <summary>
    /// Loads the record whose Sn equals the sn query value and copies its fields into the detail
    /// labels. If no record matches, an alert redirects to the list. Exceptions are ignored, which
    /// leaves the labels blank.
    /// </summary>
    private void BindOne()
    {
        try
        {
            t_DemandObj.FileterSql filter = new t_DemandObj.FileterSql();
            t_DemandQuery query = new t_DemandQuery();
            filter.Sn = sn;
            query.Filter = filter;
            query.connectionType = false;
            query.RunBusiness();
            if (query.Items.Tables[0].Rows.Count > 0)
            {
                DataRow row = query.Items.Tables[0].Rows[0];
                usernames.Text = row["username"].ToString();
                email.Text = row["email"].ToString();
                phone.Text = row["phone"].ToString();
                content.Text = row["content"].ToString();
                qq.Text = row["qq"].ToString();
                times.Text = row["times"].ToString();
            }
            else
            {
                FunClass.Alart.ShowAlart(HttpContext.Current, "需求不存在或已删除！", FunClass.Alart.AlartState.Redirect, "Admin_Demand.aspx");
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Sets states to 1 on the record keyed by _str. Errors are swallowed so the caller's redirect
    /// to the mail page still happens.
    /// </summary>
    private void Update(string _str)
    {
        try
        {
            t_DemandObj.FileterSql filter = new t_DemandObj.FileterSql();
            t_DemandUpdate update = new t_DemandUpdate();
            filter.Sn = _str;
            update.Filter = filter;
            update.Items.states = 1;
            update.connectionType = false;
            update.RunBusiness(true);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Deletes one record by Sn through the FileterSn filter. It has no catch of its own, so errors
    /// reach the catch in bt_Del_Click.
    /// </summary>
    private void Del(string _str)
    {
        t_DemandObj.FileterSn filter = new t_DemandObj.FileterSn();
        t_DemandDel del = new t_DemandDel();
        filter.Sn = _str;
        del.Filter = filter;
        del.connectionType = false;
        del.RunBusiness(true);
    }
}
