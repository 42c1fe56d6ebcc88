<%@ Page Language="C#" AutoEventWireup="true" Inherits="Article" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title id="titleName" runat="server"></title><meta id="keywords" name="keywords" runat="server" /></head>
<body>
<p><a href="Default.aspx">首页</a> &gt; <a id="leixing" runat="server"></a></p>
<h1 id="h1Title" runat="server"></h1>
<p><asp:Label ID="lblData" runat="server" /></p>
<div><asp:Label ID="lblNewsContent" runat="server" /></div>
<h3>最新文章</h3>
<ul><asp:Repeater ID="rpt1" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
</body>
</html>
