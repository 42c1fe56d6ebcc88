<%@ Page Language="C#" AutoEventWireup="true" Inherits="Manager_News_addNewsType" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加类别</title></head>
<body>
<form id="form1" runat="server">
<p>类别名称 <asp:TextBox ID="txtNewsTypeName" runat="server" /></p>
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
</form>
</body>
</html>
