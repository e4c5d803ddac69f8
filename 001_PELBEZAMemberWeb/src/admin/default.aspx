<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin._default" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>会员系统管理</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<p>欢迎使用会员系统管理，请从上面的菜单选择。</p>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
