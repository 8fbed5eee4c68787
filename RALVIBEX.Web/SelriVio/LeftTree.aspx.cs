/*
 * Shows the logged-in admin's key, name and role from the admin cookie, and signs the admin out.
 * On the first load, Panel1 is shown only when the cookie exists. Otherwise an expiry message is
 * written, with a login link that targets the top frame. lb_Out_Click expires the info cookie,
 * removes the info session entry and reloads this page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class SelriVio_LeftTree : System.Web.UI.Page
{
    protected LinkButton lb_Out;
    protected Panel Panel1;
    protected HtmlForm form1;

    #region MyMembers
    public string _sn = "";
    public string _name = "";
    public string _purview = "";
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        Panel1.Visible = false;
        if (!IsPostBack)
        {
            HttpCookie cookies = RALVIBEX.Plant.FunClass.FunClass.AdminCookie();
            if (cookies != null)
            {
                Panel1.Visible = true;
                _sn = cookies.Values["sn"].ToString();
                _name = cookies.Values["username"].ToString();
                // A purview of "1" gives the super-admin label; any other value gives the ordinary
                // one.
                _purview = cookies.Values["purview"].ToString() == "1" ? "超级管理员" : "普通管理员";
            }
            else
            {
                Response.Write("<font color=#ffffff>身份验证已过期!</font><br/>请重新 <a href=Admin_Login.aspx target=_top><font color=red>登 录</font></a>");
            }
        }
    }

    protected void lb_Out_Click(object sender, EventArgs e)
    {
        HttpCookie cookies = Request.Cookies["info"];
        if (cookies != null)
        {
            // Giving the cookie an expiry in the past and sending it back makes the browser
            // discard it.
            cookies.Expires = DateTime.Now.AddDays(-2.0);
            Response.Cookies.Set(cookies);
        }
        Session.Remove("info");
        Response.Redirect("LeftTree.aspx");
    }
}
