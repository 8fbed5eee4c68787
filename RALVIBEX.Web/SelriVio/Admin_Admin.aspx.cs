/*
 * Serves the admin-account page: one page that adds accounts, edits an account's flags, changes a
 * password and lists or deletes accounts. The query-string "action" value picks which panel is
 * shown. Page_Load reads the "info" cookie set at login, along with "action", "sn" and "page", on
 * every request. The button handlers then use the cookie's "purview" and "sn" values to limit what
 * a non-super admin may grant, change or see. Every write builds a Bll object, sets its Items or
 * Filter, calls RunBusiness and shows an alert pointing back at "action=mag", so the user returns
 * to the list after each operation.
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
public partial class SelriVio_Admin_Admin : System.Web.UI.Page
{
   
    /// <summary>
    /// Taken from the query string on every request, including postbacks, so the button handlers
    /// see the same action and sn as the GET that rendered the form.
    /// </summary>
    private string _action = "";
    /// <summary>
    /// Id of the account being edited. It stays 0 when the query string has no "sn", and int.Parse
    /// throws on a non-numeric value.
    /// </summary>
    private int _sn;
    private string currPage = "";
    /// <summary>
    /// Holds the login cookie for the handlers below. Its "purview" value is "1" for a super admin,
    /// and its "sn" value is the logged-in account's id.
    /// </summary>
    public HttpCookie cookies;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (FunClass.AdminCookie() != null)
        {
            cookies = FunClass.AdminCookie();
        }
        else
        {
            Response.Redirect("Admin_Login.aspx");
        }
        if (Request.QueryString["action"] != null)
        {
            _action = Request.QueryString["action"].Trim();
        }
        if (Request.QueryString["page"] != null)
        {
            currPage = Request.QueryString["page"].Trim();
        }
        if (Request.QueryString["sn"] != null)
        {
            _sn = int.Parse(Request.QueryString["sn"].Trim());
        }
        // All panels are hidden on every request and are only re-shown by the switch on the first
        // GET. A postback therefore renders with every panel hidden unless an alert or redirect
        // takes over.
        pan_add.Visible = false;
        pan_edit_pass.Visible = false;
        pan_eidt_info.Visible = false;
        pan_mag.Visible = false;
        if (!IsPostBack)
        {
            if (cookies != null)
            {
                // An empty action shows no panel at all. An unknown action shows the list panel
                // but does not call BindList, so the repeater stays empty.
                if (_action != "")
                {
                    switch (_action)
                    {
                        case "add":
                            pan_add.Visible = true;
                            pan_edit_pass.Visible = false;
                            pan_eidt_info.Visible = false;
                            pan_mag.Visible = false;
                            break;
                        case "editpass":
                            pan_add.Visible = false;
                            pan_edit_pass.Visible = true;
                            pan_eidt_info.Visible = false;
                            pan_mag.Visible = false;
                            break;
                        case "editinfo":
                            pan_add.Visible = false;
                            pan_edit_pass.Visible = false;
                            pan_eidt_info.Visible = true;
                            pan_mag.Visible = false;
                            BindOne(_sn.ToString());
                            break;
                        case "mag":
                            pan_add.Visible = false;
                            pan_edit_pass.Visible = false;
                            pan_eidt_info.Visible = false;
                            pan_mag.Visible = true;
                            BindList();
                            break;
                        default:
                            pan_add.Visible = false;
                            pan_edit_pass.Visible = false;
                            pan_eidt_info.Visible = false;
                            pan_mag.Visible = true;
                            break;
                    }
                }
            }
            else
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
    }
    protected void bt_add_OK_Click(object sender, EventArgs e)
    {
        try
        {
            t_AdminADD tAdd = new t_AdminADD();
            tAdd.Items.Locked = add_Locked.Checked;
            tAdd.Items.PassWords = FunClass.Encrypt(add_password.Text.Trim(), "sha1");
            // The ternary binds looser than &&, so the result is 1 only when the box is ticked and
            // the current user is a super admin. For example, if a purview-0 admin ticks the box,
            // the new account still gets 0.
            tAdd.Items.Purview = add_super.Checked && cookies["purview"].ToString() == "1" ? 1 : 0;//只有超级管理员能授予超级管理员
            tAdd.Items.UserMaxUp = add_UserMaxUp.Text.Trim();
            tAdd.Items.UserName = add_UserName.Text.Trim();
            // Each handler sets connectionType to false and passes true to RunBusiness for writes.
            // The same pattern is repeated for every Bll call in these pages.
            tAdd.connectionType = false;
            tAdd.RunBusiness(true);
            FunClass.Alart.ShowAlart(HttpContext.Current, "成功添加管理员！", FunClass.Alart.AlartState.Warning, "Admin_Admin.aspx?action=mag");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.Warning, "Admin_Admin.aspx?action=" + _action);
        }
    }
    protected void bt_info_OK_Click(object sender, EventArgs e)
    {
        try
        {
            t_AdminObj.FileterSn tFilter = new t_AdminObj.FileterSn();
            t_AdminUpdate tUpdate = new t_AdminUpdate();
            // Targets the account named by the "sn" query value, not by any control on the form.
            // The edit form is therefore only meaningful when it was reached through
            // "action=editinfo&sn=…".
            tFilter.Sn = _sn.ToString();
            tUpdate.Filter = tFilter;
            // The _type value "info" tells the update object which columns to write. The password
            // handler uses "pass" instead.
            tUpdate._type = "info";
            tUpdate.Items.Locked = edit_Locked.Checked;
            tUpdate.Items.Purview = edit_super.Checked && cookies["purview"].ToString() == "1" ? 1 : 0;
            tUpdate.Items.UserMaxUp = edit_UserMaxUp.Text.Trim();
            tUpdate.connectionType = false;
            tUpdate.RunBusiness(true);
            FunClass.Alart.ShowAlart(HttpContext.Current, "成功修改管理员信息！", FunClass.Alart.AlartState.Warning, "Admin_Admin.aspx?action=mag");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.Warning, "Admin_Admin.aspx?action=" + _action);
        }
    }
    protected void bt_pass_OK_Click(object sender, EventArgs e)
    {
        try
        {
            // The change is refused only when both conditions hold, meaning a non-super admin is
            // targeting another account. For example, purview "0" with cookie sn 7 and query sn 9
            // is rejected, while sn 7 and sn 7 goes through. A super admin may change any
            // password.
            if (cookies["purview"].ToString() != "1" && cookies["sn"].ToString() != _sn.ToString())
            {
                FunClass.Alart.ShowAlart(HttpContext.Current, "对不起，您只能修改自己的密码！", FunClass.Alart.AlartState.Warning, "Admin_Admin.aspx?action=mag");
                return;
            }
            t_AdminObj.FileterSn tFilter = new t_AdminObj.FileterSn();
            t_AdminUpdate tUpdate = new t_AdminUpdate();
            tFilter.Sn = _sn.ToString();
            tUpdate.Filter = tFilter;
            tUpdate._type = "pass";
            // Uses the same "sha1" Encrypt call as the login page, so the stored value matches
            // what the login filter compares.
            tUpdate.Items.PassWords = FunClass.Encrypt(NewPassword.Text.Trim(), "sha1");
            tUpdate.connectionType = false;
            tUpdate.RunBusiness(true);
            FunClass.Alart.ShowAlart(HttpContext.Current, "成功修改管理员密码！", FunClass.Alart.AlartState.Warning, "Admin_Admin.aspx?action=mag");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.Warning, "Admin_Admin.aspx?action=" + _action);
        }
    }
    protected void RepList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // This local _sn hides the int field. It is the row's id read from the repeater's hidden
        // label, and it is passed on as a string.
        string _sn = ((System.Web.UI.WebControls.Label)e.Item.FindControl("txtSn")).Text;
        switch (e.CommandName)
        {
            case "edit":
                // Editing goes through a redirect rather than binding in place, so Page_Load's
                // "editinfo" branch loads the row and sets _sn from the URL.
                Response.Redirect("Admin_Admin.aspx?action=editinfo&sn=" + _sn);
                break;
            case "del":
                this.Del(_sn);
                break;
        }

    }
    protected void bt_info_Reset_Click(object sender, EventArgs e)
    {
        Response.Redirect("Admin_Admin.aspx?action=mag");
    }
    protected void bt_add_Reset_Click(object sender, EventArgs e)
    {
        Response.Redirect("Admin_Admin.aspx?action=mag");
    }
    protected void bt_pass_Reset_Click(object sender, EventArgs e)
    {
        Response.Redirect("Admin_Admin.aspx?action=mag");
    }
    private void BindList()
    {
        try
        {
            t_AdminObj.FileterPurview tFilter = new t_AdminObj.FileterPurview();
            t_AdminQuery tQuery = new t_AdminQuery();
            // A non-super admin is filtered to Purview "0" and sees only ordinary accounts. A
            // super admin leaves Filter unset and gets every account.
            if (cookies["purview"].ToString() != "1")
            {
                tFilter.Purview = "0";
                tQuery.Filter = tFilter;
            }
            tQuery.connectionType = false;
            tQuery.RunBusiness();
            if (tQuery.Items.Tables[0].Rows.Count > 0)
            {
                // Shows 15 rows per page. currPage comes from the "page" query value, and the
                // pager HTML is written into MyPage.
                MyPage.Text = FunClass.BindPage(RepList, tQuery.Items.Tables[0], tQuery.Items.Tables[0].Rows.Count, 15, currPage, 0, "adminPage");
            }
            else
            {
                MyPage.Text = "暂无数据！";
            }
        }
        catch
        {
            MyPage.Text = "<font color=red>数据库绑定失败！</font>";
        }
    }
    private void BindOne(string _str)
    {
        try
        {
            t_AdminObj.FileterSn tFilter = new t_AdminObj.FileterSn();
            t_AdminQuery tQuery = new t_AdminQuery();
            tFilter.Sn = _str;
            tQuery.Filter = tFilter;
            tQuery.connectionType = false;
            tQuery.RunBusiness();
            if (tQuery.Items.Tables[0].Rows.Count > 0)
            {
                username.Text = tQuery.Items.Tables[0].Rows[0]["UserName"].ToString();
                edit_UserMaxUp.Text = tQuery.Items.Tables[0].Rows[0]["UserMaxUp"].ToString();
                // Locked is read back through bool.Parse of the column's text. Any error in this
                // method is swallowed, which leaves the edit controls blank.
                edit_Locked.Checked = bool.Parse(tQuery.Items.Tables[0].Rows[0]["Locked"].ToString());
                if (tQuery.Items.Tables[0].Rows[0]["Purview"].ToString() == "1")
                {
                    edit_super.Checked = true;
                }
                else
                {
                    // Any Purview other than "1" selects the ordinary-admin option, so the edit
                    // form always has one of the two options checked.
                    edit_comm.Checked = true;
                }
            }
            else
            {
                FunClass.Alart.ShowAlart(HttpContext.Current, "该管理员不存在或已删除！", FunClass.Alart.AlartState.Warning, "Admin_Admin.aspx");
            }

 
        }
        catch
        { }
    }
    /// <summary>
    /// Deletes the account by id. Both outcomes show an alert aimed at the list view.
    /// </summary>
    private void Del(string _str)
    {
        try
        {
            t_AdminObj.FileterSn tFilter = new t_AdminObj.FileterSn();
            t_AdminDel tDel=new t_AdminDel();
            tFilter.Sn = _str;
            tDel.Filter = tFilter;
            tDel.connectionType = false;
            tDel.RunBusiness(true);
            FunClass.Alart.ShowAlart(HttpContext.Current, "成功删除数据！", FunClass.Alart.AlartState.Warning, "Admin_Admin.aspx?action=mag");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，删除失败！", FunClass.Alart.AlartState.Warning, "Admin_Admin.aspx?action=mag");
        }
    }
}
