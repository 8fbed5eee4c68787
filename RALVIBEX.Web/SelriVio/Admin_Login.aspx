<%@ Page Language="C#" Inherits="SelriVio_Admin_Login" %>

<!DOCTYPE html>
<html lang="zh-CN">
<head runat="server">
    <meta charset="UTF-8" />
    <title>后台登录</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="login">
            <table border="0" cellspacing="1" class="bordercolor" width="100%">
                <tr class="Ctitle">
                    <td class="Ctitle" colspan="2" height="25" align="center"><b>后台管理登录</b></td>
                </tr>
                <tr class="Ctd">
                    <td width="70" align="right">用户名：</td>
                    <td><asp:TextBox ID="username" runat="server" CssClass="input" Width="180" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr class="Ctd">
                    <td align="right">密　码：</td>
                    <td><asp:TextBox ID="password" runat="server" CssClass="input" Width="180" TextMode="Password" MaxLength="20"></asp:TextBox></td>
                </tr>
                <tr class="Ctd">
                    <td align="right">验证码：</td>
                    <td><asp:TextBox ID="code" runat="server" CssClass="inputs" MaxLength="4"></asp:TextBox>
                        <img src="ValidateCode.aspx" alt="验证码" title="看不清？点击换一张" style="cursor:pointer;vertical-align:middle;" onclick="this.src='ValidateCode.aspx?'+Math.random();" /></td>
                </tr>
                <tr class="Ctd">
                    <td></td>
                    <td><asp:ImageButton ID="bt_OK" runat="server" ImageUrl="Images/login.gif" AlternateText="登 录" OnClick="bt_OK_Click" /></td>
                </tr>
            </table>
        </div>
    </form>
</body>
</html>
