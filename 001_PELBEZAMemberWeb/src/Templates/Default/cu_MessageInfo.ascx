<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_MessageInfo" %>
<pel:ControlHolder ID="ControlHolder2" runat="server" Src="cu_Header" />
<pel:ControlHolder ID="ControlHolder3" runat="server" Src="cu_MemberMenu" />
<pel:ControlHolder ID="ControlHolder4" runat="server" Src="cu_LogonInfo" />
<h2><%= Server.HtmlEncode(MessageSubject+"") %></h2>
<p>发送人：<%= Server.HtmlEncode(SendMemberName+"") %> 时间：<%= SendTime %></p>
<div class="body"><%= PELBEZA.MemberWeb.BasePage.TextToHtml(Server.HtmlEncode(MessageBody+"")) %></div>
<p><a href="Messages.aspx">返回短信列表</a></p>
<pel:ControlHolder ID="ControlHolder5" runat="server" Src="cu_Footer" />
