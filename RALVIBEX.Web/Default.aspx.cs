/*
 * Builds the home page: after calling urlToMyWebSite, it sets the title and on first load runs
 * Bind. Bind turns at most four rows of the sorted success-case query into table cells. The first
 * case becomes a large featured cell spanning four rows, the next three become small thumbnail
 * cells, and a final row links to SuccCase.aspx.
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

public partial class _Default : RALVIBEX.Plant.PageBase.PageHeader
{
    protected void Page_Load(object sender, EventArgs e)
    {
        RALVIBEX.Plant.FunClass.FunClass.urlToMyWebSite();

        Title = RALVIBEX.Plant.MethodClass.MethodClass.MTitle + "-首页";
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
            t_SuccCaseQuerySort items = new t_SuccCaseQuerySort();
            items.connectionType = true;
            items.RunBusiness();
            if (items.Items.Tables[0].Rows.Count > 0)
            {

                // j counts the cases already rendered; the loop breaks at 4, so with ten rows only
                // rows 0 to 3 appear, and with two rows only the featured cell and one small cell
                // appear.
                int j = 0;
                for (int i = 0; i < items.Items.Tables[0].Rows.Count; i++)
                {
                    // The featured cell appends no </tr>, so the row it sits in stays open and is
                    // closed by the first small cell's </td></tr>.
                    if (j == 0)
                    {
                        str.Append("<td rowSpan=4><div class=thumb>");
                        // Columns are read by position (1 name, 2 tool, 3 site, 5 full image) and
                        // by name (X_FileUrl thumbnail), so the query's column order has to stay
                        // fixed.
                        str.Append("<a href=" + items.Items.Tables[0].Rows[i][5].ToString() + " rel=lightbox title=" + items.Items.Tables[0].Rows[i][1].ToString() + ">");
                        str.Append("<img src=" + items.Items.Tables[0].Rows[i]["X_FileUrl"] + " /></a><br><br>");
                        str.Append("<span class=hijau><strong>" + items.Items.Tables[0].Rows[i][1].ToString() + "</strong></span><br>工具：" + items.Items.Tables[0].Rows[i][2] + "");
                        str.Append("<br>网址：<a href=http://" + items.Items.Tables[0].Rows[i][3].ToString() + ">" + items.Items.Tables[0].Rows[i][3].ToString() + "</a></a></td>");
                    }
                    else
                    {
                        str.Append("<td>");
                        str.Append("<div class=thumb>");
                        // Small thumbnails are forced to 100 by 67 pixels whatever the image's own
                        // size.
                        str.Append("<a href=" + items.Items.Tables[0].Rows[i]["FileUrl"].ToString() + " rel=lightbox><img class=floatLeft height=67 src=" + items.Items.Tables[0].Rows[i]["X_FileUrl"] + " width=100 alt=" + items.Items.Tables[0].Rows[i][1].ToString() + "></a>");
                        str.Append("客户： <span class=hijau>" + items.Items.Tables[0].Rows[i][1].ToString() + "</span> <br>工具：" + items.Items.Tables[0].Rows[i][2].ToString() + " <br>网址：<a href=http://" + items.Items.Tables[0].Rows[i][3].ToString() + ">" + items.Items.Tables[0].Rows[i][3].ToString() + "</a><br>");
                        str.Append("</div>");
                        str.Append("</td></tr>");
                    }
                    j++;
                    if (j == 4)
                    {
                        break;
                    }
                }
                // The "more" row is added after any number of rendered cases, from one to four.
                str.Append("<tr><td>");
                str.Append("<img alt=arrow src=Images/validate.jpg />更多 <span class=hijau>案例?</span> <a href=SuccCase.aspx>点击!</a> ");
                str.Append("</td></tr>");
            }
            else
            {
                // The fallback texts end in </tr>, like the cells on the success path.
                str.Append("暂无!</tr>");
            }
        }
        catch (Exception)
        {
            str.Append("数据库连接出错!</tr>");
        }
        return str.ToString();
    }
}
