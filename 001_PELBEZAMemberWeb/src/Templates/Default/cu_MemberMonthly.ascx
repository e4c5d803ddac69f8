<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_MemberMonthly" %>
<pel:ControlHolder ID="ControlHolder2" runat="server" Src="cu_Header" />
<pel:ControlHolder ID="ControlHolder3" runat="server" Src="cu_MemberMenu" />
<pel:ControlHolder ID="ControlHolder4" runat="server" Src="cu_LogonInfo" />
<h2>包月产品</h2>
<asp:DataGrid ID="lstProduct" runat="server" Visible="false" />
<table class="list">
<tr><th>产品</th><th>到期时间</th></tr>
<asp:Repeater ID="lstMonthly" runat="server"><ItemTemplate>
<tr><td><%# DataBinder.Eval(Container.DataItem,"ProductName") %></td><td><%# DataBinder.Eval(Container.DataItem,"ExpiredTime") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<asp:PlaceHolder runat="server" Visible="false"><pel:ControlHolder ID="ControlHolder5" runat="server" /></asp:PlaceHolder>
<pel:ControlHolder ID="ControlHolder6" runat="server" Src="cu_Footer" />
