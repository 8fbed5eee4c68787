using System;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;

public class SelriVio_Admin_DataList : Page
{
    protected HtmlForm form1;

    public string fileList = "";

    protected void Page_Load(object sender, EventArgs e)
    {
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
                        html.Append("<a onclick=test('" + file.Name + "') style='cursor:hand;'>" + file.Name + "</a><br />");
                    }
                }
            }
        }
        catch (Exception ex)
        {
            html.Append(ex.ToString());
        }
        return html.ToString();
    }
}
