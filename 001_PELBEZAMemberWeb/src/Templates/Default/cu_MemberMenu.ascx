<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_MemberMenu" %>
<div class="membermenu" id="tbLogon" runat="server">
<p>会员：<%= Server.HtmlEncode(MemberName) %> <asp:LinkButton ID="btnLogout" runat="server">退出登录</asp:LinkButton></p>
<ul>
<li><a href="<%= Root %>Users/Default.aspx">会员首页</a></li>
<li><a href="<%= Root %>Users/Messages.aspx">我的短信</a></li>
<li><a href="<%= Root %>Users/MemberExpend.aspx">积分记录</a></li>
<li><a href="<%= Root %>Users/MemberMonthly.aspx">包月产品</a></li>
<li><a href="<%= Root %>Users/Pay.aspx">在线缴费</a></li>
<li><a href="<%= Root %>Users/ProfileEdit.aspx">修改资料</a></li>
<li><a href="<%= Root %>Users/ChangePwd.aspx">修改密码</a></li>
</ul>
<asp:Repeater ID="Repeater1" runat="server" />
<asp:Repeater ID="lstProduct" runat="server"><ItemTemplate>
<div class="product"><b><%# DataBinder.Eval(Container.DataItem,"ProductName") %></b>
<asp:Repeater ID="lstHref" runat="server"><ItemTemplate>
<a id='<%# DataBinder.Eval(Container.DataItem,"ID") %>' href='<%# DataBinder.Eval(Container.DataItem,"Href") %>'><%# DataBinder.Eval(Container.DataItem,"HrefName") %></a>
</ItemTemplate></asp:Repeater></div>
</ItemTemplate></asp:Repeater>
</div>
