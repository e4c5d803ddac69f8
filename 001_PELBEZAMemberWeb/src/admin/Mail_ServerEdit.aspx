<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Mail_ServerEdit" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>邮件服务</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>SMTP服务器：<asp:TextBox id="SmtpServer" runat="server" /></p>
	<p>发信Email：<asp:TextBox id="SmtpEmail" runat="server" /></p>
	<p><asp:CheckBox id="chkAuthLogin" runat="server" Text="服务器要求身份验证" /></p>
	<p>帐号：<asp:TextBox id="SmtpAccount" runat="server" /></p>
	<p>密码：<asp:TextBox id="SmtpPassword" runat="server" /></p>
	<p><asp:Button id="btnSave" runat="server" Text="保存" /></p>
	<p>测试邮箱：<asp:TextBox id="EmailTest" runat="server" />
	<asp:Button id="btnSendTest" runat="server" Text="发送测试信" /></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
