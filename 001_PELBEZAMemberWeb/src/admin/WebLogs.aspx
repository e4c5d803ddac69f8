<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.WebLogs" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="webdiyer" Namespace="Wuqi.Webdiyer" Assembly="AspNetPager" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>日志</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>类型：<asp:DropDownList id="dpWebLogType" runat="server" AutoPostBack="true" />
	<asp:Button id="btnDelete" runat="server" Text="删除全部日志" OnClientClick="return confirm('您确定要删除全部日志吗？');" /></p>
	<table border="1" cellspacing="0" cellpadding="3">
		<tr><th>编号</th><th>管理员</th><th>类型</th><th>内容</th><th>时间</th><th>操作</th></tr>
		<asp:Repeater id="lstWeblog" runat="server">
			<ItemTemplate>
				<tr><td><%# DataBinder.Eval(Container.DataItem,"WebLogID") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"MemberName") %></td>
				<td><%# ShowType(DataBinder.Eval(Container.DataItem,"LogType")) %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"Content") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"CreateTime") %></td>
				<td><asp:LinkButton id="del" runat="server" CommandName="Delete" CommandArgument='<%# DataBinder.Eval(Container.DataItem,"WebLogID") %>' OnLoad="Delete_Load">删除</asp:LinkButton></td></tr>
			</ItemTemplate>
		</asp:Repeater>
	</table>
	<webdiyer:AspNetPager id="pager" runat="server" PageSize="20" />
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
