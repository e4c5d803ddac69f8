<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Product_List" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>站点</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p><a href="Product_Add.aspx">添加站点</a></p>
	<table border="1" cellspacing="0" cellpadding="3">
		<tr><th>编号</th><th>站点</th><th>类型</th><th>序列号</th><th>首页</th><th>包月</th><th>操作</th></tr>
		<asp:Repeater id="lstProduct" runat="server">
			<ItemTemplate>
				<tr><td><%# DataBinder.Eval(Container.DataItem,"ProductID") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"ProductName") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"ProductTypeName") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"ProductNO") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"HomePage") %></td>
				<td><asp:Label id="lblMonthly_I" runat="server" /></td>
				<td><a href="Product_Edit.aspx?id=<%# DataBinder.Eval(Container.DataItem,"ProductID") %>">修改</a>
				<asp:LinkButton id="del" runat="server" CommandName="Delete" CommandArgument='<%# DataBinder.Eval(Container.DataItem,"ProductID") %>' OnLoad="Delete_Load">删除</asp:LinkButton></td></tr>
			</ItemTemplate>
			<AlternatingItemTemplate>
				<tr><td><%# DataBinder.Eval(Container.DataItem,"ProductID") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"ProductName") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"ProductTypeName") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"ProductNO") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"HomePage") %></td>
				<td><asp:Label id="lblMonthly_A" runat="server" /></td>
				<td><a href="Product_Edit.aspx?id=<%# DataBinder.Eval(Container.DataItem,"ProductID") %>">修改</a>
				<asp:LinkButton id="del" runat="server" CommandName="Delete" CommandArgument='<%# DataBinder.Eval(Container.DataItem,"ProductID") %>' OnLoad="Delete_Load">删除</asp:LinkButton></td></tr>
			</AlternatingItemTemplate>
		</asp:Repeater>
	</table>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
