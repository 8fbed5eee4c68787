<%@ Page Language="C#" Inherits="SelriVio_Admin_Data" %>

<!DOCTYPE html>
<html lang="zh-CN">
<head runat="server">
    <meta charset="UTF-8" />
    <title>数据库维护</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="mybody">
            <div class="mybody-p">
                <!--选项卡开始-->
                <div id="tabHeader">
                    <div class="normal" onclick="location.href='Admin_Data.aspx?action=backup'">备份数据库</div>
                    <div class="normal" onclick="location.href='Admin_Data.aspx?action=restore'">还原数据库</div>
                    <div class="normal" onclick="location.href='Admin_Data.aspx?action=compact'">压缩数据库</div>
                    <div class="normal" onclick="location.href='Admin_Data.aspx?action=mag'">备份文件管理</div>
                </div>
                <!--选项卡结束-->
                <asp:Panel runat="server" ID="panBackUp">
                    <table border="0" cellspacing="1" class="bordercolor" width="100%">
                        <tr class="Ctitle">
                            <td class="Ctitle" width="160" height="25" align="right"><b>备份文件名：</b></td>
                            <td align="left">DataBackup/<asp:TextBox ID="bkDBname" runat="server" class="input"></asp:TextBox>.mdb</td>
                        </tr>
                    </table>
                    <br />
                    <asp:Button ID="btn_BackUp" runat="server" Class="btn-blue" Text="备份" OnClick="btn_BackUp_Click" />
                </asp:Panel>
                <asp:Panel runat="server" ID="panRestore">
                    <table border="0" cellspacing="1" class="bordercolor" width="100%">
                        <tr class="Ctitle">
                            <td class="Ctitle" width="160" height="25" align="right"><b>备份文件名：</b></td>
                            <td align="left">DataBackup/<asp:TextBox ID="backname" runat="server" class="input"></asp:TextBox> （含扩展名，如 20260101120000.mdb）</td>
                        </tr>
                    </table>
                    <br />
                    <asp:Button ID="btn_Restore" runat="server" Class="btn-blue" Text="还原" OnClick="btn_Restore_Click" OnClientClick="return confirm('还原将覆盖当前数据库，确定吗？');" />
                </asp:Panel>
                <asp:Panel runat="server" ID="panCompact">
                    <p>压缩数据库 App_Data/MyData.mdb，清除已删除数据占用的空间。</p>
                    <asp:Button ID="btn_Compact" runat="server" Class="btn-blue" Text="压缩" OnClick="btn_Compact_Click" />
                </asp:Panel>
                <asp:Panel runat="server" ID="panMag">
                    <table border="0" cellspacing="1" class="bordercolor" width="100%">
                        <tr class="Ctitle">
                            <td class="Ctitle" height="25">文件名</td>
                            <td class="Ctitle">大小</td>
                            <td class="Ctitle" align="center">类型</td>
                            <td class="Ctitle" align="center">创建时间</td>
                            <td class="Ctitle" align="center">操作</td>
                        </tr>
                        <%=fileList%>
                    </table>
                </asp:Panel>
            </div>
        </div>
    </form>
</body>
</html>
