<%@ Page Language="C#" Inherits="SelriVio_Admin_Case" %>

<!DOCTYPE html>
<html lang="zh-CN">
<head runat="server">
    <meta charset="UTF-8" />
    <title>成功案例管理</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="myform" runat="server">
        <div class="mybody">
            <div class="mybody-p">
                <div class="tablebody">
                    <!--选项卡开始-->
                    <div id="tabHeader">
                        <div class="selects" onclick="location.href='Admin_Case.aspx?action=mag'">成功案例管理</div>
                        <div class="normal" onclick="location.href='Admin_Case.aspx?action=add'">添加成功案例</div>
                    </div>
                    <!--选项卡结束-->
                    <!--列表开始-->
                    <asp:Panel runat="server" ID="Panel2">
                        <table border="0" cellspacing="1" class="bordercolor" width="100%">
                            <tr class="Cbg">
                                <td class="Ctitle" height="25" align="center" width="30"></td>
                                <td class="Ctitle" align="center" width="120">图片</td>
                                <td class="Ctitle" align="center" nowrap>客户</td>
                                <td class="Ctitle" align="center" nowrap>工具</td>
                                <td class="Ctitle" align="center" nowrap>网址</td>
                                <td class="Ctitle" align="center" nowrap>排序</td>
                            </tr>
                            <asp:Repeater ID="RepList" runat="server" OnItemCommand="RepList_ItemCommand">
                                <ItemTemplate>
                                    <tr class="Cbg" onmouseover="HighlightRow(this);">
                                        <td height="25" align="center">
                                            <input type="checkbox" id="Sn" value='<%# DataBinder.Eval(Container.DataItem,"Sn")%>' runat="server" /></td>
                                        <td align="center"><a href="../<%# DataBinder.Eval(Container.DataItem,"FileUrl")%>" target="_blank">
                                            <img src="../<%# DataBinder.Eval(Container.DataItem,"X_FileUrl")%>" width="100" height="67" border="0" alt="" /></a></td>
                                        <td align="center">
                                            <asp:Button ID="btn_Edit" CommandName='<%# DataBinder.Eval(Container.DataItem,"Sn")%>' runat="server" Text="修改" class="btn-bigs" />
                                            <%# DataBinder.Eval(Container.DataItem,"customer")%></td>
                                        <td align="center"><%# DataBinder.Eval(Container.DataItem,"tools")%></td>
                                        <td align="center"><%# DataBinder.Eval(Container.DataItem,"url")%></td>
                                        <td align="center" nowrap>
                                            <asp:Label ID="txtSn" runat="server" Visible="False" Text='<%# DataBinder.Eval(Container.DataItem,"Sn")%>'></asp:Label>
                                            <asp:TextBox ID="txtSort" class="ipts" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"sort")%>' size="5"></asp:TextBox></td>
                                    </tr>
                                </ItemTemplate>
                            </asp:Repeater>
                            <tr class="Ctd">
                                <td height="25" colspan="6">
                                    <asp:Label ID="MyPage" runat="server"></asp:Label>
                                    <input name="Chk" type="hidden" onclick="CheckAll(this.form)" value="全选/取消" />
                                    <input type="button" class="btn-blue" onclick="Check();" value="全选" />
                                    <asp:Button ID="btn_Del" runat="server" Class="btn-blue" OnClientClick="return confirm('确定删除记录吗？删除后将不能恢复，请谨慎操作！');" OnClick="btn_Del_Click" Text="删除" />
                                    <asp:Button ID="btn_Sort" runat="server" OnClick="btn_Sort_Click" Text="排序" class="btn-blue" />
                                    <button type="button" class="btn-blue" onclick="location.href='Admin_Case.aspx?action=add'">添加</button></td>
                            </tr>
                        </table>
                    </asp:Panel>
                    <!--列表结束-->
                    <!--添加开始-->
                    <asp:Panel runat="server" ID="Panel1">
                        <table width="100%" cellspacing="1" class="bordercolor" border="0">
                            <tr class="Ctitle">
                                <td class="Ctitle" width="80" nowrap align="right"><b>客户:</b></td>
                                <td align="left"><asp:TextBox ID="customer" runat="server" class="input"></asp:TextBox></td>
                            </tr>
                            <tr class="Ctitle">
                                <td class="Ctitle" width="80" nowrap align="right"><b>工具:</b></td>
                                <td align="left"><asp:TextBox ID="tools" runat="server" class="input"></asp:TextBox></td>
                            </tr>
                            <tr class="Ctitle">
                                <td class="Ctitle" width="80" nowrap align="right"><b>网址:</b></td>
                                <td align="left"><asp:TextBox ID="url" runat="server" class="input"></asp:TextBox></td>
                            </tr>
                            <tr class="Ctitle">
                                <td class="Ctitle" width="80" nowrap align="right"><b>图片:</b></td>
                                <td align="left"><asp:FileUpload ID="FileUpload1" runat="server" /> 只能上传 gif、bmp、jpg 图片
                                    <br /><asp:Label ID="files" runat="server"></asp:Label> <asp:Label ID="x_file" runat="server"></asp:Label></td>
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
