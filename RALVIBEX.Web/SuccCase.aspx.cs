/*
 * Lists the success cases: it reads the sorted case query and lets BindPage put six cases per page
 * into RepList. The pager uses the "page" query value and the "casePage" prefix.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using RALVIBEX.Bll;
using RALVIBEX.Dal;
using RALVIBEX.Entitys;

public partial class SuccCase : RALVIBEX.Plant.PageBase.PageHeader
{
    /// <summary>
    /// Raw "page" query value, empty when absent, passed unchanged to BindPage.
    /// </summary>
    private string currPage = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["page"] != null)
        {
            currPage = Request.QueryString["page"].Trim();
        }
        Title = RALVIBEX.Plant.MethodClass.MethodClass.MTitle + "-成功案例";
        if (!IsPostBack)
        {
            BindList();
        }
    }
    private void BindList()
    {
        try
        {
            t_SuccCaseQuerySort items = new t_SuccCaseQuerySort();
            items.connectionType = true;
            items.RunBusiness();
            if (items.Items.Tables[0].Rows.Count > 0)
            {
                // BindPage receives the full table and returns the pager markup that MyPage shows.
                MyPage.Text = RALVIBEX.Plant.FunClass.FunClass.BindPage(RepList, items.Items.Tables[0], items.Items.Tables[0].Rows.Count, 6, currPage, 0, "casePage");

            }
            else
            {
                // BindList returns nothing, so the fallback messages go straight into MyPage where
                // the pager would be.
                MyPage.Text = "暂无!";
            }
        }
        catch (Exception)
        {
            MyPage.Text = "数据库连接出错!";
        }
    }
}
