<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.MainSet" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="PELBEZA.MemberWeb.Controls" Assembly="PELBEZAMemberWeb" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>基本参数</title></head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<table>
		<tr><td>模板：</td><td><asp:DropDownList id="dpTemplate" runat="server" /></td></tr>
		<tr><td>缴费记录每页行数：</td><td><cc1:NumericTextBox id="PageSize_PaymentList" runat="server" /></td></tr>
		<tr><td>日志每页行数：</td><td><cc1:NumericTextBox id="PageSize_WebLog" runat="server" /></td></tr>
		<tr><td>会员列表每页行数：</td><td><cc1:NumericTextBox id="PageSize_MemberList" runat="server" /></td></tr>
		<tr><td></td><td><asp:CheckBox id="NeedValidEmail" runat="server" Text="会员须验证Email" /></td></tr>
		<tr><td>会员名规则（正则）：</td><td><asp:TextBox id="Regex_MemberName" runat="server" /></td></tr>
		<tr><td>积分名称：</td><td><asp:TextBox id="PointName" runat="server" /></td></tr>
		<tr><td>注册赠送积分：</td><td><cc1:NumericTextBox id="RegPoint" runat="server" /></td></tr>
		<tr><td>网银商户号：</td><td><asp:TextBox id="txtPay_Account" runat="server" /></td></tr>
		<tr><td>网银MD5密钥：</td><td><asp:TextBox id="txtPay_MD5" runat="server" /></td></tr>
		<tr><td>网银返回地址：</td><td><asp:TextBox id="txtPay_Url" runat="server" Columns="50" /></td></tr>
	</table>
	<asp:TextBox id="FilePicture_MaxNum" runat="server" Visible="false" />
	<asp:TextBox id="VoteChoice_MaxNum" runat="server" Visible="false" />
	<p><asp:Button id="btnSave" runat="server" Text="保存" /></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
