<%@ Page Language="C#" Inherits="SelriVio_Admin_Book" %>

<!DOCTYPE html>
<html lang="zh-CN">
<head runat="server">
    <meta charset="UTF-8" />
    <title>留言管理</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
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
                            <td class="Ctitle" width="160" align="left" nowrap><b>留言人</b></td>
                            <td class="Ctitle" align="left" nowrap><b>内容</b></td>
                            <td class="Ctitle" width="150" align="center" nowrap><b>时间</b></td>
                            <td class="Ctitle" width="100" align="center" nowrap><b>审核</b></td>
                        </tr>
                        <asp:Repeater ID="RepList" runat="server" OnItemCommand="RepList_ItemCommand">
                            <ItemTemplate>
                                <tr class="Cbg" onmouseover="HighlightRow(this);">
                                    <td height="25" align="center">
                                        <input type="checkbox" id="Sn" value='<%# DataBinder.Eval(Container.DataItem,"Sn")%>' runat="server" /></td>
                                    <td align="left" nowrap><a href="?sn=<%# DataBinder.Eval(Container.DataItem,"Sn")%>"><%# DataBinder.Eval(Container.DataItem,"userName")%></a></td>
                                    <td align="left"><%# FunClass.CutStr.SubStr(DataBinder.Eval(Container.DataItem,"content").ToString(),60)%></td>
                                    <td align="center" nowrap><%# DataBinder.Eval(Container.DataItem,"sayTimes")%></td>
                                    <td align="center" nowrap>
                                        <%# DataBinder.Eval(Container.DataItem,"audit").ToString() == "True" ? "已审核" : "未审核"%>
                                        <asp:Button ID="btn_Audit" runat="server" CommandName="audit" Text="审核" class="btn-bigs" Visible='<%# DataBinder.Eval(Container.DataItem,"audit").ToString() != "True"%>' /></td>
                                </tr>
                            </ItemTemplate>
                        </asp:Repeater>
                        <tr class="Ctd">
                            <td height="25" colspan="5">
                                <input id="Chk" type="hidden" onclick="CheckAll(this.form)" value="全选/取消" name="Chk" />
                                <input type="button" class="btn-blue" value="全选" onclick="Check();" />
                                <asp:Button ID="bt_Del" runat="server" Class="btn-blue btn-mid" OnClientClick="return confirm('确定删除所选记录吗？删除后将不能恢复，请谨慎操作！');" OnClick="bt_Del_Click" Text="删除选中" />
                                <asp:Label ID="MyPage" runat="server"></asp:Label></td>
                        </tr>
                    </table>
                    </asp:Panel>
                    <!--列表结束-->
                    <!--查看开始-->
                    <asp:Panel runat="server" ID="panLook">
                    <table border="0" cellspacing="1" class="bordercolor" width="100%">
                        <tr class="Ctitle">
                            <td class="Ctitle" width="100" align="right"><b>留言人：</b></td>
                            <td align="left"><asp:Label ID="usernames" runat="server"></asp:Label></td>
                            <td class="Ctitle" width="100" align="right"><b>邮箱：</b></td>
                            <td align="left"><asp:Label ID="email" runat="server"></asp:Label></td>
                        </tr>
                        <tr class="Ctitle">
                            <td class="Ctitle" align="right"><b>QQ：</b></td>
                            <td align="left"><asp:Label ID="qq" runat="server"></asp:Label></td>
                            <td class="Ctitle" align="right"><b>网址：</b></td>
                            <td align="left"><asp:Label ID="url" runat="server"></asp:Label></td>
                        </tr>
                        <tr class="Ctitle">
                            <td class="Ctitle" align="right"><b>留言时间：</b></td>
                            <td align="left"><asp:Label ID="times" runat="server"></asp:Label></td>
                            <td class="Ctitle" align="right"><b>审核：</b></td>
                            <td align="left"><asp:Label ID="audit" runat="server"></asp:Label></td>
                        </tr>
                        <tr class="Ctd">
                            <td class="Ctitle" align="right"><b>内容：</b></td>
                            <td colspan="3"><asp:Label ID="content" runat="server"></asp:Label></td>
                        </tr>
                        <tr class="Ctd">
                            <td class="Ctitle" align="right"><b>回复：</b></td>
                            <td colspan="3"><asp:TextBox ID="reply" runat="server" TextMode="MultiLine" Rows="5" Width="100%"></asp:TextBox>
                                回复时间：<asp:Label ID="replyTimes" runat="server"></asp:Label></td>
                        </tr>
                    </table>
                    <br />
                    <asp:Button ID="btn_Reply" runat="server" Text="回复" class="btn-blue" OnClick="btn_Reply_Click" />
                    <asp:Button ID="btn_Return" runat="server" Text="返回" class="btn-blue" OnClick="btn_Return_Click" />
                    </asp:Panel>
                    <!--查看结束-->
                </div>
            </div>
        </div>
    </form>
<script type="text/javascript" src="js/common.js"></script>
</body>
</html>
