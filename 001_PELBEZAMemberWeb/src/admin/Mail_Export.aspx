<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Mail_Export" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>导出邮件列表</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>把邮件列表导出为文本文件（每行一个Email）：
	<asp:Button id="btnExport" runat="server" Text="导出" />
	<asp:HyperLink id="lnkEmail" runat="server" /></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
