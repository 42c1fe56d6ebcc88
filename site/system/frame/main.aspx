<%@ Page Language="C#" AutoEventWireup="true" Inherits="system_frame_main" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>后台管理</title></head>
<body>
<iframe name="topFrame" src="top.aspx" width="100%" height="60" frameborder="0"></iframe>
<p><a href="../News/Default.aspx" target="mainFrame">新闻列表</a> | <a href="../News/addNews.aspx" target="mainFrame">添加新闻</a> | <a href="../News/addNewsType.aspx" target="mainFrame">添加类别</a> | <a href="welcome.aspx" target="mainFrame">首页</a></p>
<iframe name="mainFrame" src="welcome.aspx" width="100%" height="600" frameborder="0"></iframe>
</body>
</html>
