/*
 * Restores the chosen backup over the live database when the form is posted, and writes only a
 * short HTML message as the response.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;

/// <summary>
/// 数据还原页（Admin_DataList.aspx）提交到这里：把 DataBackup/ 中的备份恢复为 ../App_Data/MyData.mdb，回答结果的 HTML
/// </summary>
public class SelriVio_Admin_DataListAjax : Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string html;
        if (RALVIBEX.Plant.FunClass.FunClass.AdminCookie() == null)
        {
            html = "<font color=red>身份验证已过期，请重新登录！</font>";
        }
        else
        {
            string dname = (Request.Form["dname"] ?? "").Trim();
            try
            {
                // GetFileName strips any folder part of dname, so the copy source stays inside
                // DataBackup.
                string backup = Server.MapPath("DataBackup/" + Path.GetFileName(dname));
                string current = Server.MapPath("../App_Data/MyData.mdb");
                if (dname == "" || !File.Exists(backup))
                    throw new Exception("备份数据库 " + dname + " 不存在");
                // When conn carries this exact button text, the current file is deleted before
                // copying; otherwise the copy simply overwrites it.
                if (Request.Form["conn"] == "当前数据库清空恢复")
                    File.Delete(current);
                File.Copy(backup, current, true);
                html = "成功从 " + HttpUtility.HtmlEncode(dname) + " 恢复数据库！";
            }
            catch (Exception ex)
            {
                // Messages echo dname only after HtmlEncode, including the not-found text built
                // above.
                html = "<font color=red>无法恢复数据库！错误：" + HttpUtility.HtmlEncode(ex.Message) + "</font>";
            }
        }
        Response.ContentType = "text/html";
        Response.Write(html);
    }
}
