<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.RightEdit" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="sorke" Namespace="Sorke" Assembly="Sorke.ListTransfer" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>设置权限</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>权限：<asp:Label id="lblRightName" runat="server" /></p>
	<table>
		<tr><td>没有权限的管理员<br><asp:ListBox id="lstNoRight" runat="server" SelectionMode="Multiple" Rows="12" /></td>
		<td>
			<asp:HyperLink id="lnkRight" runat="server" NavigateUrl="#">&gt;</asp:HyperLink><br>
			<asp:HyperLink id="lnkRightAll" runat="server" NavigateUrl="#">&gt;&gt;</asp:HyperLink><br>
			<asp:HyperLink id="lnkLeft" runat="server" NavigateUrl="#">&lt;</asp:HyperLink><br>
			<asp:HyperLink id="lnkLeftAll" runat="server" NavigateUrl="#">&lt;&lt;</asp:HyperLink>
		</td>
		<td>拥有权限的管理员<br><asp:ListBox id="lstHasRight" runat="server" SelectionMode="Multiple" Rows="12" /></td></tr>
	</table>
	<sorke:ListTransfer id="ListTransfer1" runat="server" ListControlFrom="lstNoRight" ListControlTo="lstHasRight" />
	<p><asp:Button id="btnSave" runat="server" Text="保存" /> <a href="Rights.aspx">返回</a></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
