<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.noright" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>没有权限</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<p>对不起，您没有权限访问此页面。</p>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
