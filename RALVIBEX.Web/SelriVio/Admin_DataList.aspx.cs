/*
 * Lists every file in the DataBackup folder beside this page as links for a logged-in admin.
 * Page_Load fills the public fileList string only on the first load, so it stays empty on
 * postbacks. Each link calls the client function ChooseBackup with that file's name.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

public class SelriVio_Admin_DataList : Page
{
    protected HtmlForm form1;

    public string fileList = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (RALVIBEX.Plant.FunClass.FunClass.AdminCookie() == null)
        {
            // Response.Redirect ends the response by default, so a request without the admin
            // cookie never reaches the listing.
            Response.Redirect("Admin_Login.aspx");
        }
        if (!IsPostBack)
        {
            fileList = ReadDirectory();
        }
    }

    private string ReadDirectory()
    {
        StringBuilder html = new StringBuilder();
        try
        {
            string path = Server.MapPath("DataBackup/");
            if (Directory.Exists(path))
            {
                DirectoryInfo folder = new DirectoryInfo(path);
                FileInfo[] files = folder.GetFiles("*");
                if (files.Length > 0)
                {
                    foreach (FileInfo file in files)
                    {
                        // The name is first JavaScript-string-encoded so a quote in it cannot
                        // close the ChooseBackup argument. It is then attribute-encoded because it
                        // sits inside the onclick attribute. The visible link text gets plain HTML
                        // encoding.
                        html.Append("<a onclick=\"ChooseBackup('" + HttpUtility.HtmlAttributeEncode(HttpUtility.JavaScriptStringEncode(file.Name)) + "')\" style='cursor:hand;'>" + HttpUtility.HtmlEncode(file.Name) + "</a><br />");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // If something fails, for example access is denied while listing, the exception text
            // is appended after any links already built, so it shows where the list would be.
            html.Append(ex.ToString());
        }
        return html.ToString();
    }
}
