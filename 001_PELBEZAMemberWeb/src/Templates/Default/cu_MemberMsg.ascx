<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_MemberMsg" %>
<pel:ControlHolder ID="ControlHolder1" runat="server" Src="cu_Header" />
<pel:ControlHolder ID="CONTROLHOLDER2" runat="server" Src="cu_MemberMenu" />
<pel:ControlHolder ID="ControlHolder3" runat="server" Src="cu_LogonInfo" />
<p class="msg"><%= Server.HtmlEncode(Message+"") %></p>
<asp:PlaceHolder runat="server" Visible="false"><pel:ControlHolder ID="ControlHolder4" runat="server" /><pel:ControlHolder ID="ControlHolder5" runat="server" /></asp:PlaceHolder>
<pel:ControlHolder ID="ControlHolder6" runat="server" Src="cu_Footer" />
