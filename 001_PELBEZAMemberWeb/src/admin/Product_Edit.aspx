<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Product_Edit" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="PELBEZA.MemberWeb.Controls" Assembly="PELBEZAMemberWeb" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>修改站点</title>
<script language="javascript">
function CheckInput(){
	if(document.getElementById('txtProductName').value==''||document.getElementById('txtProductNO').value==''){alert('请输入站点名称和序列号');return false;}
	return true;}
</script>
</head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<table>
		<tr><td>站点名称：</td><td><asp:TextBox id="txtProductName" runat="server" /></td></tr>
		<tr><td>类型：</td><td><asp:DropDownList id="dpProductType" runat="server" /></td></tr>
		<tr><td>首页：</td><td><asp:TextBox id="txtHomePage" runat="server" Columns="50" /></td></tr>
		<tr><td>序列号：</td><td><asp:TextBox id="txtProductNO" runat="server" /></td></tr>
		<tr><td></td><td><asp:CheckBox id="chkAllow" runat="server" Text="允许包月" /></td></tr>
		<tr><td>包月费用（元/月）：</td><td><cc1:NumericTextBox id="txtMoney" runat="server" /></td></tr>
	</table>
	<p><asp:Button id="btnSave" runat="server" Text="保存" /> <a href="Product_List.aspx">返回列表</a></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
