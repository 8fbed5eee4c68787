<%@ Page Language="C#" Inherits="Book" %>

<!DOCTYPE html>
<html lang="zh-CN">
<head runat="server">
    <meta charset="UTF-8" />
    <title></title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <div class="nav">
        <a href="Default.aspx">首页</a><a href="infoType0.aspx">资讯中心</a><a href="casePage1.aspx">成功案例</a><a href="MyNew.aspx">最新动态</a><a href="bookPage1.aspx">站长留言</a><a href="Demand.aspx">服务需求</a><a href="Contact.aspx">联系我们</a><a href="Pay.aspx">支付方式</a><a href="Link.aspx">友情链接</a>
    </div>
    <form id="form1" runat="server">
    <div class="main">
        <h3>站长留言</h3>
        <asp:Panel ID="panList" runat="server">
            <asp:Label ID="lbInfo" runat="server"></asp:Label>
            <asp:Repeater ID="RepList" runat="server">
                <ItemTemplate>
                    <div class="item">
                        <b><%# Eval("userName") %></b> <span class="date"><%# Eval("sayTimes") %> IP：<%# GetIPFormat(Eval("ip").ToString()) %></span>
                        <div class="text"><%# Eval("content") %></div>
                        <div class="reply"><%# Eval("reply").ToString() != "" ? "回复：" + Eval("reply") : "" %></div>
                    </div>
                </ItemTemplate>
            </asp:Repeater>
            <div class="page"><asp:Label ID="MyPage" runat="server"></asp:Label></div>
        </asp:Panel>
        <table class="form">
            <tr><td>姓名：</td><td><asp:TextBox ID="username" runat="server" MaxLength="20"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="username" ErrorMessage="请填写姓名" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
            <tr><td>邮箱：</td><td><asp:TextBox ID="email" runat="server" MaxLength="50"></asp:TextBox>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="email" ErrorMessage="邮箱格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" Display="Dynamic"></asp:RegularExpressionValidator></td></tr>
            <tr><td>QQ：</td><td><asp:TextBox ID="qq" runat="server" MaxLength="12"></asp:TextBox>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="qq" ErrorMessage="QQ 只能是数字" ValidationExpression="\d{5,12}" Display="Dynamic"></asp:RegularExpressionValidator></td></tr>
            <tr><td>网址：</td><td><asp:TextBox ID="url" runat="server" MaxLength="100"></asp:TextBox>
                <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="url" ErrorMessage="网址格式不正确" ValidationExpression="(https?://)?([\w-]+\.)+[\w-]+(/[\w- ./?%&amp;=]*)?" Display="Dynamic"></asp:RegularExpressionValidator></td></tr>
            <tr><td>内容：</td><td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="6" Columns="50"></asp:TextBox>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtContent" ErrorMessage="请填写内容" Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
            <tr><td></td><td><asp:Button ID="bt_OK" runat="server" Text="提交留言" OnClick="bt_OK_Click" /></td></tr>
        </table>
    </div>
    </form>
</body>
</html>
