<%@ Page Language="C#" Inherits="Contact" %>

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
        <h3>联系我们</h3>
        <div class="text"><%=Bind()%></div>
    </div>
    </form>
</body>
</html>
