<%@ Page Language="C#" Inherits="SuccCase" %>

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
        <h3>成功案例</h3>
        <asp:Repeater ID="RepList" runat="server">
            <ItemTemplate>
                <div class="thumb">
                    <a href="<%# Eval("FileUrl") %>" rel="lightbox"><img class="floatLeft" height="67" width="100" src="<%# Eval("X_FileUrl") %>" alt="<%# Eval("customer") %>" /></a>
                    客户：<span class="hijau"><%# Eval("customer") %></span><br />工具：<%# Eval("tools") %><br />网址：<a href="http://<%# Eval("url") %>"><%# Eval("url") %></a>
                </div>
            </ItemTemplate>
        </asp:Repeater>
        <div class="page"><asp:Label ID="MyPage" runat="server"></asp:Label></div>
    </div>
    </form>
</body>
</html>
