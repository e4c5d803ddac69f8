<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_ActiveMail" %>
<pel:ControlHolder ID="ControlHolder1" runat="server" Src="cu_Header" />
<pel:ControlHolder ID="ControlHolder3" runat="server" Src="cu_LogonInfo" />
<p class="msg"><%= Server.HtmlEncode(MemberName+"") %>，您的Email已激活，现在可以<a href="<%= Root %>Login.aspx">登录</a>了。</p>
<asp:PlaceHolder runat="server" Visible="false"><pel:ControlHolder ID="ControlHolder5" runat="server" /></asp:PlaceHolder>
<pel:ControlHolder ID="ControlHolder6" runat="server" Src="cu_Footer" />
