/*
 * Admin page for the latest-news items that chooses its mode from the query string: action=add or
 * action=edit&sn=N shows the editor panel, and anything else shows the paged list. The sn, action
 * and page values are read again on every request, so a postback from the editor still knows which
 * row it edits, and btn_OK_Click calls Update when sn is present and Add otherwise. Each list row
 * carries its number in a checkbox named Sn, which both the delete button and the per-row edit
 * command read. Every write ends with an alert that points back at the list URL.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using RALVIBEX.Bll;
using RALVIBEX.Dal;
using RALVIBEX.Plant.FunClass;
using Alart = RALVIBEX.Plant.FunClass.FunClass.Alart;

/// <summary>
/// 最新动态管理（列表、增加、编辑、删除），与文章管理同一写法
/// </summary>
public class SelriVio_Admin_New : System.Web.UI.Page
{
    protected Panel Panel1;
    protected Panel Panel2;
    protected Repeater RepList;
    protected Label MyPage;
    protected HtmlTextArea txtContent;

    #region ========字段构造列表========
    /// <summary>
    /// Empty unless ?action= is given; any value other than add or edit falls through to the list.
    /// </summary>
    private string _action = "";//动作参数
    private string _sn;//最新动态ID
    private string currPage = "";//当前页面
    #endregion

    #region ========加载========
    /// <summary>
    /// 页面加载
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (FunClass.AdminCookie() == null)
        {
            Response.Redirect("Admin_Login.aspx");
        }
        if (Request.QueryString["sn"] != null)
        {
            _sn = Request.QueryString["sn"].Trim(); //最新动态编号
        }
        if (Request.QueryString["action"] != null)
        {
            _action = Request.QueryString["action"].Trim(); //动作参数
        }
        if (Request.QueryString["page"] != null)
        {
            currPage = Request.QueryString["page"].Trim(); //当前页
        }

        // Both panels start hidden on every request and only a first load picks one, so on
        // postbacks the handlers below decide what follows.
        Panel1.Visible = false;
        Panel2.Visible = false;

        if (!IsPostBack)
        {
            // Example: ?action=edit&sn=5 shows Panel1 and fills the editor from row 5, while
            // ?action=mag or no action at all shows Panel2 with the list.
            switch (this._action)
            {
                case "add": //增加
                    Panel1.Visible = true;
                    break;
                case "edit": //编辑
                    Panel1.Visible = true;
                    BindOne();
                    break;
                default:  //管理页
                    Panel2.Visible = true;
                    BindList();
                    break;
            }
        }
    }
    #endregion

    #region ========提交、删除、编辑按钮========
    /// <summary>
    /// 提交：有编号时修改，否则增加
    /// </summary>
    protected void btn_OK_Click(object sender, EventArgs e)
    {
        // An empty sn, as in ?action=add, adds a new row; any non-empty sn goes to Update for that
        // number.
        if (_sn != null && _sn != "")
        {
            Update();
        }
        else
        {
            Add();
        }
    }

    /// <summary>
    /// 删除选中的最新动态
    /// </summary>
    protected void bt_Del_Click(object sender, EventArgs e)
    {
        try
        {
            // Each checked row is deleted with its own object and transaction, so if a later
            // delete throws, the earlier rows stay deleted and the failure alert is shown. With
            // nothing checked, the success alert still appears.
            foreach (RepeaterItem item in RepList.Items)
            {
                HtmlInputCheckBox chk = (HtmlInputCheckBox)item.FindControl("Sn");
                if (chk != null && chk.Checked)
                {
                    t_MyNewObj.FileterSn _filter = new t_MyNewObj.FileterSn();
                    _filter.Sn = chk.Value;
                    t_MyNewDel del = new t_MyNewDel();
                    del.Filter = _filter;
                    del.connectionType = false;
                    del.RunBusiness(true);//使用事务删除数据
                }
            }
            Alart.ShowAlart(HttpContext.Current, "成功删除数据！", Alart.AlartState.infomation, "Admin_New.aspx?action=mag");
        }
        catch
        {
            Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", Alart.AlartState.infomation, "Admin_New.aspx?action=mag");
        }
    }

    /// <summary>
    /// 列表中每行的修改按钮
    /// </summary>
    protected void RepList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "edit")
        {
            Response.Redirect("Admin_New.aspx?action=edit&sn=" + ((HtmlInputCheckBox)e.Item.FindControl("Sn")).Value);
        }
    }
    #endregion

    #region ========数据库操作方法===========
    /// <summary>
    /// 最新动态按编号倒序，每页15条
    /// </summary>
    private void BindList()
    {
        try
        {
            t_MyNewObj.FileterSql _filter = new t_MyNewObj.FileterSql();
            _filter.OrderByField = "Sn";
            _filter.OrderBySort = "Desc";
            t_MyNewQuery doQuery = new t_MyNewQuery();
            doQuery.Filter = _filter;
            doQuery.connectionType = false;
            doQuery.RunBusiness(); //执行查询方法

            if (doQuery.Items.Tables[0].Rows.Count > 0)
            {
                // currPage is the raw ?page= text and is empty when the parameter is absent.
                this.MyPage.Text = FunClass.BindPage(RepList, doQuery.Items.Tables[0], doQuery.Items.Tables[0].Rows.Count, 15, currPage, 0, "newPage");
            }
            else
            {
                this.MyPage.Text = "暂无数据！";
            }
        }
        catch (Exception ex)
        {
            // The exception text replaces the pager label, so errors show on the page instead of
            // the list.
            this.MyPage.Text = "发生异常，原因：<font color=red>" + ex.Message + "</font>";
        }
    }

    /// <summary>
    /// 依据编号绑定
    /// </summary>
    private void BindOne()
    {
        try
        {
            t_MyNewObj.FileterSn _filter = new t_MyNewObj.FileterSn();
            _filter.Sn = _sn; //编号
            t_MyNewQuery doQuery = new t_MyNewQuery();
            doQuery.Filter = _filter;
            doQuery.connectionType = false;
            doQuery.RunBusiness(); //执行查询方法

            if (doQuery.Items.Tables[0].Rows.Count > 0)
            {
                // Only Content is loaded into the editor; times is not shown and is reset when the
                // form is saved.
                this.txtContent.Value = doQuery.Items.Tables[0].Rows[0]["Content"].ToString();
            }
            else
            {
                Alart.ShowAlart(HttpContext.Current, "不存在或已删除！", Alart.AlartState.infomation, "Admin_New.aspx?action=mag");
            }
        }
        catch
        {
            Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", Alart.AlartState.infomation, "Admin_New.aspx?action=mag");
        }
    }

    /// <summary>
    /// 实现增加方法
    /// </summary>
    private void Add()
    {
        try
        {
            t_MyNewADD addnew = new t_MyNewADD();
            addnew.Items.Content = txtContent.Value.Trim();
            // The timestamp is always the server time at submission and is never taken from the
            // form.
            addnew.Items.times = System.DateTime.Now;
            addnew.connectionType = false;
            addnew.RunBusiness(true);//使用事务添加数据
            Alart.ShowAlart(HttpContext.Current, "成功添加最新动态！", Alart.AlartState.infomation, "Admin_New.aspx?action=mag");
        }
        catch
        {
            Alart.ShowAlart(HttpContext.Current, "发生异常，添加失败！", Alart.AlartState.infomation, "Admin_New.aspx?action=mag");
        }
    }

    /// <summary>
    /// 实现编辑方法
    /// </summary>
    private void Update()
    {
        try
        {
            t_MyNewObj.FileterSn _filter = new t_MyNewObj.FileterSn();
            _filter.Sn = _sn;
            t_MyNewUpdate update = new t_MyNewUpdate();
            update.Filter = _filter;
            update.Items.Content = txtContent.Value.Trim();
            // Editing also moves times to now, so an edited item takes the current time.
            update.Items.times = System.DateTime.Now;
            update.connectionType = false;
            update.RunBusiness(true);//使用事务修改数据
            Alart.ShowAlart(HttpContext.Current, "成功修改最新动态！", Alart.AlartState.infomation, "Admin_New.aspx?action=mag");
        }
        catch
        {
            Alart.ShowAlart(HttpContext.Current, "发生异常，修改失败！", Alart.AlartState.infomation, "Admin_New.aspx?action=mag");
        }
    }
    #endregion
}
