<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_Default" %>
<pel:ControlHolder ID="ControlHolder1" runat="server" Src="cu_Header" />
<pel:ControlHolder ID="ControlHolder2" runat="server" Src="cu_MemberMenu" />
<h2>会员首页</h2>
<p>欢迎来到会员中心。</p>
<pel:ControlHolder ID="ControlHolder3" runat="server" Src="cu_Footer" />
