<%@ Page Language="C#" Inherits="SelriVio_Admin_AboutUS" ValidateRequest="false" %>

<!DOCTYPE html>
<html lang="zh-CN">
<head runat="server">
    <meta charset="UTF-8" />
    <title>工作室信息</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server" onsubmit="document.getElementById('txtContent').value = document.getElementById('editor').value;">
        <div class="mybody">
            <div class="mybody-p">
                <table border="0" cellspacing="1" class="bordercolor" width="100%">
                    <tr class="Ctitle">
                        <td class="Ctitle" height="25"><b><%=_type%></b>
                            <asp:Label ID="Sn" runat="server" Visible="False"></asp:Label></td>
                    </tr>
                    <tr class="Ctd">
                        <td>
                            <input type="hidden" id="txtContent" runat="server" />
                            <textarea id="editor" rows="18" style="width:100%;"><%=HttpUtility.HtmlEncode(txtContent.Value)%></textarea></td>
                    </tr>
                </table>
                <br />
                <asp:Button ID="bt_Save" runat="server" Class="btn-blue" Text="保存" OnClick="bt_Save_Click" />
            </div>
        </div>
    </form>
</body>
</html>
