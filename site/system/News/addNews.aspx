<%@ Page Language="C#" AutoEventWireup="true" Inherits="Manager_News_addNews" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加新闻</title></head>
<body>
<form id="form1" runat="server">
<p>类别 <asp:DropDownList ID="ddlNewsType" runat="server" DataValueField="NewsTypeId" DataTextField="NewsTypeName" /></p>
<p>标题 <asp:TextBox ID="txtNewsTitle" runat="server" /></p>
<p>关键字 <asp:TextBox ID="txtNewsKeys" runat="server" /></p>
<p>内容 <asp:TextBox ID="txtNewsContent" runat="server" TextMode="MultiLine" Rows="10" Columns="60" /></p>
<p>图片 <asp:TextBox ID="txtNewsImg" runat="server" /></p>
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
</form>
</body>
</html>
