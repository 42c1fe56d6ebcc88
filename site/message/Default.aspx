<%@ Page Language="C#" AutoEventWireup="true" Inherits="message_Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>留言</title></head>
<body>
<div id="messageInfo" runat="server"></div>
<p><a href="../Default.aspx">返回首页</a></p>
</body>
</html>
