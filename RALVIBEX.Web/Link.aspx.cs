/*
 * Shows the friend-links page: on first load Bind reads all links and renders each one as a
 * floating 88 by 30 image link that opens in a new window. The fallback texts cover an empty list
 * or a query that throws.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;

using RALVIBEX.Bll;
using RALVIBEX.Dal;
using RALVIBEX.Entitys;

public partial class Link : RALVIBEX.Plant.PageBase.PageHeader
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Title = RALVIBEX.Plant.MethodClass.MethodClass.MTitle + "-友情链接";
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
            t_LinksQuery items = new t_LinksQuery();
            items.connectionType = true;
            items.RunBusiness();
            if (items.Items.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < items.Items.Tables[0].Rows.Count; i++)
                {
                    // Columns are read by position: 1 is the title tooltip, 2 the link target and
                    // 4 the image source, so the query's column order has to stay fixed. The
                    // values are inserted into the attributes as they are stored.
                    str.Append("<div style=\"padding:15px; float:left;\"><a href=\"" + items.Items.Tables[0].Rows[i][2].ToString() + "\" target=\"_blank\" title=\"" + items.Items.Tables[0].Rows[i][1].ToString() + "\"><img src=\"" + items.Items.Tables[0].Rows[i][4].ToString() + "\" border=\"0\" width=\"88\" height=\"30\"/></a></div>");
                }
            }
            else
            {
                // Shown only when the query returns no rows.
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
