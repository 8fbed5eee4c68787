/*
 * Admin page for friendly links in t_Links: add, edit, a paged list with bulk delete, and editable
 * display sort order. On first load the action query value picks the panel. "add" and "edit" show
 * the Panel1 form, and "edit" also fills it from the record named by sn; "mag" or any other value
 * shows the Panel2 list. The one form serves both cases, because submitting updates when sn is
 * present and adds otherwise. Most actions finish with a FunClass.Alart redirect to
 * Admin_Links.aspx?action=mag, so the list is the usual landing view.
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

public class SelriVio_Admin_Links : Page
{
    protected HtmlHead Head1;
    protected TextBox WebName;
    protected TextBox WebUrl;
    protected RadioButtonList LinkType;
    protected TextBox LogoUrl;
    protected Button bt_OK;
    protected Panel Panel1;
    protected Repeater RepList;
    protected Label MyPage;
    protected Button btn_Del;
    protected Button btn_Sort;
    protected Panel Panel2;
    protected HtmlForm myform;

    private string _sn;
    private HttpCookie cookies;
    private string _action = "";
    private string currPage = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // AdminCookie is called twice when present, once to test it and once to keep it. A missing
        // cookie redirects to the login page, which ends the request.
        if (FunClass.AdminCookie() != null)
        {
            cookies = FunClass.AdminCookie();
        }
        else
        {
            Response.Redirect("Admin_Login.aspx");
        }
        if (Request.QueryString["sn"] != null)
        {
            _sn = Request.QueryString["sn"].Trim();
        }
        if (Request.QueryString["action"] != null)
        {
            _action = Request.QueryString["action"].Trim();
        }
        if (Request.QueryString["page"] != null)
        {
            currPage = Request.QueryString["page"].Trim();
        }
        // Both panels start hidden on every request. On a postback they stay hidden unless a
        // handler sets them.
        Panel1.Visible = false;
        Panel2.Visible = false;
        if (!IsPostBack)
        {
            // Each case returns, so the fallback list view below runs only for an empty or unknown
            // action.
            switch (_action)
            {
                case "add":
                    Panel1.Visible = true;
                    Panel2.Visible = false;
                    return;
                case "edit":
                    Panel1.Visible = true;
                    Panel2.Visible = false;
                    BindOne();
                    return;
                case "mag":
                    Panel1.Visible = false;
                    Panel2.Visible = true;
                    BindList();
                    return;
            }
            Panel1.Visible = false;
            Panel2.Visible = true;
            BindList();
        }
    }

    protected void bt_OK_Click(object sender, EventArgs e)
    {
        // _sn stays null when the query has no sn, which is why both checks are made.
        if (_sn != null && _sn != "")
        {
            Update();
            return;
        }
        Add();
    }

    protected void btn_Del_Click(object sender, EventArgs e)
    {
        try
        {
            string ids = "";
            foreach (RepeaterItem item in RepList.Items)
            {
                HtmlInputCheckBox box = (HtmlInputCheckBox)item.FindControl("Sn");
                if (box != null && box.Checked)
                {
                    ids = ids + box.Value + ",";
                }
            }
            // ids contains a comma only if at least one box was checked. In that case every split
            // element, including the empty one after the last comma, goes to Del, and then the
            // list is rebound.
            if (ids.IndexOf(',') > -1)
            {
                string[] list = ids.Split(',');
                for (int i = 0; i < list.Length; i++)
                {
                    Del(list[i]);
                }
                BindList();
                Panel1.Visible = false;
                Panel2.Visible = true;
            }
            // This alert runs whether or not any row was checked.
            FunClass.Alart.ShowAlart(HttpContext.Current, "成功删除数据！", FunClass.Alart.AlartState.Redirect, "Admin_Links.aspx?action=mag");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.Redirect, "Admin_Links.aspx");
        }
    }

    protected void RepList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName != "")
        {
            // The row's CommandName carries the link's Sn, so this reopens the page in edit mode
            // for that record.
            Response.Redirect("Admin_Links.aspx?action=edit&sn=" + e.CommandName);
        }
    }

    protected void btn_Sort_Click(object sender, EventArgs e)
    {
        try
        {
            // One filter and one update object are reused for every row. Each pass resets Sn and
            // sort before RunBusiness, so each row writes its own values.
            t_LinksObj.FileterSn filter = new t_LinksObj.FileterSn();
            t_LinksUpdateSort update = new t_LinksUpdateSort();
            foreach (RepeaterItem item in RepList.Items)
            {
                string itemSn = ((Label)item.FindControl("txtSn")).Text;
                string sort = ((TextBox)item.FindControl("txtSort")).Text;
                filter.Sn = itemSn;
                // int.Parse throws on a blank or non-numeric sort box, which jumps to the failure
                // alert. Rows handled before that one have already been saved.
                update.Items.sort = int.Parse(sort);
                update.Filter = filter;
                update.connectionType = false;
                update.RunBusiness(true);
            }
            FunClass.Alart.ShowAlart(HttpContext.Current, "成功修改显示排序！", FunClass.Alart.AlartState.Redirect, "Admin_Links.aspx?action=mag");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.Redirect, "Admin_Links.aspx");
        }
    }

    /// <summary>
    /// Lists all links, newest Sn first, under the fixed pager key "linksPage". An empty result
    /// binds the empty set and shows a no-data note. Any error shows a red message in the pager
    /// label.
    /// </summary>
    private void BindList()
    {
        try
        {
            t_LinksObj.FileterSql filter = new t_LinksObj.FileterSql();
            t_LinksQuery query = new t_LinksQuery();
            filter.OrderByField = "Sn";
            filter.OrderBySort = "Desc";
            query.Filter = filter;
            query.connectionType = false;
            query.RunBusiness();
            DataTable table = query.Items.Tables[0];
            if (table.Rows.Count > 0)
            {
                MyPage.Text = FunClass.BindPage(RepList, table, table.Rows.Count, 10, currPage, 0, "linksPage");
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
            MyPage.Text = "<font color=red>数据库绑定失败！</font>";
        }
    }

    /// <summary>
    /// Fills the form from the record whose Sn equals the sn query value. The stored LinkType
    /// number is used as the radio list's index, so a stored 1 selects the second item. A missing
    /// record, or any exception such as an out-of-range index, leads to an alert that redirects to
    /// the list.
    /// </summary>
    private void BindOne()
    {
        try
        {
            t_LinksObj.FileterSql filter = new t_LinksObj.FileterSql();
            t_LinksQuery query = new t_LinksQuery();
            filter.Sn = _sn;
            query.Filter = filter;
            query.connectionType = false;
            query.RunBusiness();
            if (query.Items.Tables[0].Rows.Count > 0)
            {
                DataRow row = query.Items.Tables[0].Rows[0];
                WebName.Text = row["WebName"].ToString();
                WebUrl.Text = row["WebUrl"].ToString();
                LogoUrl.Text = row["LogoUrl"].ToString();
                LinkType.SelectedIndex = int.Parse(row["LinkType"].ToString());
            }
            else
            {
                FunClass.Alart.ShowAlart(HttpContext.Current, "友情链接不存在或已删除！", FunClass.Alart.AlartState.Redirect, "Admin_Links.aspx?action=mag");
            }
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，删除失败！", FunClass.Alart.AlartState.Redirect, "Admin_Links.aspx?action=mag");
        }
    }

    /// <summary>
    /// Builds a new record from the trimmed form fields. LinkType's selected value must parse as an
    /// integer; a parse error or a failed insert goes to the failure alert.
    /// </summary>
    private void Add()
    {
        try
        {
            t_LinksADD add = new t_LinksADD();
            add.Items.LinkType = int.Parse(LinkType.SelectedValue);
            add.Items.LogoUrl = LogoUrl.Text.Trim();
            add.Items.WebName = WebName.Text.Trim();
            add.Items.WebUrl = WebUrl.Text.Trim();
            add.connectionType = false;
            add.RunBusiness(true);
            FunClass.Alart.ShowAlart(HttpContext.Current, "成功添加友情链接！", FunClass.Alart.AlartState.Redirect, "Admin_Links.aspx?action=mag");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.Redirect, "Admin_Links.aspx?action=mag");
        }
    }

    /// <summary>
    /// Overwrites the record keyed by _sn with the trimmed form fields. It uses FileterSn rather
    /// than the FileterSql filter that BindOne uses, and a parse or save error goes to the failure
    /// alert.
    /// </summary>
    private void Update()
    {
        try
        {
            t_LinksObj.FileterSn filter = new t_LinksObj.FileterSn();
            t_LinksUpdate update = new t_LinksUpdate();
            filter.Sn = _sn;
            update.Filter = filter;
            update.Items.LinkType = int.Parse(LinkType.SelectedValue);
            update.Items.LogoUrl = LogoUrl.Text.Trim();
            update.Items.WebName = WebName.Text.Trim();
            update.Items.WebUrl = WebUrl.Text.Trim();
            update.connectionType = false;
            update.RunBusiness(true);
            FunClass.Alart.ShowAlart(HttpContext.Current, "成功修改友情链接！", FunClass.Alart.AlartState.Redirect, "Admin_Links.aspx?action=mag");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.Redirect, "Admin_Links.aspx?action=mag");
        }
    }

    /// <summary>
    /// Deletes one link by Sn with no catch of its own, so errors surface in btn_Del_Click's
    /// handler.
    /// </summary>
    private void Del(string _str)
    {
        t_LinksObj.FileterSn filter = new t_LinksObj.FileterSn();
        t_LinksDel del = new t_LinksDel();
        filter.Sn = _str;
        del.Filter = filter;
        del.connectionType = false;
        del.RunBusiness(true);
    }
}
