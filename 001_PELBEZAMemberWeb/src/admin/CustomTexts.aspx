<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.CustomTexts" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>自定义文本</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p><a href="CustomText_Add.aspx">添加自定义文本</a></p>
	<table border="1" cellspacing="0" cellpadding="3">
		<tr><th>编号</th><th>名称</th><th>操作</th></tr>
		<asp:Repeater id="lstCustomText" runat="server">
			<ItemTemplate>
				<tr><td><%# DataBinder.Eval(Container.DataItem,"CustomTextID") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"CustomName") %></td>
				<td><a href="CustomText_Edit.aspx?id=<%# DataBinder.Eval(Container.DataItem,"CustomTextID") %>">修改</a>
				<asp:LinkButton id="del" runat="server" CommandName="Delete" CommandArgument='<%# DataBinder.Eval(Container.DataItem,"CustomTextID") %>' OnLoad="Delete_Load">删除</asp:LinkButton></td></tr>
			</ItemTemplate>
		</asp:Repeater>
	</table>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
