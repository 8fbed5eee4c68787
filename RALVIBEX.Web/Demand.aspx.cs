/*
 * Handles a service-request form. On submit, unless a "times" cookie from a save in the last five
 * minutes exists, it fills a t_DemandADD with the trimmed fields, the visitor IP and a states
 * value of 0, then saves it. It then sets the cookie and shows a success alert; a save that throws
 * shows a failure alert instead.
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
using RALVIBEX.Entitys;

public partial class Demand : RALVIBEX.Plant.PageBase.PageHeader
{//服务需求
    protected void Page_Load(object sender, EventArgs e)
    {
        Title = RALVIBEX.Plant.MethodClass.MethodClass.MTitle + "-服务需求";
    }
    protected void bt_OK_Click(object sender, EventArgs e)
    {
        if (Request.Cookies["times"] == null)
        {
            try
            {
                t_DemandADD item = new t_DemandADD();
                item.Items.content = txtContent.Text.Trim();
                item.Items.email = email.Text.Trim();
                item.Items.ip = RALVIBEX.Plant.FunClass.FunClass.GetGuestInfo.GetUserIP();
                item.Items.phone = phone.Text.Trim();
                // Every new request is stored with states 0.
                item.Items.states = 0;
                item.Items.mobile = mobile.Text.Trim();
                item.Items.username = username.Text.Trim();
                // An empty QQ field is stored as 0. Non-numeric text, or a number above
                // int.MaxValue, makes int.Parse throw before anything is saved, and the catch
                // below reports the failure.
                item.Items.qq = qq.Text.Trim() != "" ? int.Parse(qq.Text.Trim()) : 0;

                item.connectionType = true;
                item.RunBusiness(true);
                // Set only after RunBusiness succeeds, so a failed save does not start the
                // five-minute wait.
                Response.Cookies["times"].Value = "NO";
                Response.Cookies["times"].Expires = DateTime.Now.AddMinutes(5);
                RALVIBEX.Plant.FunClass.FunClass.Alart.ShowAlart(HttpContext.Current, "多谢您对我们的支持，我们会尽快答复您！", RALVIBEX.Plant.FunClass.FunClass.Alart.AlartState.Success, "Demand.aspx");
            }
            catch (Exception)
            {
                // This failure alert passes an empty target, unlike the other alerts, which name a
                // page.
                RALVIBEX.Plant.FunClass.FunClass.Alart.ShowAlart(HttpContext.Current, "提交发生错误！请重新操作", RALVIBEX.Plant.FunClass.FunClass.Alart.AlartState.Faile, "");
            }
        }
        else
        {
            // The wait alert names Default.aspx as its target rather than this page.
            RALVIBEX.Plant.FunClass.FunClass.Alart.ShowAlart(HttpContext.Current, "提交太快了，休息5分钟吧！", RALVIBEX.Plant.FunClass.FunClass.Alart.AlartState.Success, "Default.aspx");
        }
    }
}
