/*
 * Lists the latest news: on first load Bind queries the news rows ordered by Sn descending and
 * renders each one as a line with a green date prefix and the text from column 1. The fallback
 * texts cover an empty list or a failed query.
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

public partial class MyNew : RALVIBEX.Plant.PageBase.PageHeader
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Title = RALVIBEX.Plant.MethodClass.MethodClass.MTitle + "-最新动态";
        if (!IsPostBack)
        {
            Bind();
        }
    }
    public string Bind()
    {
        StringBuilder str = new StringBuilder();
        try
        {
            t_MyNewObj.FileterSql filter = new t_MyNewObj.FileterSql();//条件
            t_MyNewQuery items = new t_MyNewQuery();
            filter.OrderByField = "Sn";
            filter.OrderBySort = "Desc";
            items.Filter = filter;
            items.connectionType = true;
            items.RunBusiness();
            if (items.Items.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < items.Items.Tables[0].Rows.Count; i++)
                {
                    // Column 2 is parsed as a date and shown as yyyy-MM-dd. If one row fails to
                    // parse, the catch appends the error text after the lines already built rather
                    // than replacing them.
                    str.Append("<div style='line-height:20px;'>[<font color=#8ecc12>" + DateTime.Parse(items.Items.Tables[0].Rows[i][2].ToString()).ToString("yyyy-MM-dd") + "</font>]&nbsp;&nbsp;&nbsp;" + items.Items.Tables[0].Rows[i][1].ToString() + "</div><br/>");
                }
            }
            else
            {
                str.Append("暂无！");
            }
        }
        catch (Exception)
        {
            // Any exception, including a date that does not parse, ends up here.
            str.Append("数据库连接出错！");
        }
        return str.ToString();
    }
}
