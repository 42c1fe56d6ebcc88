<%@ Page Language="C#" %><%-- Test-run helper only: run.sh test copies it into the site and removes it after. --%><%= Session["code"] %>
