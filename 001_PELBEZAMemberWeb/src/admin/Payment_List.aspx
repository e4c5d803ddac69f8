<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Payment_List" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="PELBEZA.MemberWeb.Controls" Assembly="PELBEZAMemberWeb" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>缴费记录</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<table border="1" cellspacing="0" cellpadding="3">
		<tr><th>选择</th><th>编号</th><th>会员</th><th>内容</th><th>方式</th><th>时间</th></tr>
		<asp:Repeater id="lstPayment" runat="server">
			<ItemTemplate>
				<tr><td><cc1:CheckBoxPlus id="del_i" runat="server" CommandArgument='<%# DataBinder.Eval(Container.DataItem,"PaymentID") %>' /></td>
				<td><%# DataBinder.Eval(Container.DataItem,"PaymentID") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"MemberName") %></td>
				<td><asp:Label id="lblAmountType_I" runat="server" /></td>
				<td><asp:Label id="lblOperate_I" runat="server" /></td>
				<td><%# DataBinder.Eval(Container.DataItem,"PayTime") %></td></tr>
			</ItemTemplate>
			<AlternatingItemTemplate>
				<tr><td><cc1:CheckBoxPlus id="del_a" runat="server" CommandArgument='<%# DataBinder.Eval(Container.DataItem,"PaymentID") %>' /></td>
				<td><%# DataBinder.Eval(Container.DataItem,"PaymentID") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"MemberName") %></td>
				<td><asp:Label id="lblAmountType_A" runat="server" /></td>
				<td><asp:Label id="lblOperate_A" runat="server" /></td>
				<td><%# DataBinder.Eval(Container.DataItem,"PayTime") %></td></tr>
			</AlternatingItemTemplate>
		</asp:Repeater>
	</table>
	<p><asp:Button id="btnDelete" runat="server" Text="删除选中的记录" /></p>
	<webdiyer:AspNetPager id="pager" runat="server" PageSize="20" />
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
