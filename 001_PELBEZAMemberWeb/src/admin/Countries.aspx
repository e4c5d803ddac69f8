<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Countries" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>国家</title>
<script language="javascript">
function CheckInput(){if(document.getElementById('txtCountryName').value==''){alert('请输入国家名称');return false;}return true;}
</script>
</head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<table border="1" cellspacing="0" cellpadding="3">
		<tr><th>编号</th><th>国家</th><th>操作</th></tr>
		<asp:Repeater id="lstCountry" runat="server">
			<ItemTemplate>
				<tr><td><%# DataBinder.Eval(Container.DataItem,"CountryID") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"CountryName") %></td>
				<td><a href="Provinces.aspx?id=<%# DataBinder.Eval(Container.DataItem,"CountryID") %>">省份</a>
				<a href="Country_Edit.aspx?id=<%# DataBinder.Eval(Container.DataItem,"CountryID") %>">修改</a>
				<asp:LinkButton id="del" runat="server" CommandName="Delete" CommandArgument='<%# DataBinder.Eval(Container.DataItem,"CountryID") %>' OnLoad="Delete_Load">删除</asp:LinkButton></td></tr>
			</ItemTemplate>
		</asp:Repeater>
	</table>
	<p>新国家：<asp:TextBox id="txtCountryName" runat="server" />
	<asp:Button id="btnAdd" runat="server" Text="添加" /></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
