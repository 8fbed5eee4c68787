<%@ Page Language="C#" %>

<!DOCTYPE html>
<html lang="zh-CN">
<head>
    <meta charset="UTF-8" />
    <title>后台管理</title>
    <link href="css/Style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <div class="mybody">
        <div class="mybody-p">欢迎使用网站后台管理，请从左侧菜单选择要管理的内容。</div>
    </div>
</body>
</html>
