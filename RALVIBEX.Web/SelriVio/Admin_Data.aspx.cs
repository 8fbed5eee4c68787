/*
 * Back-office page for the Access file ../App_Data/MyData.mdb. It backs the file up into the
 * DataBackup folder, restores a backup over it, compacts it in place, lists the backups and
 * deletes them. Page_Load checks the admin login, reads action and url from the query string and
 * shows one panel on first load. The button handlers then call Backup, Recover or Compact and
 * answer with a script alert that moves to another action. ReadDirectory lists the backups with
 * delete links that carry each full path back as url, which DelFile checks with IsInBackupFolder.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using JRO;
using ADOX;
using RALVIBEX.Bll;
using RALVIBEX.Dal;
using System.IO;
using Alart = RALVIBEX.Plant.FunClass.FunClass.Alart;
using GetFileInfomation = RALVIBEX.Plant.FunClass.FunClass.GetFileInfomation;
using System.Text;
using System.Runtime.InteropServices;
using RALVIBEX.Plant.FunClass;

public partial class SelriVio_Admin_Data : System.Web.UI.Page
{
    private string _action = "";
    public string fileList = "";
    private string fileUrl = "";
    /// <summary>
    /// 页面加载方法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Redirect ends the response, so no further code runs for a request without a valid admin
        // cookie.
        if (FunClass.AdminCookie() == null)
        {
            Response.Redirect("Admin_Login.aspx");
        }

        if (Request.QueryString["action"] != null)
        {
            this._action = Request.QueryString["action"].Trim(); //动作参数
        }

        if (Request.QueryString["url"] != null)
        {
            this.fileUrl = Request.QueryString["url"].Trim(); //删除路径参数
        }

        //初始化
        panBackUp.Visible = false;  //备份数据库
        // All four panels are hidden on every request, postbacks included, and only a first GET
        // turns one on again.
        panCompact.Visible = false; //压缩数据库
        panMag.Visible = false;     //管理数据库备份
        panRestore.Visible = false;  //还原数据库


        if (!IsPostBack)
        {
            // An unknown or missing action falls to default and shows the management panel without
            // a file list, since only mag fills fileList.
            switch (this._action)
            {
                case "backup": //备份数据库
                    panBackUp.Visible = true;
                    // The timestamp gives a default backup name of 14 digits, to which
                    // btn_BackUp_Click adds .mdb.
                    bkDBname.Text = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                    break;
                case "restore": //还原数据库
                    panRestore.Visible = true;
                    break;
                case "compact": //压缩数据库
                    panCompact.Visible = true;
                    break;
                case "mag": //备份文件管理
                    panMag.Visible = true;
                    this.fileList = ReadDirectory(Server.MapPath("../Images/")); //读取数据库备份文件
                    break;
                case "del":  //删除备份文件
                    // del runs on a plain GET, so following a delete link removes the file before
                    // any panel is shown.
                    DelFile(fileUrl);
                    break;
                default:   //datebase：数据库维护页
                    panMag.Visible = true;
                    break;
            }
        }
    }

    /// <summary>
    /// 获取文件类型名称
    /// </summary>
    private string GetTypeName(string fileName)
    {
        // Asks the shell's SHGetFileInfo for the file's type name; the struct size from
        // Marshal.SizeOf tells it how much it may fill.
        FileInfomation info = new FileInfomation();
        GetFileInfo(fileName, (int)FileAttributeFlags.FILE_ATTRIBUTE_NORMAL, ref info, Marshal.SizeOf(info), (int)(GetFileInfoFlags.SHGFI_TYPENAME));
        return info.szTypeName;
    }
    #region 数据库处理方法

    /// <summary>
    /// 创建数据库
    /// </summary>
    /// <param name="mdbPath"></param>
    public void Create(string mdbPath)
    {
        if (File.Exists(mdbPath))
            throw (new Exception("目标数据库已存在,无法创建"));
        // The path is turned into a Jet 4.0 OLE DB connection string, from which ADOX creates an
        // empty .mdb file.
        mdbPath = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath;
        ADOX.Catalog cat = new Catalog();
        cat.Create(mdbPath);
    }
    /// <summary>
    /// 压缩数据库
    /// </summary>
    /// <param name="mdbPath"></param>
    public void Compact(string mdbPath)
    {

        if (!File.Exists(mdbPath))
            throw (new Exception("目标数据库不存在,无法压缩"));

        string tempName;
        // The temporary name is built from the current date and time without zero padding, so a
        // month of 3 adds "3", not "03". The name ends in .bak.
        tempName = System.DateTime.Now.Year.ToString();
        tempName += System.DateTime.Now.Month.ToString();
        tempName += System.DateTime.Now.Day.ToString();
        tempName += System.DateTime.Now.Hour.ToString();
        tempName += System.DateTime.Now.Minute.ToString();
        tempName += System.DateTime.Now.Second.ToString() + ".bak";

        // The temporary file sits in the same folder as the database: everything up to and
        // including the last backslash of mdbPath is kept.
        tempName = mdbPath.Substring(0, mdbPath.LastIndexOf(@"\") + 1) + tempName;

        string connectionString1, connectionString2;
        connectionString1 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tempName;
        connectionString2 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdbPath;

        JetEngine jetEnginClass = new JetEngineClass();
        // CompactDatabase reads the source and writes a compacted copy to the temporary file. The
        // copy then overwrites the original and the temporary file is deleted, so these three
        // steps must run in this order.
        jetEnginClass.CompactDatabase(connectionString2, connectionString1);
        File.Copy(tempName, mdbPath, true);
        File.Delete(tempName);
    }

    /// <summary>
    /// 备份数据库
    /// </summary>
    /// <param name="mdb1"></param>
    /// <param name="mdb2"></param>
    public void Backup(string mdb1, string mdb2)
    {
        // The target may already exist and is overwritten; only a missing source is refused up
        // front.
        if (!File.Exists(mdb1))
            throw (new Exception("源数据库不存在"));

        try
        {
            File.Copy(mdb1, mdb2, true);
        }
        catch (IOException err)
        {
            // Only IOException is rewrapped, with its full text, stack trace included, as the new
            // message; other exceptions pass through unchanged.
            throw (new Exception(err.ToString()));
        }
    }

    /// <summary>
    /// 恢复数据库
    /// </summary>
    /// <param name="mdb1"></param>
    /// <param name="mdb2"></param>
    public void Recover(string mdb1, string mdb2)
    {
        // Follows the same steps as Backup with the roles swapped: mdb1 is the backup and mdb2 is
        // the live database it overwrites.
        if (!File.Exists(mdb1))
            throw (new Exception("备份数据库不存在"));

        try
        {
            File.Copy(mdb1, mdb2, true);
        }
        catch (IOException err)
        {
            throw (new Exception(err.ToString()));
        }
    }

    /// <summary>
    /// 备份当前数据库
    /// </summary>
    protected void btn_BackUp_Click(object sender, EventArgs e)
    {
        try
        {
            // GetFileName keeps only the last path segment of the typed name, so "..\x" becomes
            // "x" and the copy stays in DataBackup. .mdb is always appended.
            Backup(Server.MapPath("../App_Data/MyData.mdb"), Server.MapPath("DataBackup/" + Path.GetFileName(bkDBname.Text.Trim()) + ".mdb"));  //实例化方法
            Alart.ShowAlart(HttpContext.Current, "成功备份数据库！", Alart.AlartState.infomation, "Admin_Data.aspx?action=mag");
        }
        catch (Exception ee)
        {
             Alart.ShowAlart(HttpContext.Current, "无法备份数据库！错误：" + ee.Message, Alart.AlartState.infomation, "Admin_Data.aspx?action=backup");
        }
    }
    /// <summary>
    /// 压缩数据库
    /// </summary>
    protected void btn_Compact_Click(object sender, EventArgs e)
    {
        try
        {
            Compact(Server.MapPath("../App_Data/MyData.mdb"));  //实例化方法
            Alart.ShowAlart(HttpContext.Current, "成功压缩数据库！", Alart.AlartState.infomation, "Admin_Data.aspx?action=mag");
        }
        catch (Exception ee)
        {
            Alart.ShowAlart(HttpContext.Current, "无法压缩数据库！错误：" + ee.Message, Alart.AlartState.infomation, "Admin_Data.aspx?action=compact");
        }  
    }

    /// <summary>
    /// 还原数据库
    /// </summary>
    protected void btn_Restore_Click(object sender, EventArgs e)
    {
        try
        {
            // Unlike backup, no extension is added here, so the typed name must include it, for
            // example name.mdb.
            Recover(Server.MapPath("DataBackup/"+ Path.GetFileName(backname .Text .Trim()) ), Server.MapPath("../App_Data/MyData.mdb"));  //实例化方法
            Alart.ShowAlart(HttpContext.Current, "成功还原数据库！", Alart.AlartState.infomation, "Admin_Data.aspx?action=mag");
        }
        catch (Exception ee)
        {
            Alart.ShowAlart(HttpContext.Current, "无法还原数据库！错误：" + ee.Message, Alart.AlartState.infomation, "Admin_Data.aspx?action=restore");
        }  
    }

    #endregion

    #region 文件处理方法
    /// <summary>
    /// 删除文件
    /// </summary>
    /// <param name="url"></param>
    private void DelFile(string url)
    {
        try
        {
            // url is expected to be a full path as written into the delete links by ReadDirectory.
            // A path outside DataBackup, or a missing file, gets the not-found alert instead.
            if (IsInBackupFolder(url) && File.Exists(url))
            {
                File.Delete(Path.GetFullPath(url));
                Response.Redirect("Admin_Data.aspx?action=mag"); //返回管理页面
            }
            else
            {
                Alart.ShowAlart(HttpContext.Current, "数据库备份文件不存在！\r\n路径：" + url,Alart.AlartState.infomation, "Admin_Data.aspx?action=mag");
            }
        }
        catch (Exception err)
        {
            Alart.ShowAlart(HttpContext.Current, "无法删除数据库备份文件！错误：" + err.Message, Alart.AlartState.infomation, "Admin_Data.aspx?action=mag");
        }
    }

    /// <summary>
    /// 判断文件是否位于数据库备份文件夹内
    /// </summary>
    /// <param name="url">文件路径</param>
    /// <returns></returns>
    private bool IsInBackupFolder(string url)
    {
        // basePath is normalized and given a trailing separator, so a sibling folder such as
        // DataBackupOld does not pass the prefix test.
        string basePath = Path.GetFullPath(Server.MapPath("DataBackup/"));
        if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            basePath += Path.DirectorySeparatorChar;
        }
        // Combine returns url itself when url is absolute, and GetFullPath collapses .. segments,
        // so "..\x.mdb" resolves outside basePath and yields false.
        string fullPath = Path.GetFullPath(Path.Combine(basePath, url));
        return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>  
    /// 读取指定Path下的所有文件  
    /// </summary>
    /// <param name="path">文件Path</param>
    /// <returns></returns>
    private string ReadDirectory(string path)
    {
        StringBuilder sb = new StringBuilder();
        try
        {
            string lpath = Server.MapPath("DataBackup/");
            if (Directory.Exists(lpath)) //文件夹是否存在
            {
                DirectoryInfo di = new DirectoryInfo(lpath); //建立DirectoryInfo对象
                FileInfo[] files = di.GetFiles("*");  //读取当前文件夹中所有文件

                // A missing or empty folder yields an empty string, so the table gets no rows.
                if (files.Length > 0)
                {
                    foreach (FileInfo file in files)
                    {
                        sb.Append("<tr onMouseOut=this.style.backgroundColor='' onMouseOver=this.style.backgroundColor='#BFDFFF'>");
                        sb.Append("<td width=32% height=23 class=fl1><a href=DataBackup/" + HttpUtility.UrlPathEncode(file.Name) + ">" + file.Name + "</a></td>");   //文件名
                        // Size is in whole kilobytes by integer division, so a 1023-byte file
                        // shows 0 K.
                        sb.Append("<td width=16% height=23 class=fl1>" + Convert.ToString(file.Length / 1024) + " K</td>");   //文件大小
                        // The type name comes from FunClass's extension table, not from the shell.
                        sb.Append("<td width=21% align=center class=fl1>" + GetFileInfomation.GetTypeName(file.FullName) + "</td>"); //文档类型
                        sb.Append("<td width=22% align=center class=fl1>" + file.CreationTime + "</td>"); //创建日间
                        // The full server path goes into the link and returns through the url
                        // query parameter to DelFile.
                        sb.Append("<td width=9% align=center class=fl1><a href=Admin_Data.aspx?action=del&url=" + file.FullName + ">删除</a></td>"); //删除链接

                        sb.Append("</tr>");
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Any exception is returned as text, so it appears in the page in place of the rows.
            sb.Append(e.ToString());
        }
        return sb.ToString();
    }

    #region 获取文件类型

    /// <summary>
    /// Binds shell32's SHGetFileInfo, which fills psfi with the fields that uFlags requests.
    /// </summary>
    [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
    public static extern Int32 GetFileInfo(string pszPath, int dwFileAttributes, ref FileInfomation psfi, int cbFileInfo, int uFlags);

    /// <summary>
    /// Mirrors the shell's SHFILEINFO layout; the two fixed-length strings hold up to 260 and 80
    /// characters, as the native struct defines.
    /// </summary>
    public struct FileInfomation
    {
        public IntPtr hIcon;
        public int iIcon;
        public int dwAttributes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    };

    /// <summary>
    /// Flag values passed as uFlags; in this class only SHGFI_TYPENAME is used.
    /// </summary>
    public enum GetFileInfoFlags : int
    {
        SHGFI_ICON = 0x000000100,     // get icon
        SHGFI_DISPLAYNAME = 0x000000200,     // get display name
        SHGFI_TYPENAME = 0x000000400,     // get type name
        SHGFI_ATTRIBUTES = 0x000000800,     // get attributes
        SHGFI_ICONLOCATION = 0x000001000,     // get icon location
        SHGFI_EXETYPE = 0x000002000,     // return exe type
        SHGFI_SYSICONINDEX = 0x000004000,     // get system icon index
        SHGFI_LINKOVERLAY = 0x000008000,     // put a link overlay on icon
        SHGFI_SELECTED = 0x000010000,     // show icon in selected state
        SHGFI_ATTR_SPECIFIED = 0x000020000,     // get only specified attributes
        SHGFI_LARGEICON = 0x000000000,     // get large icon
        SHGFI_SMALLICON = 0x000000001,     // get small icon
        SHGFI_OPENICON = 0x000000002,     // get open icon
        SHGFI_SHELLICONSIZE = 0x000000004,     // get shell size icon
        SHGFI_PIDL = 0x000000008,     // pszPath is a pidl
        SHGFI_USEFILEATTRIBUTES = 0x000000010,     // use passed dwFileAttribute
        SHGFI_ADDOVERLAYS = 0x000000020,     // apply the appropriate overlays
        SHGFI_OVERLAYINDEX = 0x000000040      // Get the index of the overlay
    }
    /// <summary>
    /// Attribute values for dwFileAttributes; in this class only FILE_ATTRIBUTE_NORMAL is used.
    /// </summary>
    public enum FileAttributeFlags : int
    {
        FILE_ATTRIBUTE_READONLY = 0x00000001,
        FILE_ATTRIBUTE_HIDDEN = 0x00000002,
        FILE_ATTRIBUTE_SYSTEM = 0x00000004,
        FILE_ATTRIBUTE_DIRECTORY = 0x00000010,
        FILE_ATTRIBUTE_ARCHIVE = 0x00000020,
        FILE_ATTRIBUTE_DEVICE = 0x00000040,
        FILE_ATTRIBUTE_NORMAL = 0x00000080,
        FILE_ATTRIBUTE_TEMPORARY = 0x00000100,
        FILE_ATTRIBUTE_SPARSE_FILE = 0x00000200,
        FILE_ATTRIBUTE_REPARSE_POINT = 0x00000400,
        FILE_ATTRIBUTE_COMPRESSED = 0x00000800,
        FILE_ATTRIBUTE_OFFLINE = 0x00001000,
        FILE_ATTRIBUTE_NOT_CONTENT_INDEXED = 0x00002000,
        FILE_ATTRIBUTE_ENCRYPTED = 0x000004000
    }
    #endregion

    #endregion
}
