<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_MemberExpend" %>
<pel:ControlHolder ID="ControlHolder2" runat="server" Src="cu_Header" />
<pel:ControlHolder ID="ControlHolder3" runat="server" Src="cu_MemberMenu" />
<pel:ControlHolder ID="ControlHolder4" runat="server" Src="cu_LogonInfo" />
<h2>积分记录</h2>
<table class="list">
<tr><th>时间</th><th>收入</th><th>支出</th><th>余额</th><th>说明</th></tr>
<asp:Repeater ID="lstExpend" runat="server"><ItemTemplate>
<tr><td><%# DataBinder.Eval(Container.DataItem,"ExpendTime") %></td><td><%# DataBinder.Eval(Container.DataItem,"InPoint") %></td><td><%# DataBinder.Eval(Container.DataItem,"OutPoint") %></td><td><%# DataBinder.Eval(Container.DataItem,"RemainPoint") %></td><td><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"Remark")+"") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="pager" runat="server" />
<asp:PlaceHolder runat="server" Visible="false"><pel:ControlHolder ID="ControlHolder5" runat="server" /><pel:ControlHolder ID="ControlHolder6" runat="server" /></asp:PlaceHolder>
<pel:ControlHolder ID="ControlHolder7" runat="server" Src="cu_Footer" />
