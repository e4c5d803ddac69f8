<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_ChangeMemberType" %>
<pel:ControlHolder ID="ControlHolder1" runat="server" Src="cu_Header" />
<pel:ControlHolder ID="ControlHolder2" runat="server" Src="cu_MemberMenu" />
<h2>选择会员类型</h2>
<p><asp:RadioButton ID="rbtnMember" runat="server" GroupName="MemberType" Text="个人会员" Checked="True" />
<asp:RadioButton ID="rbtnCompany" runat="server" GroupName="MemberType" Text="企业会员" /></p>
<p><asp:Button ID="btnSave" runat="server" Text="确定" /></p>
<pel:ControlHolder ID="ControlHolder3" runat="server" Src="cu_Footer" />
