<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Product_JS" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>生成JS</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>由站点列表生成 js/admin.js：<asp:Button id="btnUpdate" runat="server" Text="生成" /></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
