/*
 * Lets a logged-in admin edit one of three text fields of a single about-us record. The action
 * query value content, contact or pay picks the field. Page_Load checks the admin cookie and reads
 * action on every request. On the first load, Bind copies the matching column and the row key into
 * txtContent and Sn. On save, bt_Save_Click updates that row when Sn holds a key and adds a row
 * otherwise; either way it writes only the field named by action.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RALVIBEX.Bll.Base;
using RALVIBEX.Plant.FunClass;

public class SelriVio_Admin_AboutUS : System.Web.UI.Page
{
    protected HtmlInputHidden txtContent;
    protected Button bt_Save;
    protected Label Sn;
    protected HtmlForm form1;

    #region MyMembers
    /// <summary>
    /// Heading text chosen from action on the first load. It stays empty for any other action value
    /// and is never set on postbacks.
    /// </summary>
    public string _type = "";
    string _action = "";
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        // This check runs before the IsPostBack branch, so a save postback also needs the admin
        // cookie.
        if (FunClass.AdminCookie() == null)//保存（回发）也要先登录
        {
            Response.Redirect("Admin_Login.aspx");
        }
        if (Request.QueryString["action"] != null)//点击导航按钮头
        {
            // Read on every request, including the save postback, because Add and Update pick the
            // field to write from it.
            _action = Request.QueryString["action"].Trim();
        }
        if (!IsPostBack)
        {
            HttpCookie cookies = FunClass.AdminCookie();
            if (cookies != null)
            {
                if (_action != "")
                {
                    switch (_action)
                    {
                        case "content":
                            _type = "工作室简介管理";
                            break;
                        case "contact":
                            _type = "联系方式管理";
                            break;
                        case "pay":
                            _type = "支付方式管理";
                            break;
                    }
                    // Bind also runs for an unrecognised action; it then fills only Sn and leaves
                    // txtContent empty.
                    this.Bind();
                }
            }
            else
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
    }
    protected void bt_Save_Click(object sender, EventArgs e)
    {
        // Sn is a Label that Bind set on the first load, and its text comes back through view
        // state. A non-empty value therefore means a row already exists and must be updated rather
        // than added.
        if (Sn.Text.Trim() != "")
        {
            this.Update(Sn.Text.Trim());
        }
        else
        {
            this.Add();
        }
    }

    #region MyFuncRegion
    private void Bind()
    {
        try
        {
            // The query has no filter, so it reads the whole table and only the first row is used.
            RALVIBEX.Bll.t_AboutUsQuery _query = new RALVIBEX.Bll.t_AboutUsQuery();

            _query.connectionType = false;
            _query.RunBusiness();
            // With no rows, Sn stays empty and the next save goes through Add.
            if (_query.Items.Tables[0].Rows.Count > 0)
            {
                // Columns are read by position: 1 holds the content text, 2 the contact text, 3
                // the pay text, and 0 the key that is placed in Sn.
                switch (_action)
                {
                    case "content":
                        txtContent.Value = _query.Items.Tables[0].Rows[0][1].ToString();
                        break;
                    case "contact":
                        txtContent.Value = _query.Items.Tables[0].Rows[0][2].ToString();
                        break;
                    case "pay":
                        txtContent.Value = _query.Items.Tables[0].Rows[0][3].ToString();
                        break;
                }
                Sn.Text = _query.Items.Tables[0].Rows[0][0].ToString();
            }
        }
        catch
        {
        }
    }

    private void Add()
    {
        try
        {
            RALVIBEX.Bll.t_AboutUsADD _add = new RALVIBEX.Bll.t_AboutUsADD();
            // Only the field matching action is set. For an unknown action the add runs with none
            // of the three fields filled.
            _add._type = _action;
            switch (_action)
            {
                case "content":
                    _add.Items.Content = txtContent.Value;
                    break;
                case "contact":
                    _add.Items.Contact = txtContent.Value;
                    break;
                case "pay":
                    _add.Items.Pay = txtContent.Value;
                    break;
            }
            _add.connectionType = false;
            _add.RunBusiness(true);

            // The alert sends the browser back to the same action, so the page reloads and Bind
            // shows the stored value.
            FunClass.Alart.ShowAlart(HttpContext.Current, "操作成功！", FunClass.Alart.AlartState.提示, "Admin_AboutUS.aspx?action=" + _action);
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.提示, "Admin_AboutUS.aspx?action=" + _action);
        }
    }
    private void Update(string _str)
    {
        try
        {
            RALVIBEX.Dal.t_AboutUsObj.FileterSn _Filter = new RALVIBEX.Dal.t_AboutUsObj.FileterSn();
            RALVIBEX.Bll.t_AboutUsUpdate _update = new RALVIBEX.Bll.t_AboutUsUpdate();
            // The filter selects the row by the key kept in Sn, so only that row is changed.
            _Filter.Sn = _str;
            _update.Filter = _Filter;
            _update._type = _action;
            switch (_action)
            {
                case "content":
                    _update.Items.Content = txtContent.Value;
                    break;
                case "contact":
                    _update.Items.Contact = txtContent.Value;
                    break;
                case "pay":
                    _update.Items.Pay = txtContent.Value;
                    break;
            }
            _update.connectionType = false;
            _update.RunBusiness(true);

            FunClass.Alart.ShowAlart(HttpContext.Current, "操作成功！", FunClass.Alart.AlartState.提示, "Admin_AboutUS.aspx?action=" + _action);
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.提示, "Admin_AboutUS.aspx?action=" + _action);
        }
    }
    #endregion
}
