<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Member_List" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>会员</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>会员名：<asp:TextBox id="txtKeyword" runat="server" />
	<asp:Button id="btnSearch" runat="server" Text="搜索" />
	<asp:Button id="btnDelete" runat="server" Text="删除" Visible="false" /></p>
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
	<webdiyer:AspNetPager id="pager" runat="server" PageSize="20" />
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
