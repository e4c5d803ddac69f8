<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Provinces" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>省份</title>
<script language="javascript">
function CheckInput(){if(document.getElementById('txtProvinceName').value==''){alert('请输入省份名称');return false;}return true;}
</script>
</head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>国家：<asp:DropDownList id="dpCountry" runat="server" onchange="location.href='Provinces.aspx?id='+this.value;" />
	<a href="Countries.aspx">返回国家列表</a></p>
	<table border="1" cellspacing="0" cellpadding="3">
		<tr><th>编号</th><th>省份</th><th>操作</th></tr>
		<asp:Repeater id="lstProvince" runat="server">
			<ItemTemplate>
				<tr><td><%# DataBinder.Eval(Container.DataItem,"ProvinceID") %></td>
				<td><%# DataBinder.Eval(Container.DataItem,"ProvinceName") %></td>
				<td><a href="Province_Edit.aspx?id=<%# DataBinder.Eval(Container.DataItem,"ProvinceID") %>">修改</a>
				<asp:LinkButton id="del" runat="server" CommandName="Delete" CommandArgument='<%# DataBinder.Eval(Container.DataItem,"ProvinceID") %>' OnLoad="Delete_Load">删除</asp:LinkButton></td></tr>
			</ItemTemplate>
		</asp:Repeater>
	</table>
	<p>新省份：<asp:TextBox id="txtProvinceName" runat="server" />
	<asp:Button id="btnAdd" runat="server" Text="添加" /></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
