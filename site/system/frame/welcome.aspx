<%@ Page Language="C#" AutoEventWireup="true" Inherits="system_frame_welcome" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>欢迎</title></head>
<body>
<h2>欢迎使用 VelriMex 后台管理</h2>
<p>编辑新闻请在新闻列表中点击标题。</p>
</body>
</html>
