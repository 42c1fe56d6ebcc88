<%@ Page Language="C#" AutoEventWireup="true" Inherits="flexTest" ContentType="text/xml" %><?xml version="1.0" encoding="utf-8"?>
<news>
<pageIndex id="pageIndex" runat="server" />
<pageCount id="pageCount" runat="server" />
<asp:Repeater ID="listAllNews" runat="server"><ItemTemplate><item id='<%# Eval("NewsInfoId") %>' date='<%# Eval("NewsInfoData") %>'><%# Eval("NewsInfoTitle") %></item>
</ItemTemplate></asp:Repeater></news>
