<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_NeedValidEmail" %>
<pel:ControlHolder ID="ControlHolder1" runat="server" Src="cu_Header" />
<h2>重发激活邮件</h2>
<p>您的Email尚未激活。请输入帐号，激活邮件将发送到您注册的Email。</p>
<p>帐号：<asp:TextBox ID="txtMemberName" runat="server" /> <asp:Button ID="btnSend" runat="server" Text="发送激活邮件" /></p>
<pel:ControlHolder ID="ControlHolder2" runat="server" Src="cu_Footer" />
