<%@ Page Language="C#" Inherits="SelriVio_Admin_Demand" %>

<!DOCTYPE html>
<html lang="en">
<head runat="server">
    <meta charset="UTF-8" />
    <meta name="viewport" content="width=device-width, initial-scale=1.0" />
    <title>需求管理</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery-3.4.1.min.js"></script>
</head>
<body>
    <form id="myform" runat="server">
        <div class="mybody">
            <div class="mybody-p">
                <div class="tablebody">
                    <!--列表开始-->
                    <asp:Panel runat="server" ID="panList">
                    <table border="0" cellspacing="1" class="bordercolor" width="100%">
                        <tr class="Ctitle">
                            <td class="Ctitle" width="40" height="25" align="center" nowrap></td>
                            <td class="Ctitle" width="260" align="left" nowrap><b>需求人</b></td>
                            <td class="Ctitle" width="900" align="left" nowrap><b>说明</b></td>
                            <td class="Ctitle" width="110" align="center" nowrap><b>时间</b></td>
                            <td class="Ctitle" width="40" align="center" nowrap><b>状态</b></td>
                        </tr>
                        <asp:Repeater ID="RepList" runat="server" OnItemCommand="RepList_ItemCommand">
                            <ItemTemplate>
                                <tr class="Ctd">
                                    <td class="Ctitle" height="25" align="center" nowrap>
                                        <input type="checkbox" id="Sn" value='<%# DataBinder.Eval(Container.DataItem,"Sn")%>' runat="server" /></td>
                                    <td align="left" nowrap>
                                        <asp:Button ID="btn_Update" CommandName='<%# DataBinder.Eval(Container.DataItem,"email")%>' runat="server" Text="回复" class="btn-bigs" />
                                        <a href="?sn=<%# DataBinder.Eval(Container.DataItem,"Sn")%>"><%# DataBinder.Eval(Container.DataItem,"username")%></a></td>
                                    <td align="left" nowrap><%# FunClass.CutStr.SubStr(DataBinder.Eval(Container.DataItem,"content").ToString(),100)%></td>
                                    <td align="center" nowrap><%# FunClass.DateTimeFormat.ShowDateTimeUSA((DateTime)DataBinder.Eval(Container.DataItem,"times"))%></td>
                                    <td align="center" nowrap><span class="zt<%#DataBinder.Eval(Container.DataItem,"states")%>"></span></td>
                                </tr>
                            </ItemTemplate>
                        </asp:Repeater>
                        <tr class="Ctd">
                            <td colspan="5">
                                <label>
                                用户姓名
                        <asp:TextBox ID="keyword" runat="server"></asp:TextBox>
                                <asp:Button ID="bt_Search" runat="server" Class="btn-blue" Text="搜索" OnClick="bt_Search_Click" />
                                </label>
                                <label>
                                <input id="Chk" type="hidden" onclick="CheckAll(this.form)" value="全选/取消" name="Chk" />
                                <input type="button" class="btn-blue" value="全选" onclick="Check();" />
                                <asp:Button ID="bt_Del" runat="server" Class="btn-blue btn-mid" OnClientClick="return confirm('确定删除所选记录吗？删除后将不能恢复，请谨慎操作！');" OnClick="bt_Del_Click" Text="删除选中" />
                                </label>
                            </td>
                        </tr>
                        <tr class="Ctd">
                            <td height="25" colspan="5">
                                <table>
                                    <tr>
                                        <td width="200">总共<%=RepList.Items.Count%>条记录</td>
                                        <td width="500">
                                            <asp:Label ID="MyPage" runat="server"></asp:Label>
                                        </td>
                                        <td align="right">
                                            <button type="button" class="btn-blue" onclick="location.href='?'">刷新</button></td>
                                    </tr>
                                </table>
                            </td>
                        </tr>
                    </table>
                    </asp:Panel>
                    <!--列表结束-->
                    <!--查看开始-->
                    <asp:Panel runat="server" ID="panLook">
                    <table border="0" cellspacing="1" class="bordercolor" width="100%">
                        <tr class="Ctitle">
                            <td class="Ctitle" width="120" height="25" align="right" nowrap><b>需求人：</b></td>
                            <td align="left">
                                <asp:Label ID="usernames" runat="server"></asp:Label></td>
                            <td class="Ctitle" width="120" height="25" align="right" nowrap><b>邮箱：</b></td>
                            <td align="left">
                                <asp:Label ID="email" runat="server"></asp:Label></td>
                        </tr>
                        <tr class="Ctitle">
                            <td class="Ctitle" width="120" height="25" align="right" nowrap><b>电话：</b></td>
                            <td align="left">
                                <asp:Label ID="phone" runat="server"></asp:Label></td>
                            <td class="Ctitle" width="120" height="25" align="right" nowrap><b>QQ：</b></td>
                            <td align="left">
                                <asp:Label ID="qq" runat="server"></asp:Label></td>
                        </tr>
                        <tr class="Ctitle">
                            <td class="Ctitle" width="120" height="25" align="right" nowrap><b>提交时间：</b></td>
                            <td align="left" colspan="3">
                                <asp:Label ID="times" runat="server"></asp:Label></td>
                        </tr>
                        <tr class="Ctd">
                            <td height="25" colspan="5">
                                <asp:Label ID="content" runat="server"></asp:Label>
                                &nbsp;</td>
                        </tr>
                    </table>
                    <br />
                    <asp:Button ID="btn_Return" runat="server" Text="返回" class="btn-blue" OnClick="btn_Return_Click" />
                    </asp:Panel>
                    <!--查看结束-->
                </div>
            </div>
        </div>
<script charset="GBK" language="javascript" type="text/javascript" src="js/common.js"></script>
    </form>
</body>
</html>
