<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_Messages" %>
<pel:ControlHolder ID="ControlHolder4" runat="server" Src="cu_Header" />
<pel:ControlHolder ID="ControlHolder5" runat="server" Src="cu_MemberMenu" />
<pel:ControlHolder ID="ControlHolder6" runat="server" Src="cu_LogonInfo" />
<h2>我的短信</h2>
<table class="list">
<tr><th>标题</th><th>发送时间</th><th></th></tr>
<asp:Repeater ID="lstMsg" runat="server"><ItemTemplate>
<tr><td><a href='MessageInfo.aspx?id=<%# DataBinder.Eval(Container.DataItem,"MessageID") %>'><%# Server.HtmlEncode(DataBinder.Eval(Container.DataItem,"Subject")+"") %></a></td><td><%# DataBinder.Eval(Container.DataItem,"SendTime") %></td><td><asp:LinkButton ID="del" runat="server" CommandName="Delete" CommandArgument='<%# DataBinder.Eval(Container.DataItem,"MessageID") %>'>删除</asp:LinkButton></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<webdiyer:AspNetPager ID="pager" runat="server" />
<pel:ControlHolder ID="ControlHolder7" runat="server" Src="cu_Footer" />
