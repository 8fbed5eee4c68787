/*
 * Builds the page for payment methods: it sets the page title and, on first load, reads an
 * about-us query and returns HTML taken from one cell of its first row.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Common;
using System.Text;
using RALVIBEX.Bll;
using RALVIBEX.Dal;
using RALVIBEX.Entitys;
using RALVIBEX.Bll.Base;
using RALVIBEX.Dal.Base;
using RALVIBEX.Plant.MethodClass;

public partial class Pay : RALVIBEX.Plant.PageBase.PageHeader
{
    protected void Page_Load(object sender, EventArgs e)
    {
        base.Title = MethodClass.MTitle + "-支付方式";
        // Bind runs only on the first request, not on postbacks.
        if (!this.IsPostBack)
        {
            Bind();
        }
    }

    //初始化
    public string Bind()
    {
        StringBuilder strHTML = new StringBuilder();
        try
        {
            t_AboutUsQuery items = new RALVIBEX.Bll.t_AboutUsQuery();
            items.connectionType = true;
            items.RunBusiness();

            if (items.Items.Tables[0].Rows.Count > 0)
            {
                // Index 3 is the fourth column of the first row; any further rows are ignored.
                strHTML.Append(items.Items.Tables[0].Rows[0][3].ToString());
            }
            else
            {
                // An empty result table gives fixed placeholder text instead of content.
                strHTML.Append("暂无！");
            }
        }
        catch
        {  strHTML.Append("数据库连接出错！"); }


        // Any exception in the query or row access leaves only the fixed error text, so a string
        // is returned either way.
        return strHTML.ToString();
    }
}
