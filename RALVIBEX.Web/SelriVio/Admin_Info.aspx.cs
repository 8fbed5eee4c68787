/*
 * Back-office page for the Info table: it lists entries with keyword search and paging, adds and
 * edits an entry, and deletes one or several. Page_Load checks the admin login and reads sn,
 * action, page and key from the query string on every request. Only on first load does it pick a
 * panel: Panel1 for the form, Panel2 for the list. On postback, sn decides whether btn_OK_Click
 * updates or adds. Each data step builds a filter object, hands it to a t_Info or t_Sources
 * business class and calls RunBusiness.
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
using Alart = RALVIBEX.Plant.FunClass.FunClass.Alart;

public partial class SelriVio_Admin_Info : System.Web.UI.Page
{
    #region ========字段构造列表========
    private string _action = "";//动作参数
    /// <summary>
    /// _sn is read from the query string on every request, so it survives the edit form's postback
    /// and selects Update.
    /// </summary>
    private string _sn;//最新动态ID
    private string currPage = "";//当前页面
    private string key = "";//关键字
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
        if (Request.QueryString["key"] != null)
        {
            key = Request.QueryString["key"].Trim(); //关键字
        }

        Panel1.Visible = false;
        Panel2.Visible = false;


        // With no action at all both panels stay hidden; any unknown non-empty action shows the
        // list.
        if (!IsPostBack && this._action != "") //当加载页面，并且动作参数不为空时进行
        {
            switch (this._action)
            {
                case "add": //增加
                    Panel1.Visible = true;
                    Panel2.Visible = false;
                    // Source options use group 0 and type options use group 1 of the Sources rows.
                    BindDDL(null, 0, ddlSource);
                    BindDDL(null, 1, ddlType);
                    break;
                case "edit": //编辑
                    Panel1.Visible = true;
                    Panel2.Visible = false;
                    BindOne();
                    break;
                case "mag":  //管理
                    Panel1.Visible = false;
                    Panel2.Visible = true;
                    BindList();
                    break;
                default:  //管理页
                    Panel1.Visible = false;
                    Panel2.Visible = true;
                    BindList();
                    break;
            }
        }
    }
    #endregion

    #region ========提交增加=============
    /// <summary>
    /// 按钮点击进行编辑
    /// </summary>
    protected void btn_OK_Click(object sender, EventArgs e)
    {
        // A blank sn means the form was opened with action=add.
        if (_sn != null && _sn != "")
        {
            //进行编辑
            Update();
        }
        else
        {
            //增加
            Add();
        }
    }
    #endregion

    #region ========删除数据====================
    /// <summary>
    /// 删除按钮是删除
    /// </summary>
    protected void bt_Del_Click(object sender, EventArgs e)
    {
        try
        {
            string idstr = "";//删除序号
            HtmlInputCheckBox chk;
            //判断是否选择了删除
            foreach (RepeaterItem item in RepList.Items)
            {
                chk = (HtmlInputCheckBox)item.FindControl("Sn");
                if (chk != null && chk.Checked)
                {
                    idstr = idstr + chk.Value + ",";
                }
            }
            // Each checked box adds its value plus a comma, for example "5,9,"; splitting with
            // RemoveEmptyEntries drops the trailing empty part.
            string[] _strIdAry = idstr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries); //存储id的数组
            //循环删除选中的编号
            foreach (string id in _strIdAry)
            {
                //删除
                Del(id.ToString());
            }
            // Del and BindList both catch their own exceptions, so the success alert follows
            // whether or not each row was removed.
            BindList(); //重新绑定
            Panel1.Visible = false;
            Panel2.Visible = true;
            Alart.ShowAlart(HttpContext.Current, "成功删除数据！", Alart.AlartState.infomation, "Admin_info.aspx?action=mag");


        }
        catch
        {
            Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", Alart.AlartState.infomation, "Admin_info.aspx?action=mag");
        }

    }
    #endregion

    #region ========关键字查询============
    /// <summary>
    /// 关键字查询
    /// </summary>
    protected void btn_Query_Click(object sender, EventArgs e)
    {
        key = this.keyword.Text.Trim(); //取得关键字

        // The keyword is URL-encoded into the query string; Redirect ends this request, and the
        // next GET reads key in Page_Load.
        Response.Redirect("Admin_Info.aspx?action=mag&key=" + HttpUtility.UrlEncode(key));
    }
    #endregion

    #region ========绑定路由事件=========
    /// <summary>
    ///  绑定路由事件， 执行
    /// </summary>
    protected void RepList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        //格式化控件
        string _sn = ((Label)e.Item.FindControl("txtSn")).Text;

        // The local _sn, read from the row's txtSn label, hides the field of the same name.
        switch (e.CommandName)
        {
            case "edit": //进行编辑
                Response.Redirect("Admin_Info.aspx?action=edit&sn=" + _sn);
                break;
            case "del":  //进行删除
                // The delete happens on the postback itself, and the list is then rebound without
                // a redirect.
                Del(_sn);
                BindList(); //重新绑定
                Panel2.Visible = true;
                break;
        }
    }
    #endregion
    #region ========数据库操作方法===========

    /// <summary>
    /// 绑定到repeate列表
    /// </summary>
    private void BindList()
    {
        try
        {

            #region ====过滤条件====
            t_InfoObj.FileterSql _filter = new t_InfoObj.FileterSql();
            // key holds the search word from the query string, not the text box, so a search must
            // pass through btn_Query_Click's redirect.
            _filter.Title = key;
            #endregion
            t_InfoQueryView doQuery = new t_InfoQueryView();
            // Newest entries come first, ordered by Sn descending.
            _filter.OrderByField = "Sn";
            _filter.OrderBySort = "Desc";
            doQuery.Filter = _filter;  //过滤类对象赋值

            doQuery.connectionType = false;
            doQuery.RunBusiness(); //执行查询方法


            if (doQuery.Items.Tables[0].Rows.Count > 0)
            {
                // Pages hold 15 rows. The count passed in is the whole result, so 32 matches print
                // 共32条 with 3 pages.
                this.MyPage.Text = FunClass.BindPage(RepList, doQuery.Items.Tables[0], doQuery.Items.Tables[0].Rows.Count,15, currPage, 0, "infoPage");
                
            }
            else
            {
                // Binding the empty result clears the repeater, so no stale rows remain.
                this.RepList.DataSource = doQuery.Items; //数据集
                this.RepList.DataBind();                 //绑定数据
                this.MyPage.Text = "暂无数据！";  //动态分页
            }

        }
        catch (Exception ex)
        {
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

            #region ======获取最新动态编绕=====
            t_InfoObj.FileterSn _filter = new t_InfoObj.FileterSn();
            _filter.Sn = _sn; //编号
            #endregion

            t_InfoQueryView doQuery = new t_InfoQueryView();
            doQuery.Filter = _filter;  //过滤类对象赋值

            doQuery.connectionType = false;
            doQuery.RunBusiness(); //执行查询方法


            if (doQuery.Items.Tables[0].Rows.Count > 0)
            {
                this.txttitle.Text = doQuery.Items.Tables[0].Rows[0]["Title"].ToString();
                this.txtContent.Value = doQuery.Items.Tables[0].Rows[0]["Content"].ToString();
                // Source is preselected by the row's SourceID and type by its trimmed Types value.
                // A value not found in a list leaves 请选择 first.
                BindDDL(doQuery.Items.Tables[0].Rows[0]["SourceID"].ToString(), 0, ddlSource);
                BindDDL(doQuery.Items.Tables[0].Rows[0]["Types"].ToString().Trim(), 1, ddlType);
            }
            else
            {
                Alart.ShowAlart(HttpContext.Current, "不存在或已删除！", Alart.AlartState.infomation, "Admin_info.aspx?action=mag");
            }

        }
        catch
        {
            Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", Alart.AlartState.infomation, "Admin_info.aspx?action=mag");
        }
    }

    /// <summary>
    /// 实现增加方法
    /// </summary>
    private void Add()
    {
        // Checks run in the order title, source, content. A failing check shows its alert and
        // returns before anything is saved.
        if (txttitle.Text.Trim() == "")
        {
            Alart.ShowAlart(HttpContext.Current, "请输入文章标题！", Alart.AlartState.warning);
            return;
        }

        // BindDDL adds 请选择 as text only, so its value is the same text, and Text returns it while
        // nothing real is chosen.
        if (ddlSource.Text.Trim() == "请选择")
        {
            Alart.ShowAlart(HttpContext.Current, "请选择文章来源！", Alart.AlartState.warning);
            return;
        }

        if (txtContent.Value.Trim() == "")
        {
            Alart.ShowAlart(HttpContext.Current, "请输入文章内容！", Alart.AlartState.warning);
            return;
        }
        try
        {
            t_InfoADD addnew = new t_InfoADD();
            addnew.Items.Content = txtContent.Value.Trim();
            addnew.Items.Click = 0;
            addnew.Items.Source = int.Parse(this.ddlSource.Text);
            // ddlType is not checked above, so if it still shows 请选择, int.Parse throws and the
            // catch shows the add-failed alert.
            addnew.Items.Types = int.Parse(this.ddlType.Text);
            addnew.Items.Title = this.txttitle.Text.Trim();
            addnew.Items.Times = System.DateTime.Now;

            addnew.connectionType = false;
            addnew.RunBusiness(true);//使用事务添加数据
            Alart.ShowAlart(HttpContext.Current, "成功添加最新动态！", Alart.AlartState.infomation, "Admin_info.aspx?action=mag");
        }
        catch
        {
            Alart.ShowAlart(HttpContext.Current, "发生异常，添加失败！", Alart.AlartState.infomation, "Admin_info.aspx?action=mag");
        }
    }
    /// <summary>
    /// 实现编辑方法
    /// </summary>
    private void Update()
    {
        try
        {
            t_InfoObj.FileterSn _filter = new t_InfoObj.FileterSn();
            _filter.Sn = _sn;  //过滤类对象赋值

            t_InfoUpdate update = new t_InfoUpdate();
            update.Filter = _filter;
            // Update does no field checks and keeps Content untrimmed, unlike Add. A 请选择 value in
            // either list makes int.Parse throw, which lands in the catch.
            update.Items.Content = txtContent.Value;
            update.Items.Source = int.Parse(this.ddlSource.Text);
            update.Items.Types = int.Parse(this.ddlType.Text);

            update.Items.Title = this.txttitle.Text.Trim();
            // Editing resets Times to the current time.
            update.Items.Times = System.DateTime.Now;

            update.connectionType = false;
            update.RunBusiness(true);//使用事务修改数据
            Alart.ShowAlart(HttpContext.Current, "成功修改最新动态！", Alart.AlartState.infomation, "Admin_info.aspx?action=mag");
        }
        catch
        {
            Alart.ShowAlart(HttpContext.Current, "发生异常，添加失败！", Alart.AlartState.infomation, "Admin_info.aspx?action=mag");
        }
    }
    /// <summary>
    /// 删除方法
    /// </summary>
    /// <param name="_str">编号</param>
    private void Del(string _str)
    {
        // Any failure is swallowed, so callers cannot tell whether the row was deleted.
        try
        {
            t_InfoObj.FileterSn _filter = new t_InfoObj.FileterSn();
            _filter.Sn = _str;  //过滤类对象赋值

            t_InfoDel del = new t_InfoDel();
            del.Filter = _filter;

            del.connectionType = false;
            del.RunBusiness(true);//使用事务删除数据
        }
        catch
        {

        }
    }

    /// <summary>
    /// 绑定下列菜单
    /// </summary>
    private void BindDDL(string str, int type, DropDownList ddl)
    {
        try
        {
            #region ====过滤条件====
            t_SourcesObj.FileterTypes _filter = new t_SourcesObj.FileterTypes();
            // type selects which group of Sources rows fills the list: 0 for sources and 1 for
            // types, as the callers pass it.
            _filter.Types = type.ToString();
            #endregion
            t_SourcesQuery doQuery = new t_SourcesQuery();
            doQuery.Filter = _filter;  //过滤类对象赋值

            doQuery.connectionType = false;
            doQuery.RunBusiness(); //执行查询方法

            ddl.DataSource = doQuery.Items;
            ddl.DataTextField = "SourceTitle";  //显示属性
            ddl.DataValueField = "SourceID";   //属性
            ddl.DataBind();
            // With a matching str, that value is selected. Otherwise, including on add where str
            // is null, 请选择 is inserted at index 0 and shows as the selected first item.
            if (str !=null && ddl.Items.FindByValue(str) != null)
            {
                ddl.Items.FindByValue(str).Selected = true; //如果为编辑，则选中关联项
            }
            else
            {
                ddl.Items.Insert(0, new ListItem("请选择"));//添加默认项
            }
        }
        catch
        {
        }
    }
    #endregion
}
