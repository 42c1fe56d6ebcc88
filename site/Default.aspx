<%@ Page Language="C#" AutoEventWireup="true" Inherits="_Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>VelriMex 新闻与论文</title></head>
<body>
<h1>VelriMex</h1>
<h3>新闻中心</h3>
<ul><asp:Repeater ID="rpt1" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<h3>头条新闻</h3>
<ul><asp:Repeater ID="rptTop" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<h3><a href="List.aspx?id=28">毕业咨询</a></h3>
<ul><asp:Repeater ID="rptBiYeZiXun" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<ul><asp:Repeater ID="rptBiYeZiXun2" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<h3><a href="List.aspx?id=3">经济管理论文</a></h3>
<ul><asp:Repeater ID="rptJingJi1" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<h3><a href="List.aspx?id=4">更多</a></h3>
<ul><asp:Repeater ID="rptr12" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<h3><a href="List.aspx?id=13">更多</a></h3>
<ul><asp:Repeater ID="rptl21" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<ul><asp:Repeater ID="rptl22" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<h3><a href="List.aspx?id=5">更多</a></h3>
<ul><asp:Repeater ID="rptc21" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<ul><asp:Repeater ID="rptc22" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<h3><a href="List.aspx?id=2">更多</a></h3>
<ul><asp:Repeater ID="rptr21" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<ul><asp:Repeater ID="rptr22" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<h3><a href="List.aspx?id=6">市场营销论文</a></h3>
<ul><asp:Repeater ID="rptl31" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<ul><asp:Repeater ID="rptl32" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<h3><a href="List.aspx?id=9">更多</a></h3>
<ul><asp:Repeater ID="rptc31" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<ul><asp:Repeater ID="rptc32" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<h3><a href="List.aspx?id=15">更多</a></h3>
<ul><asp:Repeater ID="rptr31" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<ul><asp:Repeater ID="rptr32" runat="server"><ItemTemplate><li><a href='Article.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></li></ItemTemplate></asp:Repeater></ul>
<h3>留言</h3>
<form action="message/Default.aspx" method="post">
标题 <input name="messageTitle" /> QQ <input name="messageQQ" /> 姓名 <input name="messageUserName" /><br />
<textarea name="messageMessageCoutent" rows="4" cols="60"></textarea><br />
<input type="submit" value="留言" />
</form>
</body>
</html>
