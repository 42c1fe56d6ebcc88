<%@ Page Language="C#" AutoEventWireup="true" Inherits="system_login" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>后台登录</title></head>
<body>
<form id="form1" runat="server">
<p>用户名 <input type="text" id="txtUserName" runat="server" /></p>
<p>密码 <input type="password" id="txtUserInfoPwd" runat="server" /></p>
<p>验证码 <asp:TextBox ID="txtYanZhengMa" runat="server" /> <asp:Image ID="ibValidate" runat="server" ImageUrl="ValidateCode.aspx" /></p>
<asp:Button ID="Button2" runat="server" Text="登录" OnClick="Button2_Click" />
<asp:Literal ID="liScript" runat="server" />
</form>
</body>
</html>
