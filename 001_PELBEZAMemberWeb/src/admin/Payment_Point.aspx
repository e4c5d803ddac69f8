<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Payment_Point" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="PELBEZA.MemberWeb.Controls" Assembly="PELBEZAMemberWeb" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>积分比例</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>每元可购买积分：<cc1:NumericTextBox id="txtPoint" runat="server" />
	<asp:Button id="btnSave" runat="server" Text="保存" /></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
