<%@ Page Language="C#" Inherits="SelriVio_Admin_New" ValidateRequest="false" %>

<!DOCTYPE html>
<html lang="zh-CN">
<head runat="server">
    <meta charset="UTF-8" />
    <title>最新动态管理</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="myform" runat="server">
        <div class="mybody">
            <div class="mybody-p">
                <div class="tablebody">
                    <!--选项卡开始-->
                    <div id="tabHeader">
                        <div class="selects" onclick="location.href='Admin_New.aspx?action=mag'">最新动态管理</div>
                        <div class="normal" onclick="location.href='Admin_New.aspx?action=add'">添加最新动态</div>
                    </div>
                    <!--选项卡结束-->
                    <!--列表开始-->
                    <asp:Panel runat="server" ID="Panel2">
                        <table border="0" cellspacing="1" class="bordercolor" width="100%">
                            <tr class="Ctitle">
                                <td class="Ctitle" width="30" height="25" align="center"></td>
                                <td class="Ctitle" align="left">内容</td>
                                <td class="Ctitle" width="100" align="center">时间</td>
                                <td class="Ctitle" width="60" align="center">操作</td>
                            </tr>
                            <asp:Repeater ID="RepList" runat="server" OnItemCommand="RepList_ItemCommand">
                                <ItemTemplate>
                                    <tr class="Cbg" onmouseover="HighlightRow(this);">
                                        <td height="25" align="center">
                                            <input type="checkbox" id="Sn" value='<%# DataBinder.Eval(Container.DataItem,"Sn")%>' runat="server" /></td>
                                        <td align="left"><%# DataBinder.Eval(Container.DataItem,"Content")%></td>
                                        <td align="center" nowrap><%# FunClass.DateTimeFormat.ShowDateTimeUSA((DateTime)DataBinder.Eval(Container.DataItem,"times"))%></td>
                                        <td align="center" nowrap>
                                            <asp:Button ID="btn_Edit" runat="server" CommandName="edit" Text="修改" class="btn-bigs" /></td>
                                    </tr>
                                </ItemTemplate>
                            </asp:Repeater>
                            <tr class="Ctd">
                                <td height="25" colspan="4">
                                    <input type="button" class="btn-blue" value="全选" onclick="Check();" />
                                    <asp:Button ID="bt_Del" runat="server" Class="btn-blue btn-mid" OnClientClick="return confirm('确定删除所选记录吗？删除后将不能恢复，请谨慎操作！');" OnClick="bt_Del_Click" Text="删除选中" />
                                    <asp:Label ID="MyPage" runat="server"></asp:Label></td>
                            </tr>
                        </table>
                    </asp:Panel>
                    <!--列表结束-->
                    <!--添加开始-->
                    <asp:Panel runat="server" ID="Panel1">
                        <table border="0" cellspacing="1" class="bordercolor" width="100%">
                            <tr class="Ctitle">
                                <td class="Ctitle" width="80" align="right"><b>内容：</b></td>
                                <td align="left"><textarea id="txtContent" runat="server" rows="10" style="width:100%;"></textarea></td>
                            </tr>
                        </table>
                        <br />
                        <asp:Button ID="btn_OK" runat="server" Class="btn-blue" Text="提交" OnClick="btn_OK_Click" />
                        <input type="button" class="btn-blue" onclick="history.back();" value="返回" />
                    </asp:Panel>
                    <!--添加结束-->
                </div>
            </div>
        </div>
    </form>
<script type="text/javascript" src="js/common.js"></script>
</body>
</html>
