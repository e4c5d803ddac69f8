<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Mail_Template_ForgetPassword" AutoEventWireup="false" ValidateRequest="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>取回密码信模板</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>主题：<asp:TextBox id="Subject" runat="server" Columns="60" /></p>
	<p>格式：<asp:RadioButtonList id="InHtml" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
		<asp:ListItem Value="0" Selected="True">纯文本</asp:ListItem>
		<asp:ListItem Value="1">HTML</asp:ListItem>
	</asp:RadioButtonList></p>
	<p>内容（可用 [[MemberID]] [[MemberName]] [[Password]] [[Email]]）：<br><asp:TextBox id="Content" runat="server" TextMode="MultiLine" Rows="12" Columns="70" /></p>
	<p><asp:Button id="btnSave" runat="server" Text="保存" /> <asp:Label id="lblMsg" runat="server" /></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
