<%@ Page Language="C#" Inherits="SelriVio_Admin_Html" %>

<!DOCTYPE html>
<html lang="zh-CN">
<head runat="server">
    <meta charset="UTF-8" />
    <title>生成静态首页</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="mybody">
            <div class="mybody-p">
                <table border="0" cellspacing="1" class="bordercolor" width="100%">
                    <tr class="Ctitle">
                        <td class="Ctitle" width="120" height="25" align="right"><b>首页：</b></td>
                        <td align="left"><asp:Label ID="lb_FileUrl" runat="server"></asp:Label></td>
                    </tr>
                    <tr class="Ctitle">
                        <td class="Ctitle" height="25" align="right"><b>结果：</b></td>
                        <td align="left"><asp:Label ID="lb_Result" runat="server"></asp:Label></td>
                    </tr>
                </table>
                <br />
                <asp:LinkButton ID="lbtn_Default" runat="server" CssClass="btn-blue" OnClick="lbtn_Default_Click">生成 Default.htm</asp:LinkButton>
            </div>
        </div>
    </form>
</body>
</html>
