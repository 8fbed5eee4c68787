/*
 * Admin page for success cases: it pages the records, adds or edits one with an image upload plus
 * a reduced copy, deletes checked records with their files, and saves sort values. Every request
 * checks the admin cookie, then the record count, then reads sn, action and page from the query
 * string. On the first load, add and edit show the form Panel1, with edit filled by BindOne. Any
 * other non-empty action shows the list Panel2 through BindList. bt_OK_Click updates when sn is
 * present and adds otherwise. Each handler ends in an alert that redirects.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using RALVIBEX.Dal.Base;
using RALVIBEX.Bll.Base;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using RALVIBEX.Plant.FunClass;

public class SelriVio_Admin_Case : System.Web.UI.Page
{
    protected TextBox customer;
    protected TextBox tools;
    protected TextBox url;
    protected FileUpload FileUpload1;
    protected Label files;
    protected Label x_file;
    protected Button bt_OK;
    protected Panel Panel1;
    protected Repeater RepList;
    protected Label MyPage;
    protected Button btn_Del;
    protected Button btn_Sort;
    protected Panel Panel2;
    protected HtmlForm myform;

    //定义页面成员
    string _action = "";
    /// <summary>
    /// Page value from the query string, passed unchanged to the pager; empty when none was given.
    /// </summary>
    string currPage = "";
    /// <summary>
    /// Key of the case being edited, taken from the sn query value; null when that value is absent.
    /// </summary>
    string _sn;

    //引入cookies
    private HttpCookie cookies;

    protected void Page_Load(object sender, EventArgs e)
    {
        //身份验证
        if (FunClass.AdminCookie() != null)
        {
            cookies = FunClass.AdminCookie();
        }
        else
        {
            Response.Redirect("Admin_Login.aspx");
        }

        //判断成功案例数量是否越权
        if (!countSucc())
        {
            // countSucc is false above 50 rows or when its query fails. The alert then redirects
            // elsewhere, and return skips reading the query string and showing any panel.
            FunClass.Alart.ShowAlart(HttpContext.Current, "试用版最多只能添加50个成功案例！", FunClass.Alart.AlartState.提示, "Admin_View.aspx");
            return;
        }

        //请求参数
        if (Request.QueryString["sn"] != null)
        {
            _sn = Request.QueryString["sn"].Trim();
        }
        if (Request.QueryString["action"] != null)
        {
            _action = Request.QueryString["action"].Trim();
        }
        if (Request.QueryString["page"] != null)//分页跳转
        {
            currPage = Request.QueryString["page"].Trim();
        }

        // Both panels start hidden on every request. One is shown only on a first load that has an
        // action, so a first load without action shows neither.
        Panel1.Visible = false;
        Panel2.Visible = false;
        if (!IsPostBack && _action != "")
        {
            switch (_action)
            {
                case "add":
                    Panel1.Visible = true;
                    Panel2.Visible = false;
                    break;
                case "edit":
                    Panel1.Visible = true;
                    Panel2.Visible = false;

                    // BindOne fills the form fields and the file labels whose paths Update later
                    // reads.
                    this.BindOne();
                    break;
                case "mag":
                    Panel1.Visible = false;
                    Panel2.Visible = true;

                    this.BindList();
                    break;
                default:
                    Panel1.Visible = false;
                    Panel2.Visible = true;

                    this.BindList();
                    break;

            }
        }
    }

    protected void bt_OK_Click(object sender, EventArgs e)
    {
        // _sn comes from the query string, and the edit redirect puts sn in the URL. A save posted
        // from an edit page therefore updates, and one from the add page inserts.
        if (_sn != "" && _sn != null)
        {
            this.Update();
        }
        else
        {
            this.Add();
        }
    }

    protected void btn_Del_Click(object sender, EventArgs e)
    {
        try
        {
            string _str = "";
            foreach (RepeaterItem repItem in RepList.Items)
            {
                HtmlInputCheckBox Sn = (HtmlInputCheckBox)repItem.FindControl("Sn");
                if (Sn != null && Sn.Checked)
                {
                    // Each checked box's value is a case key. Keys are joined with a trailing
                    // comma, so checking 12 and 15 gives "12,15,".
                    _str += Sn.Value + ",";
                }
            }
            if (_str.IndexOf(',') > -1)
            {
                // RemoveEmptyEntries drops the empty piece after the last comma, leaving ["12",
                // "15"].
                string[] Str_array = _str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < Str_array.Length; i++)
                {
                    // Each Del removes the image files before the row. An exception stops the
                    // loop, leaves earlier deletions in place and leads to the failure alert.
                    this.Del(Str_array[i]);
                }

                this.BindList();

                Panel1.Visible = false;
                Panel2.Visible = true;
            }

            // With no box checked nothing is deleted, and this same alert still follows.
            FunClass.Alart.ShowAlart(HttpContext.Current, "成功删除数据！", FunClass.Alart.AlartState.提示, "Admin_Case.aspx?action=mag");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.提示, "Admin_Case.aspx");
        }
    }

    protected void RepList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName != "")
        {
            // The command name carries the case key, so the edit page loads that record through
            // BindOne.
            Response.Redirect("Admin_Case.aspx?action=edit&sn=" + e.CommandName);
        }
    }

    protected void btn_Sort_Click(object sender, EventArgs e)
    {
        try
        {
            // One filter and one update object are reused for every repeater row. Each pass
            // overwrites Sn and sort before running the update.
            RALVIBEX.Dal.t_SuccCaseObj.FileterSn _Filter = new RALVIBEX.Dal.t_SuccCaseObj.FileterSn();

            RALVIBEX.Bll.t_SuccCaseUpdateSort _sort = new RALVIBEX.Bll.t_SuccCaseUpdateSort();

            foreach (RepeaterItem repItem in RepList.Items)
            {
                string sn = ((Label)repItem.FindControl("txtSn")).Text;
                string sort = ((TextBox)repItem.FindControl("txtSort")).Text;

                _Filter.Sn = sn;
                // int.Parse throws on an empty or non-numeric box. Rows saved before that one stay
                // saved, and the catch shows the failure alert.
                _sort.Items.sort = int.Parse(sort);
                _sort.Filter = _Filter;
                _sort.connectionType = false;
                _sort.RunBusiness(true);
            }

            FunClass.Alart.ShowAlart(HttpContext.Current, "成功修改显示排序！", FunClass.Alart.AlartState.提示, "Admin_Case.aspx?action=mag");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.提示, "Admin_Case.aspx");
        }
    }

    #region MyFuncRegion
    private bool countSucc()
    {
        bool b = false;
        try
        {
            // The query has no filter, so every case row is counted.
            RALVIBEX.Bll.t_SuccCaseQuery _query = new RALVIBEX.Bll.t_SuccCaseQuery();
            _query.connectionType = false;
            _query.RunBusiness();
            // Up to 50 rows passes: 50 rows gives true, 51 gives false.
            if (_query.Items.Tables[0].Rows.Count <= 50)
            {
                b = true;
            }
            else
            {
                b = false;
            }
            return b;
        }
        catch
        {

            // A failed query is treated like too many rows, so Page_Load shows the limit alert.
            b = false;
            return b;
        }
    }

    /// <summary>
    /// 自定义函数
    /// </summary>
    private void BindList()
    {
        try
        {
            RALVIBEX.Dal.t_SuccCaseObj.FileterSql _Filter = new RALVIBEX.Dal.t_SuccCaseObj.FileterSql();
            RALVIBEX.Bll.t_SuccCaseQuery _query = new RALVIBEX.Bll.t_SuccCaseQuery();
            // Rows are ordered by Sn descending, so larger keys are listed first.
            _Filter.OrderByField = "Sn";
            _Filter.OrderBySort = "Desc";
            _query.Filter = _Filter;
            _query.connectionType = false;
            _query.RunBusiness();
            ////设置RepeaterList数据绑定
            int i = _query.Items.Tables[0].Rows.Count;
            if (i > 0)
            {
                // FunClass.BindPage receives the table, its row count, currPage and the other
                // arguments, and its returned text becomes the pager label.
                MyPage.Text = FunClass.BindPage(RepList, _query.Items.Tables[0], _query.Items.Tables[0].Rows.Count, 15, currPage, 0, "casePages");
            }
            else
            {
                // Binding the empty result clears rows left from an earlier bind, such as after a
                // batch delete removed the last records.
                RepList.DataSource = _query.Items;
                RepList.DataBind();

                MyPage.Text = "暂无数据！";
            }
        }
        catch
        {
            MyPage.Text = "<font color=red>数据库绑定失败！</font>";
        }
    }
    private void BindOne()
    {
        try
        {
            RALVIBEX.Dal.t_SuccCaseObj.FileterSn _Filter = new RALVIBEX.Dal.t_SuccCaseObj.FileterSn();
            RALVIBEX.Bll.t_SuccCaseQuery _query = new RALVIBEX.Bll.t_SuccCaseQuery();
            _Filter.Sn = _sn;
            _query.Filter = _Filter;
            _query.connectionType = false;
            _query.RunBusiness();
            if (_query.Items.Tables[0].Rows.Count > 0)
            {
                customer.Text = _query.Items.Tables[0].Rows[0]["customer"].ToString();
                tools.Text = _query.Items.Tables[0].Rows[0]["tools"].ToString();
                url.Text = _query.Items.Tables[0].Rows[0]["url"].ToString();
                // files and x_file keep the stored image and thumbnail paths, so Update can either
                // write them back or delete their files.
                files.Text = _query.Items.Tables[0].Rows[0]["FileUrl"].ToString();
                x_file.Text = _query.Items.Tables[0].Rows[0]["X_FileUrl"].ToString();
            }
            else
            {
                // An unknown key leaves the form empty and redirects to the list.
                FunClass.Alart.ShowAlart(HttpContext.Current, "成功案例不存在或已删除！", FunClass.Alart.AlartState.提示, "Admin_Case.aspx?action=mag");
            }
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，删除失败！", FunClass.Alart.AlartState.提示, "Admin_Case.aspx?action=mag");
        }
    }
    private void Add()
    {
        try
        {
            // Relative folder name. Stored URLs join it with forward slashes, while disk paths map
            // it under the parent folder of this page.
            string savePath = "UploadFiles";
            // The new file name is this fourteen-digit stamp with one-second resolution. Two
            // uploads in the same second get the same name, and the second one hits the
            // File.Exists branch.
            string now = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            string url = "";
            string url_X = "";
            if (FileUpload1.HasFile)
            {
                //获得客户端的 MIME 内容类型。
                string strContentType;
                strContentType = FileUpload1.PostedFile.ContentType;
                //jpg：旧版 IE 报 image/pjpeg，现在的浏览器报 image/jpeg；扩展名也只能是图片的
                if ((strContentType == "image/bmp" || strContentType == "image/gif" || strContentType == "image/pjpeg" || strContentType == "image/jpeg")
                    && System.Text.RegularExpressions.Regex.IsMatch(FileUpload1.PostedFile.FileName, @"\.(bmp|gif|jpg|jpeg)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    //取得预上传文件的文件名。
                    string filename = FileUpload1.PostedFile.FileName;
                    //取得上传路径
                    string[] t_filename = filename.Split('.');
                    // The last dot-separated piece is the extension, so "a.b.JPG" gives "JPG",
                    // kept with its original case.
                    string t_name_hz = t_filename[t_filename.Length - 1];
                    url = savePath + "/" + now + "." + t_name_hz;
                    string FilePath = Server.MapPath("..\\" + savePath + "\\" + now + "." + t_name_hz);
                    // The reduced copy uses the same stamp with _X before the extension, so its
                    // URL has the form UploadFiles/stamp_X.ext.
                    url_X = savePath + "/" + now + "_X." + t_name_hz;
                    string FilePath_X = Server.MapPath("..\\" + savePath + "\\" + now + "_X." + t_name_hz);

                    if (!File.Exists(FilePath))//文件不存在
                    {
                        // The original must be written first, because MakeThumbnail reads it back
                        // from disk. With 3, images over 200 pixels on either side shrink to a
                        // third.
                        FileUpload1.SaveAs(FilePath);

                        //根据容量大小对图片的等比例缩放
                        MakeThumbnail(FilePath, FilePath_X, 3);//生成小图
                    }
                    else
                    {
                        FunClass.Alart.ShowAlart(HttpContext.Current, "文件已经存在，请重命名后上传！", FunClass.Alart.AlartState.提示, "Admin_Case.aspx?action=mag");
                        // Returning here skips the insert, so no row is written for this attempt.
                        return;
                    }
                }
            }
            RALVIBEX.Bll.t_SuccCaseADD _add = new RALVIBEX.Bll.t_SuccCaseADD();
            // The author name comes from the admin cookie read in Page_Load.
            _add.Items.author = cookies != null ? cookies.Values["username"].ToString() : "";
            _add.Items.customer = customer.Text.Trim();
            _add.Items.FileUrl = url;
            _add.Items.X_FileUrl = url_X;
            _add.Items.tools = tools.Text.Trim();
            _add.Items.url = this.url.Text.Trim();
            _add.connectionType = false;
            _add.RunBusiness(true);

            FunClass.Alart.ShowAlart(HttpContext.Current, "成功添加成功案例！", FunClass.Alart.AlartState.提示, "Admin_Case.aspx?action=mag");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.提示, "Admin_Case.aspx?action=mag");
        }
    }
    private void Update()
    {
        try
        {
            string savePath = "UploadFiles";
            string now = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            string url = "";
            string url_X = "";
            if (FileUpload1.HasFile)
            {
                //获得客户端的 MIME 内容类型。
                string strContentType;
                strContentType = FileUpload1.PostedFile.ContentType;
                //jpg：旧版 IE 报 image/pjpeg，现在的浏览器报 image/jpeg；扩展名也只能是图片的
                if ((strContentType == "image/bmp" || strContentType == "image/gif" || strContentType == "image/pjpeg" || strContentType == "image/jpeg")
                    && System.Text.RegularExpressions.Regex.IsMatch(FileUpload1.PostedFile.FileName, @"\.(bmp|gif|jpg|jpeg)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    //取得预上传文件的文件名。
                    string filename = FileUpload1.PostedFile.FileName;
                    //取得上传路径
                    string[] t_filename = filename.Split('.');
                    string t_name_hz = t_filename[t_filename.Length - 1];
                    url = savePath + "/" + now + "." + t_name_hz;
                    string FilePath = Server.MapPath("..\\" + savePath + "\\" + now + "." + t_name_hz);
                    url_X = savePath + "/" + now + "_X." + t_name_hz;
                    string FilePath_X = Server.MapPath("..\\" + savePath + "\\" + now + "_X." + t_name_hz);

                    if (!File.Exists(FilePath))//文件不存在
                    {
                        // Same naming and type checks as Add; the new file and its reduced copy
                        // are saved before anything old is touched.
                        FileUpload1.SaveAs(FilePath);

                        //根据容量大小对图片的等比例缩放
                        MakeThumbnail(FilePath, FilePath_X, 3);//生成小图

                        //如果原来数据库中存有图片路径则删除原文件
                        if (File.Exists(Server.MapPath("../" + files.Text.Trim())))
                        {
                            // Old files are removed only after the new ones are saved. An empty
                            // label maps to the parent folder itself, which File.Exists reports as
                            // false, so nothing is deleted.
                            File.Delete(Server.MapPath("../" + files.Text.Trim()));
                        }
                        if (File.Exists(Server.MapPath("../" + x_file.Text.Trim())))
                        {
                            File.Delete(Server.MapPath("../" + x_file.Text.Trim()));
                        }
                    }
                    else
                    {
                        FunClass.Alart.ShowAlart(HttpContext.Current, "文件已经存在，请重命名后上传！", FunClass.Alart.AlartState.提示, "Admin_Case.aspx?action=mag");
                        return;
                    }
                }
            }
            RALVIBEX.Dal.t_SuccCaseObj.FileterSn _Filter = new RALVIBEX.Dal.t_SuccCaseObj.FileterSn();
            RALVIBEX.Bll.t_SuccCaseUpdate _update = new RALVIBEX.Bll.t_SuccCaseUpdate();
            // _sn selects the row to change; it came from the sn value in the edit URL.
            _Filter.Sn = _sn;

            _update.Filter = _Filter;
            _update.Items.author = cookies != null ? cookies.Values["username"].ToString() : "";
            _update.Items.customer = customer.Text.Trim();
            // Without a new accepted upload, the paths loaded by BindOne are written back
            // unchanged.
            _update.Items.FileUrl = url != "" ? url : files.Text.Trim();
            _update.Items.X_FileUrl = url_X != "" ? url_X : x_file.Text.Trim();
            _update.Items.tools = tools.Text.Trim();
            _update.Items.url = this.url.Text.Trim();
            _update.connectionType = false;
            _update.RunBusiness(true);

            FunClass.Alart.ShowAlart(HttpContext.Current, "成功修改成功案例！", FunClass.Alart.AlartState.提示, "Admin_Case.aspx?action=mag");
        }
        catch
        {
            FunClass.Alart.ShowAlart(HttpContext.Current, "发生异常，操作失败！", FunClass.Alart.AlartState.提示, "Admin_Case.aspx?action=mag");
        }
    }
    /// <summary>
    /// Reads the row first to learn its image paths, deletes both files, and then deletes the row;
    /// an unknown key does nothing. Del has no catch of its own, so failures reach btn_Del_Click.
    /// </summary>
    private void Del(string _str)
    {
        RALVIBEX.Dal.t_SuccCaseObj.FileterSn _Filter = new RALVIBEX.Dal.t_SuccCaseObj.FileterSn();
        RALVIBEX.Bll.t_SuccCaseQuery _query = new RALVIBEX.Bll.t_SuccCaseQuery();
        RALVIBEX.Bll.t_SuccCaseDel _del = new RALVIBEX.Bll.t_SuccCaseDel();
        _Filter.Sn = _str;
        _query.Filter = _Filter;
        _query.connectionType = false;
        _query.RunBusiness();

        if (_query.Items.Tables[0].Rows.Count > 0)
        {
            if (File.Exists(Server.MapPath("../" + _query.Items.Tables[0].Rows[0]["FileUrl"].ToString())))
            {
                File.Delete(Server.MapPath("../" + _query.Items.Tables[0].Rows[0]["FileUrl"].ToString()));
            }
            if (File.Exists(Server.MapPath("../" + _query.Items.Tables[0].Rows[0]["X_FileUrl"].ToString())))
            {
                File.Delete(Server.MapPath("../" + _query.Items.Tables[0].Rows[0]["X_FileUrl"].ToString()));
            }
            _del.Filter = _Filter;
            _del.connectionType = false;
            _del.RunBusiness(true);
        }
    }
    #endregion

    /// <summary>
    /// 加水印图片
    /// </summary>
    /// <param name="Path"></param>
    protected void AddWaterPic(string Path, string Path_syp, string Path_sypf)
    {
        // Image.FromFile keeps the source file open until Dispose, so Path_syp has to differ from
        // Path for the later Save to work.
        System.Drawing.Image img = System.Drawing.Image.FromFile(Path);
        System.Drawing.Image waterImg = System.Drawing.Image.FromFile(Path_sypf);

        Graphics g = Graphics.FromImage(img);
        // The mark is drawn at full size in the bottom-right corner. An 800x600 image with a
        // 100x50 mark gets it at x 700, y 550.
        g.DrawImage(waterImg, new Rectangle(img.Width - waterImg.Width, img.Height - waterImg.Height, waterImg.Width, waterImg.Height), 0, 0, waterImg.Width, waterImg.Height, GraphicsUnit.Pixel);
        g.Dispose();
        waterImg.Dispose();

        //保存文件
        img.Save(Path_syp);
        img.Dispose();
    }

    /// <summary>
    /// 加水印
    /// </summary>
    /// <param name="Path"></param>
    protected void AddWater(string Path, string Path_sy)
    {
        string addText = "www.sample-studio.example";  //水印内容

        System.Drawing.Image img = System.Drawing.Image.FromFile(Path);

        Graphics g = Graphics.FromImage(img);
        g.DrawImage(img, 0, 0, img.Width, img.Height);

        System.Drawing.Font f = new System.Drawing.Font("Verdana", 10);
        System.Drawing.Brush b = new System.Drawing.SolidBrush(System.Drawing.Color.Green);

        // The fixed text is drawn in green Verdana of size 10, starting 14 pixels in from the
        // top-left corner.
        g.DrawString(addText, f, b, 14, 14);
        g.Dispose();
        f.Dispose();
        b.Dispose();

        //保存文件
        img.Save(Path_sy);
        img.Dispose();
    }

    /// <summary>
    /// 按模版比例缩放图片
    /// </summary>
    /// <param name="picPath">原图片路径</param>
    /// <param name="reSizePicPath">生成的缩略图片路径</param>
    /// <param name="iSize">生成规格200/iSize</param>
    public void MakeThumbnail(string picPath, string reSizePicPath, int iSize)
    {
        System.Drawing.Bitmap SurceBitmap = new System.Drawing.Bitmap(picPath);//需要对图片进行处理
        int width;
        int height;

        // Uses integer division by iSize: 900x600 with iSize 3 becomes 300x200, 150x120 is copied
        // at its own size, and 201x90 becomes 67x30.
        if (SurceBitmap.Width > 200 || SurceBitmap.Height > 200)//宽度或高度大于200时进行等比缩小
        {
            width = SurceBitmap.Width / iSize;//缩小宽度
            height = SurceBitmap.Height / iSize;//等比缩小高度
        }
        else
        {
            width = SurceBitmap.Width;
            height = SurceBitmap.Height;
        }

        System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
        System.Drawing.Graphics ngGraphics = Graphics.FromImage(bitmap);
        ngGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
        ngGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        ngGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
        ngGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        //上一段设置好图片质量
        ngGraphics.DrawImage(SurceBitmap, new Rectangle(0, 0, width, height), new Rectangle(0, 0, SurceBitmap.Width, SurceBitmap.Height), GraphicsUnit.Pixel);

        // Saving with the source's RawFormat keeps the copy in the uploaded format, matching the
        // extension reused in its file name.
        bitmap.Save(reSizePicPath, SurceBitmap.RawFormat);//保存图片：与原图同一格式
        ngGraphics.Dispose();
        bitmap.Dispose();
        // The source bitmap holds its file open until this Dispose.
        SurceBitmap.Dispose();
    }
}
