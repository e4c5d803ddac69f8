<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Payment_Member" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="PELBEZA.MemberWeb.Controls" Assembly="PELBEZAMemberWeb" %>
<%@ Register TagPrefix="dune" Namespace="Dune5.WebControls" Assembly="Dune5.WebControls" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>会员点数/包月</title>
<script language="javascript">
function CheckInput(){if(document.getElementById('txtMemberName').value==''){alert('请输入会员名');return false;}return true;}
</script>
</head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>会员名：<asp:TextBox id="txtMemberName" runat="server" />
	<asp:Button id="btnSearch" runat="server" Text="查找" />
	<asp:TextBox id="TextBox1" runat="server" Visible="false" /></p>
	<table id="tbInfo" runat="server">
		<tr><td>
			<p>积分：<cc1:NumericTextBox id="txtPoint" runat="server" /></p>
			<asp:DataGrid id="lstProduct" runat="server" AutoGenerateColumns="false">
				<Columns>
					<asp:TemplateColumn HeaderText="编号">
						<ItemTemplate><asp:Label id="ProductID" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"ProductID") %>' /></ItemTemplate>
					</asp:TemplateColumn>
					<asp:BoundColumn DataField="ProductName" HeaderText="站点" />
					<asp:TemplateColumn HeaderText="包月到期时间">
						<ItemTemplate><dune:DateTimePicker id="cpExpiredTime" runat="server" /></ItemTemplate>
					</asp:TemplateColumn>
				</Columns>
			</asp:DataGrid>
			<p><asp:Button id="btnSave" runat="server" Text="保存" /></p>
		</td></tr>
	</table>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
