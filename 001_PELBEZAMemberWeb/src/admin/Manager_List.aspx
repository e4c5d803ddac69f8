<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Manager_List" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>管理员</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<table border="1" cellspacing="0" cellpadding="3">
		<tr><th>编号</th><th>会员名</th><th>姓名</th><th>Email</th><th>状态</th><th>操作</th></tr>
		<asp:Repeater id="lstMember" runat="server">
			<ItemTemplate>
				<tr><td><%# DataBinder.Eval(Container.DataItem,"MemberID") %></td>
				<td><asp:Label id="lblMemberName_I" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"MemberName") %>' /></td>
				<td><%# DataBinder.Eval(Container.DataItem,"TrueName") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"Email") %></td>
				<td><%# ShowDenied(DataBinder.Eval(Container.DataItem,"IsDenied")) %></td>
				<td><a href="Member_Edit.aspx?id=<%# DataBinder.Eval(Container.DataItem,"MemberID") %>">修改</a>
				<asp:LinkButton id="del" runat="server" CommandName="Delete" CommandArgument='<%# DataBinder.Eval(Container.DataItem,"MemberID") %>' OnLoad="Delete_Load">删除</asp:LinkButton></td></tr>
			</ItemTemplate>
			<AlternatingItemTemplate>
				<tr><td><%# DataBinder.Eval(Container.DataItem,"MemberID") %></td>
				<td><asp:Label id="lblMemberName_A" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"MemberName") %>' /></td>
				<td><%# DataBinder.Eval(Container.DataItem,"TrueName") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"Email") %></td>
				<td><%# ShowDenied(DataBinder.Eval(Container.DataItem,"IsDenied")) %></td>
				<td><a href="Member_Edit.aspx?id=<%# DataBinder.Eval(Container.DataItem,"MemberID") %>">修改</a>
				<asp:LinkButton id="del" runat="server" CommandName="Delete" CommandArgument='<%# DataBinder.Eval(Container.DataItem,"MemberID") %>' OnLoad="Delete_Load">删除</asp:LinkButton></td></tr>
			</AlternatingItemTemplate>
		</asp:Repeater>
	</table>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
