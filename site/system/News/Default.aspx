<%@ Page Language="C#" AutoEventWireup="true" Inherits="Manager_News_Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新闻列表</title></head>
<body>
<form id="form1" runat="server">
<table>
<asp:Repeater ID="rpt1" runat="server" OnItemCommand="rpt1_ItemCommand"><ItemTemplate>
<tr><td><%# Eval("NewsInfoId") %></td><td><a href='updataNews.aspx?id=<%# Eval("NewsInfoId") %>'><%# Eval("NewsInfoTitle") %></a></td><td><%# Eval("NewsInfoData") %></td>
<td><asp:HiddenField ID="lblId" runat="server" Value='<%# Eval("NewsInfoId") %>' /><asp:Button ID="btnDelete" runat="server" Text="删除" CommandName="Delete" OnClientClick="return confirm('确定删除吗？');" /></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>第<asp:Label ID="lblNowPage" runat="server" />页/共<asp:Label ID="lblAllPage" runat="server" />页
<a id="farstPage" runat="server">首页</a> <a id="lastPage" runat="server">上一页</a> <a id="nextPage" runat="server">下一页</a> <a id="aendPage" runat="server">尾页</a></p>
</form>
</body>
</html>
