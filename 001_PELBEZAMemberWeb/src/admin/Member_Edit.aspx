<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Member_Edit" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="PELBEZA.MemberWeb.Controls" Assembly="PELBEZAMemberWeb" %>
<%@ Register TagPrefix="dune" Namespace="Dune5.WebControls" Assembly="Dune5.WebControls" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>修改会员</title>
<script language="javascript">
function Check_Input(){if(document.getElementById('txtPoint').value==''){alert('请输入积分');return false;}return true;}
</script>
</head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<table>
		<tr><td>会员名：</td><td><asp:Label id="lblMemberName" runat="server" /></td></tr>
		<tr><td>Email：</td><td><asp:Label id="lblEmail" runat="server" /></td></tr>
		<tr><td>姓名：</td><td><asp:TextBox id="txtTrueName" runat="server" /></td></tr>
		<tr><td>性别：</td><td><asp:DropDownList id="dpSex" runat="server">
			<asp:ListItem Value="0">男</asp:ListItem>
			<asp:ListItem Value="1">女</asp:ListItem>
		</asp:DropDownList></td></tr>
		<tr><td>备用Email：</td><td><asp:TextBox id="txtEmail2" runat="server" /></td></tr>
		<tr><td>密码问题：</td><td><asp:DropDownList id="dpQuestion" runat="server" /></td></tr>
		<tr><td>答案：</td><td><asp:TextBox id="txtAnswer" runat="server" /></td></tr>
		<tr><td>生日：</td><td><dune:DateTimePicker id="cpBirthDay" runat="server" /></td></tr>
		<tr><td>国家：</td><td><asp:DropDownList id="dpCountry" runat="server" /></td></tr>
		<tr><td>省份：</td><td><asp:DropDownList id="dpProvince" runat="server" /></td></tr>
		<tr><td>城市：</td><td><asp:TextBox id="txtCity" runat="server" /></td></tr>
		<tr><td>邮编：</td><td><asp:TextBox id="txtZip" runat="server" /></td></tr>
		<tr><td>积分：</td><td><cc1:NumericTextBox id="txtPoint" runat="server" /></td></tr>
		<tr><td></td><td><asp:CheckBox id="chkDenied" runat="server" Text="禁用" />
		<asp:CheckBox id="chkManager" runat="server" Text="管理员" /></td></tr>
	</table>
	<p><asp:Button id="btnSave" runat="server" Text="保存" /></p>
	<table id="tbAdmin" runat="server">
		<tr><td>
			<b>管理权限</b>
			<asp:DataList id="lstProduct" runat="server">
				<ItemTemplate>
					<asp:Label id="ProductID" runat="server" style="display:none" Text='<%# DataBinder.Eval(Container.DataItem,"ProductID") %>' />
					<%# DataBinder.Eval(Container.DataItem,"ProductName") %>:
					<asp:CheckBoxList id="chkRight" runat="server" ClientIDMode="AutoID" RepeatDirection="Horizontal" RepeatLayout="Flow" />
				</ItemTemplate>
			</asp:DataList>
			<asp:Button id="btnRight" runat="server" Text="保存权限" />
		</td></tr>
	</table>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
