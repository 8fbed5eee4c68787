<%@ Page Language="C#" Inherits="SelriVio_Admin_Links" ValidateRequest="false" %>

<!DOCTYPE html>
<html lang="en">
<head id="Head1" runat="server">
    <meta charset="UTF-8" />
    <meta name="viewport" content="width=device-width, initial-scale=1.0" />
    <title>友情链接管理</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/jquery-3.4.1.min.js"></script>
</head>
<body>
    <form id="myform" runat="server">
        <div class="mybody">
            <div class="mybody-p">
                <div class="tablebody">
                    <!--选项卡开始-->
                    <div id="tabHeader">
                        <div class="LeftBottom"></div>
                        <div id="tabHeader_1" class="selects" onclick="location.href='?action=mag'">友情链接管理</div>
                        <div id="tabHeader_2" class="normal" onclick="location.href='?action=add'">添加新链接</div>
                    </div>
                    <!--选项卡结束-->
                    <!--列表开始-->
                    <asp:Panel runat="server" ID="Panel2">
                        <table border="0" cellspacing="1" class="bordercolor" width="100%">
                            <tr class="Cbg">
                                <td class="Ctitle" height="25" align="center" width="30"></td>
                                <td class="Ctitle" align="center" width="300">链接图片</td>
                                <td class="Ctitle" align="center" nowrap>链接名</td>
                                <td class="Ctitle" align="center" nowrap>链接地址</td>
                                <td class="Ctitle" align="center" nowrap>类型</td>
                                <td class="Ctitle" align="center" nowrap>排序</td>
                            </tr>
                            <asp:Repeater ID="RepList" runat="server" OnItemCommand="RepList_ItemCommand">
                                <ItemTemplate>
                                    <tr class="Cbg" onmouseover="HighlightRow(this);">
                                        <td  height="25" align="center">
                                            <input type="checkbox" id="Sn" value='<%# DataBinder.Eval(Container.DataItem,"Sn")%>' runat="server" /></td>
                                        <td align="center"><a href="<%# DataBinder.Eval(Container.DataItem,"WebUrl")%>" target="_blank">
                                                <img src="<%# DataBinder.Eval(Container.DataItem,"LogoUrl")%>" width="88" height="31" border="0" /></a></td>
                                        <td align="center">
                                            <asp:Button ID="btn_Edit" CommandName='<%# DataBinder.Eval(Container.DataItem,"Sn")%>' runat="server" Text="修改" class="btn-bigs" />
                                            <%# DataBinder.Eval(Container.DataItem,"WebName")%></td>
                                        <td align="center"><a href="<%# DataBinder.Eval(Container.DataItem,"WebUrl")%>" target="_blank"><%# DataBinder.Eval(Container.DataItem,"WebUrl")%></a></td>
                                        <td align="center" nowrap><%#FunClass.FunCtrl.Links(DataBinder.Eval(Container.DataItem,"LinkType"),0)%></td>
                                        <td align="center" nowrap>
                                            <asp:Label ID="txtSn" runat="server" Visible="False" Text='<%# DataBinder.Eval(Container.DataItem,"Sn")%>'></asp:Label>
                                            <asp:TextBox ID="txtSort" class="ipts" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"sort")%>' size="5"></asp:TextBox></td>
                                    </tr>
                                </ItemTemplate>
                            </asp:Repeater>
                            <tr class="Ctd">
                                <td height="25" colspan="6">
                                    <table>
                                        <tr>
                                            <td width="100">总共<%=RepList.Items.Count%>条记录</td>
                                            <td width="400">
                                                <asp:Label ID="MyPage" runat="server"></asp:Label>
                                            </td>
                                            <td>
                                                <label>
                        <input name="Chk" type="hidden" onclick="CheckAll(this.form)" value="全选/取消" />
                                                    <input type="button" class="btn-blue" onclick="Check();" value="全选" />
                                                                        <asp:Button ID="btn_Del" runat="server" Class="btn-blue" OnClientClick="return confirm('确定删除记录吗？删除后将不能恢复，请谨慎操作！');" OnClick="btn_Del_Click" Text="删除" />
                                                    <asp:Button ID="btn_Sort" runat="server" OnClick="btn_Sort_Click" Text="排序" class="btn-blue" />
                                                    <button type="button" class="btn-blue" onclick="location.href='?action=add'">添加</button>
                                                </label>
                                            </td>
                                        </tr>
                                    </table>
                                </td>
                            </tr>
                        </table>
                    </asp:Panel>
                    <!--列表结束-->
                    <!--添加开始-->
                    <asp:Panel runat="server" ID="Panel1">
                        <table width="100%" cellspacing="1" class="bordercolor" border="0">
                            <tr class="Ctitle">
                                <td class="Ctitle" width="80" nowrap align="right"><b>站点名称:</b></td>
                                <td align="left">
                                    <asp:TextBox ID="WebName" runat="server" class="input"></asp:TextBox></td>
                            </tr>
                            <tr class="Ctitle">
                                <td class="Ctitle" width="80" nowrap align="right"><b>站点地址:</b></td>
                                <td align="left">
                                    <asp:TextBox ID="WebUrl" runat="server" class="input"></asp:TextBox></td>
                            </tr>
                            <tr class="Ctitle">
                                <td width="80" nowrap align="right"><b>链接类型:</b></td>
                                <td align="left">
                                    <asp:RadioButtonList ID="LinkType" runat="server" RepeatDirection="Horizontal" CssClass="inputs">
                                        <asp:ListItem Value="0" Selected="True">文字链接</asp:ListItem>
                                        <asp:ListItem Value="1">图片链接</asp:ListItem>
                                    </asp:RadioButtonList></td>
                            </tr>
                            <tr class="Ctitle">
                                <td width="80" nowrap align="right"><b>LOGO地址:</b></td>
                                <td align="left">
                                    <asp:TextBox ID="LogoUrl" runat="server" class="input"></asp:TextBox></td>
                            </tr>
                        </table>
                        <br />
                        <asp:Button ID="bt_OK" runat="server" Class="btn-blue" Text="提交" OnClick="bt_OK_Click" />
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
