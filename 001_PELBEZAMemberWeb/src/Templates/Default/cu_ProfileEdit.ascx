<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_ProfileEdit" %>
<pel:ControlHolder ID="ControlHolder1" runat="server" Src="cu_Header" />
<pel:ControlHolder ID="ControlHolder2" runat="server" Src="cu_MemberMenu" />
<pel:ControlHolder ID="ControlHolder3" runat="server" Src="cu_LogonInfo" />
<h2>修改资料</h2>
<table>
	<tr><td>姓名：</td><td><asp:TextBox ID="txtTrueName" runat="server" /></td></tr>
	<tr><td>性别：</td><td><asp:DropDownList ID="dpSex" runat="server">
		<asp:ListItem Value="0">男</asp:ListItem>
		<asp:ListItem Value="1">女</asp:ListItem>
	</asp:DropDownList></td></tr>
	<tr><td>备用Email：</td><td><asp:TextBox ID="txtEmail2" runat="server" /></td></tr>
	<tr><td>密码问题：</td><td><asp:DropDownList ID="dpQuestion" runat="server" /></td></tr>
	<tr><td>答案：</td><td><asp:TextBox ID="txtAnswer" runat="server" /></td></tr>
	<tr><td>生日：</td><td><dune:DateTimePicker ID="cpBirthDay" runat="server" /></td></tr>
	<tr><td>国家：</td><td><asp:DropDownList ID="dpCountry" runat="server" /></td></tr>
	<tr><td>省份：</td><td><asp:DropDownList ID="dpProvince" runat="server" /></td></tr>
	<tr><td>城市：</td><td><asp:TextBox ID="txtCity" runat="server" /></td></tr>
	<tr><td>邮编：</td><td><asp:TextBox ID="txtZip" runat="server" /></td></tr>
</table>
<p><asp:Button ID="btnSave" runat="server" Text="保存" /></p>
<pel:ControlHolder ID="ControlHolder4" runat="server" Src="cu_Footer" />
