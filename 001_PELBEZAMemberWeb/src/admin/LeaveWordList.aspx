<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.LeaveWordList" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>留言</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>关键字：<asp:TextBox id="txtKeyword" runat="server" />
	<asp:Button id="btnSearch" runat="server" Text="搜索" /></p>
	<table border="1" cellspacing="0" cellpadding="3">
		<tr><th>姓名</th><th>性别</th><th>电话</th><th>Email</th><th>内容</th><th>时间</th><th>操作</th></tr>
		<asp:Repeater id="lstWord" runat="server">
			<ItemTemplate>
				<tr><td><%# DataBinder.Eval(Container.DataItem,"TrueName") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"Sex") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"Tel") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"Email") %></td>
				<td><%# TextToHtml(DataBinder.Eval(Container.DataItem,"Body")) %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"SubmitTime") %></td>
				<td><asp:LinkButton id="del" runat="server" CommandName="Delete" CommandArgument='<%# DataBinder.Eval(Container.DataItem,"LeaveWordID") %>' OnLoad="Delete_Load">删除</asp:LinkButton></td></tr>
			</ItemTemplate>
		</asp:Repeater>
	</table>
	<webdiyer:AspNetPager id="pager" runat="server" PageSize="20" />
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
