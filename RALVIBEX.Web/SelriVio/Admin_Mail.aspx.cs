/*
 * Admin page that sends one HTML email from the site's configured mailbox to an address typed in,
 * or passed as ?mail= on first load. Every request checks the admin cookie, then Query reloads the
 * sender account and password from the first config row into two labels. bt_OK_Click reads those
 * labels and the form fields, maps the radio buttons to a priority, and hands everything to Send.
 * Send builds the message, attaches the uploaded file if there is one, and sends it over SMTP,
 * turning any failure into a message on the page.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using RALVIBEX.Bll;

public partial class SelriVio_Admin_Mail : System.Web.UI.Page
{
    /// <summary>
    /// 页面加载
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (RALVIBEX.Plant.FunClass.FunClass.AdminCookie() == null)
        {
            // Response.Redirect with one argument ends the response, so nothing below runs for a
            // visitor without the admin cookie.
            Response.Redirect("Admin_Login.aspx");
        }

        if (!IsPostBack && Request.QueryString["mail"] != null)
        {
            Email.Text = Request.QueryString["mail"]; //收件人地址
        }

        Query(); //每次读取：邮箱密码不放进视图状态
    }

    /// <summary>
    /// 发送邮件
    /// </summary>
    protected void bt_OK_Click(object sender, EventArgs e)
    {
        try
        {
            int priority = 1; //邮件优先级
            bt_OK.Enabled = false;
            bt_OK.Text = "邮件发送中...";

            MailAddress from = new MailAddress(lb_ServerUserName.Text.Trim()); //发件人
            string to = Email.Text.Trim();        //收件人
            string subject = Topic.Text.Trim();   //主题
            string body = Mailbody.Text.Trim();   //内容

            // RadioButton1 gives 2 (High) and RadioButton3 then overrides that to 0 (Low), so if
            // both are checked the result is 0; with neither checked it stays 1 (Normal).
            priority = RadioButton1.Checked ? 2 : 1;
            priority = RadioButton3.Checked ? 0 : priority;

            if (Send(from, lb_ServerPassWord.Text.Trim(), to, subject, body, priority, FileUpload1.PostedFile.FileName.ToString()))
            {
                lb_Msg.Text = "发送邮件成功";
                Email.Text = "";
                Topic.Text = "";
                Mailbody.Text = "";
                Addressor.Text = "";
                Sendemail.Text = "";
                RadioButton2.Checked = true;
            }
            else
            {
                lb_Msg.Text = "发送邮件失败";
            }
        }
        catch
        {
            // Reached when the sender address or the upload cannot be read, for example when the
            // sender label is empty because Query found no config row: new MailAddress with an
            // empty string throws. Send itself never throws; it returns false.
            lb_Msg.Text = "发送邮件失败";
        }
        bt_OK.Text = " 发 送 ";
        bt_OK.Enabled = true;
    }

    /// <summary>
    /// 读取邮箱账号和密码
    /// </summary>
    private void Query()
    {
        try
        {
            t_ConfigQuery doQuery = new t_ConfigQuery();
            doQuery.connectionType = false;
            doQuery.RunBusiness(); //执行查询方法

            // Only row 0 is used; an empty table disables sending, and so does a query that
            // throws.
            if (doQuery.Items.Tables[0].Rows.Count > 0)
            {
                lb_ServerUserName.Text = doQuery.Items.Tables[0].Rows[0]["MailServerUserName"].ToString();
                lb_ServerPassWord.Text = doQuery.Items.Tables[0].Rows[0]["MailServerPassWord"].ToString();
            }
            else
            {
                bt_OK.Enabled = false;
                lb_Msg.Text = "无法获取邮箱账号和密码！";
            }
        }
        catch
        {
            bt_OK.Enabled = false;
            lb_Msg.Text = "无法获取邮箱账号和密码！";
        }
    }

    /// <summary>
    /// 发送邮件
    /// </summary>
    /// <param name="MessageFrom">发件人</param>
    /// <param name="MessagePass">发件人密码</param>
    /// <param name="MessageTo">收件人</param>
    /// <param name="MessageSubject">主题</param>
    /// <param name="MessageBody">内容</param>
    /// <param name="priority">优先级：0低，1普通，2高</param>
    /// <param name="fileurl">附件文件名（随表单上传的文件）</param>
    /// <returns>是否发送成功</returns>
    public bool Send(MailAddress MessageFrom, string MessagePass, string MessageTo, string MessageSubject, string MessageBody, int priority, string fileurl)
    {
        try
        {
            MailMessage message = new MailMessage();
            message.From = MessageFrom;
            message.To.Add(MessageTo);
            message.Subject = MessageSubject;
            message.Body = MessageBody;
            message.IsBodyHtml = true;

            switch (priority)
            {
                case 0:
                    message.Priority = MailPriority.Low;
                    break;
                case 1:
                    message.Priority = MailPriority.Normal;
                    break;
                case 2:
                    message.Priority = MailPriority.High;
                    break;
            }

            // An empty file name means nothing was uploaded; otherwise the attachment reads the
            // posted stream directly and is named after the client's file name.
            if (fileurl != "")
            {
                message.Attachments.Add(new Attachment(FileUpload1.PostedFile.InputStream, fileurl)); //添加附件：上传的文件
            }

            SmtpClient client = new SmtpClient(); //服务器与端口取自 web.config 的 system.net/mailSettings
            client.Credentials = new NetworkCredential(MessageFrom.ToString(), MessagePass);
            client.Send(message);
            return true;
        }
        catch
        {
            // Any exception, including an SMTP rejection or a bad recipient string, becomes false,
            // so the caller only learns that sending failed.
            return false;
        }
    }
}
