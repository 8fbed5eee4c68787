/*
 * Shows the about-us page: sets the title and on first load calls Bind, which returns the text in
 * column 2 of the first about-us row, or a fallback message when there are no rows or the query
 * throws.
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

public partial class Contact : RALVIBEX.Plant.PageBase.PageHeader
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Title = RALVIBEX.Plant.MethodClass.MethodClass.MTitle + "-关于我们";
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
            t_AboutUsQuery items = new t_AboutUsQuery();
            items.connectionType = true;
            items.RunBusiness();
            if (items.Items.Tables[0].Rows.Count > 0)
            {
                // Only the first row is read, and the column is taken by position, so reordering
                // the query's columns changes what is shown.
                str.Append(items.Items.Tables[0].Rows[0][2].ToString());
            }
            else
            {
                str.Append("暂无！");
            }
        }
        catch (Exception)
        {
            str.Append("数据库连接出错！");
        }
        return str.ToString();
    }
}
