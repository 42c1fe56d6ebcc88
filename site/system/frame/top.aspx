<%@ Page Language="C#" AutoEventWireup="true" Inherits="system_frame_top" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>后台</title></head>
<body>
<form id="form1" runat="server">
用户：<asp:Label ID="lblUserName" runat="server" /> 服务器IP：<asp:Label ID="lblIp" runat="server" /> 服务器时间：<asp:Label ID="lblTime" runat="server" />
</form>
</body>
</html>
