<%@ Page Language="C#" AutoEventWireup="true" Inherits="List" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title id="titleName" runat="server"></title></head>
<body>
<p><a href="Default.aspx">首页</a> &gt; <a id="topleixing" runat="server"></a></p>
<h2><a id="leixing" runat="server"></a></h2>
<ul><asp:Repeater ID="rpt1" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<p>第<asp:Label ID="lblNowPage" runat="server" />页/共<asp:Label ID="lblAllPage" runat="server" />页
<a id="farstPage" runat="server">首页</a> <a id="lastPage" runat="server">上一页</a> <a id="nextPage" runat="server">下一页</a> <a id="aendPage" runat="server">尾页</a></p>
<h3>最新文章</h3>
<ul><asp:Repeater ID="rptTopNews" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
</body>
</html>
