/*
 * Serves a 60 by 22 GIF showing a new four-character code. The same code is stored in
 * Session["CheckCode"] first, so every image request replaces the code that the next login is
 * checked against.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using RALVIBEX.Plant.FunClass;

/// <summary>
/// 登录验证码图片：把随机码存入会话 CheckCode（登录时与输入比较），并画成图片
/// </summary>
public class SelriVio_ValidateCode : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string code = FunClass.RndNum.MyCode(4);
        Session["CheckCode"] = code;

        using (Bitmap image = new Bitmap(60, 22))
        using (Graphics g = Graphics.FromImage(image))
        using (Font font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
        using (MemoryStream ms = new MemoryStream())
        {
            g.Clear(Color.White);
            g.DrawString(code, font, Brushes.DarkBlue, 4, 2);
            g.DrawRectangle(Pens.Silver, 0, 0, image.Width - 1, image.Height - 1);
            image.Save(ms, ImageFormat.Gif);
            // Clears any buffered page output so that only the GIF bytes are sent.
            Response.ClearContent();
            Response.ContentType = "image/gif";
            Response.BinaryWrite(ms.ToArray());
        }
    }
}
