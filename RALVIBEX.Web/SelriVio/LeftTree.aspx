<%@ Page Language="C#" Inherits="SelriVio_LeftTree" %>

<!DOCTYPE html>
<html lang="zh-CN">
<head runat="server">
    <meta charset="UTF-8" />
    <title>管理菜单</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
</head>
<body class="menu">
    <form id="form1" runat="server">
        <asp:Panel ID="Panel1" runat="server">
            <div>用户：<%=_name%></div>
            <div>角色：<%=_purview%></div>
            <asp:LinkButton ID="lb_Out" runat="server" OnClick="lb_Out_Click">退出登录</asp:LinkButton>
            <h4>管理员</h4>
            <a href="Admin_Admin.aspx?action=mag" target="main">管理员列表</a>
            <a href="Admin_Admin.aspx?action=add" target="main">添加管理员</a>
            <a href="Admin_Admin.aspx?action=editpass&amp;sn=<%=_sn%>" target="main">修改我的密码</a>
            <h4>工作室信息</h4>
            <a href="Admin_AboutUS.aspx?action=content" target="main">工作室简介</a>
            <a href="Admin_AboutUS.aspx?action=contact" target="main">联系方式</a>
            <a href="Admin_AboutUS.aspx?action=pay" target="main">支付方式</a>
            <h4>内容</h4>
            <a href="Admin_Info.aspx?action=mag" target="main">文章管理</a>
            <a href="Admin_Info.aspx?action=add" target="main">添加文章</a>
            <a href="Admin_New.aspx?action=mag" target="main">最新动态管理</a>
            <a href="Admin_New.aspx?action=add" target="main">添加最新动态</a>
            <a href="Admin_Case.aspx?action=mag" target="main">成功案例管理</a>
            <a href="Admin_Case.aspx?action=add" target="main">添加成功案例</a>
            <a href="Admin_Links.aspx?action=mag" target="main">友情链接管理</a>
            <a href="Admin_Links.aspx?action=add" target="main">添加友情链接</a>
            <h4>互动</h4>
            <a href="Admin_Book.aspx" target="main">留言管理</a>
            <a href="Admin_Demand.aspx" target="main">服务需求管理</a>
            <a href="Admin_Mail.aspx" target="main">发送邮件</a>
            <h4>系统</h4>
            <a href="Admin_Data.aspx?action=backup" target="main">备份数据库</a>
            <a href="Admin_Data.aspx?action=restore" target="main">还原数据库</a>
            <a href="Admin_Data.aspx?action=compact" target="main">压缩数据库</a>
            <a href="Admin_Data.aspx?action=mag" target="main">备份文件管理</a>
            <a href="Admin_DataList.aspx" target="main">数据还原</a>
            <a href="Admin_Html.aspx" target="main">生成静态首页</a>
        </asp:Panel>
    </form>
</body>
</html>
