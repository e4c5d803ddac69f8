<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Payment_Hand" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="PELBEZA.MemberWeb.Controls" Assembly="PELBEZAMemberWeb" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>手动续费</title>
<script language="javascript">
function ChangeShow(){
	var p=document.getElementById('rbProduct').value=='0';
	document.getElementById('tbPoint').style.display=p?'':'none';
	document.getElementById('tbMonthly').style.display=p?'none':'';}
function pay_CheckInput(){
	if(document.getElementById('txtMemberName').value==''){alert('请输入会员名');return false;}
	var t=document.getElementById(document.getElementById('rbProduct').value=='0'?'txtPoint':'txtMonth');
	if(t.value==''||parseInt(t.value)<=0){alert('请输入数量');return false;}
	return true;}
</script>
</head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>会员名：<asp:TextBox id="txtMemberName" runat="server" /></p>
	<p>续费项目：<asp:DropDownList id="rbProduct" runat="server" /></p>
	<table id="tbPoint" runat="server">
		<tr><td>金额（元）：<cc1:NumericTextBox id="txtPoint" runat="server" /></td></tr>
	</table>
	<table id="tbMonthly" runat="server">
		<tr><td>包月月数：<cc1:NumericTextBox id="txtMonth" runat="server" /></td></tr>
	</table>
	<p><asp:Button id="btnPay" runat="server" Text="续费" /></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
