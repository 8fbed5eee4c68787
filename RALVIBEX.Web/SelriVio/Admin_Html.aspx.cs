/*
 * Writes a static copy of the site home page. The page shows the absolute address of Default.aspx,
 * and the link button fetches that address over HTTP. The returned markup is saved as Default.htm
 * one folder above this page. MakeHtml reads the whole response as UTF-8, overwrites the target
 * file, and returns whether both the read and the write finished.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.IO;
using System.Net;

public class SelriVio_Admin_Html : System.Web.UI.Page
{
    protected Label lb_FileUrl;
    protected Label lb_Result;
    protected LinkButton lbtn_Default;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (RALVIBEX.Plant.FunClass.FunClass.AdminCookie() == null)
        {
            Response.Redirect("Admin_Login.aspx");
        }
        if (!IsPostBack)
        {
            // Before any generation, the result label shows the physical path of Default.aspx.
            lb_Result.Text = (Server.MapPath("../Default.aspx"));
        }

        // Joins the scheme, host and port of the current request with the app-rooted path of
        // Default.aspx. It is rebuilt on every load, so the click handler reads a fresh value.
        lb_FileUrl.Text = Request.Url.GetLeftPart(UriPartial.Authority) + ResolveUrl("~/Default.aspx");
    }
    protected void lbtn_Default_Click(object sender, EventArgs e)
    {
        if (this.MakeHtml(lb_FileUrl.Text.Trim(), "Default.htm"))
        {
            lb_Result.Text = "成功生成静态页面 <a href=../Default.htm target=_blank>Default.htm</a>";
        }
        else
        {
            lb_Result.Text = "<font color=red>发生异常，生成失败！</font>";
        }
    }

    #region MyFuncRegion

    private bool MakeHtml(string url, string fileName)     
    {
        Encoding encode = Encoding.GetEncoding("utf-8");
        StreamReader sr = null;
        StreamWriter sw = null;
        string str = null;
        bool flag = false;

        WebRequest req = System.Net.WebRequest.Create(url);
        WebResponse resp = req.GetResponse();
        sr = new StreamReader(resp.GetResponseStream(), encode);
        try
        {
            str = sr.ReadToEnd();
            flag = true;
        }
        catch
        {
            // A failed read returns before the write step, leaving any existing Default.htm as it
            // was.
            return false; //读取失败时不写文件
        }
        finally
        {
            sr.Close();
        }

        try
        {
            // Passing false for append replaces an existing Default.htm instead of adding to it.
            sw = new StreamWriter(Server.MapPath("../") + fileName, false, encode);
            sw.Write(str);
            sw.Flush();
            flag = true;
        }
        catch
        {
            flag = false;
        }
        finally
        {
            if (sw != null)
            {
                sw.Close();
            }
        }
        return flag;
    }
    #endregion
}
