<%@ Page Language="C#" Inherits="SelriVio_Admin_Mail" ValidateRequest="false" %>

<!DOCTYPE html>
<html lang="zh-CN">
<head runat="server">
    <meta charset="UTF-8" />
    <title>发送邮件</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="myform" runat="server">
        <div class="mybody">
            <div class="mybody-p">
                <table width="100%" cellspacing="1" class="bordercolor" border="0">
                    <tr class="Ctitle">
                        <td class="Ctitle" width="80" nowrap align="right"><b>发件邮箱:</b></td>
                        <td align="left"><asp:Label ID="lb_ServerUserName" runat="server"></asp:Label>
                            <asp:Label ID="lb_ServerPassWord" runat="server" Visible="False" EnableViewState="False"></asp:Label></td>
                    </tr>
                    <tr class="Ctitle">
                        <td class="Ctitle" nowrap align="right"><b>发件人:</b></td>
                        <td align="left"><asp:TextBox ID="Addressor" runat="server" class="input"></asp:TextBox></td>
                    </tr>
                    <tr class="Ctitle">
                        <td class="Ctitle" nowrap align="right"><b>回复邮箱:</b></td>
                        <td align="left"><asp:TextBox ID="Sendemail" runat="server" class="input"></asp:TextBox></td>
                    </tr>
                    <tr class="Ctitle">
                        <td class="Ctitle" nowrap align="right"><b>收件人:</b></td>
                        <td align="left"><asp:TextBox ID="Email" runat="server" class="input"></asp:TextBox></td>
                    </tr>
                    <tr class="Ctitle">
                        <td class="Ctitle" nowrap align="right"><b>主题:</b></td>
                        <td align="left"><asp:TextBox ID="Topic" runat="server" class="input"></asp:TextBox></td>
                    </tr>
                    <tr class="Ctitle">
                        <td class="Ctitle" nowrap align="right"><b>内容:</b></td>
                        <td align="left"><asp:TextBox ID="Mailbody" runat="server" TextMode="MultiLine" Rows="12" Width="100%"></asp:TextBox></td>
                    </tr>
                    <tr class="Ctitle">
                        <td class="Ctitle" nowrap align="right"><b>优先级:</b></td>
                        <td align="left">
                            <asp:RadioButton ID="RadioButton1" runat="server" GroupName="priority" Text="高" />
                            <asp:RadioButton ID="RadioButton2" runat="server" GroupName="priority" Text="普通" Checked="true" />
                            <asp:RadioButton ID="RadioButton3" runat="server" GroupName="priority" Text="低" /></td>
                    </tr>
                    <tr class="Ctitle">
                        <td class="Ctitle" nowrap align="right"><b>附件:</b></td>
                        <td align="left"><asp:FileUpload ID="FileUpload1" runat="server" /></td>
                    </tr>
                </table>
                <br />
                <asp:Button ID="bt_OK" runat="server" Class="btn-blue" Text=" 发 送 " OnClick="bt_OK_Click" />
                <asp:Label ID="lb_Msg" runat="server" ForeColor="Red"></asp:Label>
            </div>
        </div>
    </form>
</body>
</html>
