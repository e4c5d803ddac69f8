<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_Help" %>
<pel:ControlHolder ID="ControlHolder1" runat="server" Src="cu_Header" />
<pel:ControlHolder ID="ControlHolder5" runat="server" Src="cu_LogonInfo" />
<h2>帮助</h2>
<p>登录后可在会员中心查看短信、积分记录、包月产品，在线购买积分或包月服务，修改密码。忘记密码可按帐号、密码提示问题和生日三步取回，密码将发送到您注册的Email。</p>
<pel:ControlHolder ID="ControlHolder6" runat="server" Src="cu_Footer" />
