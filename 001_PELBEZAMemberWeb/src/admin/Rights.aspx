<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Rights" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>权限</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<table border="1" cellspacing="0" cellpadding="3">
		<tr><th>权限</th><th>页面</th><th>拥有权限的管理员</th><th>没有权限的管理员</th><th>操作</th></tr>
		<asp:Repeater id="lstRight" runat="server">
			<ItemTemplate>
				<tr><td><%# DataBinder.Eval(Container.DataItem,"RightName") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"PageName") %></td>
				<td><asp:Repeater id="lstManager3" runat="server"><ItemTemplate><%# DataBinder.Eval(Container.DataItem,"MemberName") %> </ItemTemplate></asp:Repeater></td>
				<td><asp:Repeater id="lstManager4" runat="server"><ItemTemplate><%# DataBinder.Eval(Container.DataItem,"MemberName") %> </ItemTemplate></asp:Repeater></td>
				<td><a href="RightEdit.aspx?id=<%# DataBinder.Eval(Container.DataItem,"RightID") %>">设置</a></td></tr>
			</ItemTemplate>
			<AlternatingItemTemplate>
				<tr><td><%# DataBinder.Eval(Container.DataItem,"RightName") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"PageName") %></td>
				<td><asp:Repeater id="lstManager1" runat="server"><ItemTemplate><%# DataBinder.Eval(Container.DataItem,"MemberName") %> </ItemTemplate></asp:Repeater></td>
				<td><asp:Repeater id="lstManager2" runat="server"><ItemTemplate><%# DataBinder.Eval(Container.DataItem,"MemberName") %> </ItemTemplate></asp:Repeater></td>
				<td><a href="RightEdit.aspx?id=<%# DataBinder.Eval(Container.DataItem,"RightID") %>">设置</a></td></tr>
			</AlternatingItemTemplate>
		</asp:Repeater>
	</table>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
