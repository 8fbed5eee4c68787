<%@ Page Language="C#" Inherits="SelriVio_Admin_Admin" %>

<!DOCTYPE html>
<html lang="zh-CN">
<head runat="server">
    <meta charset="UTF-8" />
    <title>管理员管理</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="myform" runat="server">
        <div class="mybody">
            <div class="mybody-p">
                <div class="tablebody">
                    <!--选项卡开始-->
                    <div id="tabHeader">
                        <div class="selects" onclick="location.href='?action=mag'">管理员列表</div>
                        <div class="normal" onclick="location.href='?action=add'">添加管理员</div>
                    </div>
                    <!--选项卡结束-->
                    <!--列表开始-->
                    <asp:Panel runat="server" ID="pan_mag">
                        <table border="0" cellspacing="1" class="bordercolor" width="100%">
                            <tr class="Ctitle">
                                <td class="Ctitle" height="25" align="center">账号</td>
                                <td class="Ctitle" align="center">角色</td>
                                <td class="Ctitle" align="center">上传限制</td>
                                <td class="Ctitle" align="center">锁定</td>
                                <td class="Ctitle" align="center">操作</td>
                            </tr>
                            <asp:Repeater ID="RepList" runat="server" OnItemCommand="RepList_ItemCommand">
                                <ItemTemplate>
                                    <tr class="Cbg" onmouseover="HighlightRow(this);">
                                        <td height="25" align="center">
                                            <asp:Label ID="txtSn" runat="server" Visible="False" Text='<%# DataBinder.Eval(Container.DataItem,"ID")%>'></asp:Label>
                                            <%# DataBinder.Eval(Container.DataItem,"UserName")%></td>
                                        <td align="center"><%# DataBinder.Eval(Container.DataItem,"Purview").ToString() == "1" ? "超级管理员" : "普通管理员"%></td>
                                        <td align="center"><%# DataBinder.Eval(Container.DataItem,"UserMaxUp")%></td>
                                        <td align="center"><%# DataBinder.Eval(Container.DataItem,"Locked").ToString() == "True" ? "是" : "否"%></td>
                                        <td align="center">
                                            <asp:Button ID="btn_Edit" runat="server" CommandName="edit" Text="修改" class="btn-bigs" />
                                            <asp:Button ID="btn_Del" runat="server" CommandName="del" Text="删除" class="btn-bigs" OnClientClick="return confirm('确定删除该管理员吗？');" /></td>
                                    </tr>
                                </ItemTemplate>
                            </asp:Repeater>
                            <tr class="Ctd">
                                <td height="25" colspan="5"><asp:Label ID="MyPage" runat="server"></asp:Label></td>
                            </tr>
                        </table>
                    </asp:Panel>
                    <!--列表结束-->
                    <!--添加开始-->
                    <asp:Panel runat="server" ID="pan_add">
                        <table border="0" cellspacing="1" class="bordercolor" width="100%">
                            <tr class="Ctitle">
                                <td class="Ctitle" width="100" align="right"><b>账号：</b></td>
                                <td align="left"><asp:TextBox ID="add_UserName" runat="server" class="input"></asp:TextBox></td>
                            </tr>
                            <tr class="Ctitle">
                                <td class="Ctitle" align="right"><b>密码：</b></td>
                                <td align="left"><asp:TextBox ID="add_password" runat="server" class="input" TextMode="Password"></asp:TextBox></td>
                            </tr>
                            <tr class="Ctitle">
                                <td class="Ctitle" align="right"><b>角色：</b></td>
                                <td align="left">
                                    <asp:RadioButton ID="add_super" runat="server" GroupName="add_purview" Text="超级管理员" />
                                    <asp:RadioButton ID="add_comm" runat="server" GroupName="add_purview" Text="普通管理员" Checked="true" /></td>
                            </tr>
                            <tr class="Ctitle">
                                <td class="Ctitle" align="right"><b>上传限制(K)：</b></td>
                                <td align="left"><asp:TextBox ID="add_UserMaxUp" runat="server" class="inputs" Text="1024"></asp:TextBox></td>
                            </tr>
                            <tr class="Ctitle">
                                <td class="Ctitle" align="right"><b>锁定：</b></td>
                                <td align="left"><asp:CheckBox ID="add_Locked" runat="server" Text="锁定该账号" /></td>
                            </tr>
                        </table>
                        <br />
                        <asp:Button ID="bt_add_OK" runat="server" Class="btn-blue" Text="添加" OnClick="bt_add_OK_Click" />
                        <asp:Button ID="bt_add_Reset" runat="server" Class="btn-blue" Text="返回" OnClick="bt_add_Reset_Click" />
                    </asp:Panel>
                    <!--添加结束-->
                    <!--修改信息开始-->
                    <asp:Panel runat="server" ID="pan_eidt_info">
                        <table border="0" cellspacing="1" class="bordercolor" width="100%">
                            <tr class="Ctitle">
                                <td class="Ctitle" width="100" align="right"><b>账号：</b></td>
                                <td align="left"><asp:Label ID="username" runat="server"></asp:Label></td>
                            </tr>
                            <tr class="Ctitle">
                                <td class="Ctitle" align="right"><b>角色：</b></td>
                                <td align="left">
                                    <asp:RadioButton ID="edit_super" runat="server" GroupName="edit_purview" Text="超级管理员" />
                                    <asp:RadioButton ID="edit_comm" runat="server" GroupName="edit_purview" Text="普通管理员" /></td>
                            </tr>
                            <tr class="Ctitle">
                                <td class="Ctitle" align="right"><b>上传限制(K)：</b></td>
                                <td align="left"><asp:TextBox ID="edit_UserMaxUp" runat="server" class="inputs"></asp:TextBox></td>
                            </tr>
                            <tr class="Ctitle">
                                <td class="Ctitle" align="right"><b>锁定：</b></td>
                                <td align="left"><asp:CheckBox ID="edit_Locked" runat="server" Text="锁定该账号" /></td>
                            </tr>
                        </table>
                        <br />
                        <asp:Button ID="bt_info_OK" runat="server" Class="btn-blue" Text="修改" OnClick="bt_info_OK_Click" />
                        <asp:Button ID="bt_info_Reset" runat="server" Class="btn-blue" Text="返回" OnClick="bt_info_Reset_Click" />
                    </asp:Panel>
                    <!--修改信息结束-->
                    <!--修改密码开始-->
                    <asp:Panel runat="server" ID="pan_edit_pass">
                        <table border="0" cellspacing="1" class="bordercolor" width="100%">
                            <tr class="Ctitle">
                                <td class="Ctitle" width="100" align="right"><b>新密码：</b></td>
                                <td align="left"><asp:TextBox ID="NewPassword" runat="server" class="input" TextMode="Password"></asp:TextBox></td>
                            </tr>
                        </table>
                        <br />
                        <asp:Button ID="bt_pass_OK" runat="server" Class="btn-blue" Text="修改密码" OnClick="bt_pass_OK_Click" />
                        <asp:Button ID="bt_pass_Reset" runat="server" Class="btn-blue" Text="返回" OnClick="bt_pass_Reset_Click" />
                    </asp:Panel>
                    <!--修改密码结束-->
                </div>
            </div>
        </div>
    </form>
<script type="text/javascript" src="js/common.js"></script>
</body>
</html>
