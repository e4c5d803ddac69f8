<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_LogonInfo" %>
<script type="text/javascript">
function LogonInfo_checklogin(){var f=['txtMemberName','txtPwd','txtVerifyCode'];for(var i=0;i<f.length;i++){var o=document.getElementById('<%= ClientID %>_'+f[i]);if(o&&o.value==''){alert('请填写帐号、密码和验证码');o.focus();return false;}}return true;}
</script>
<div class="logoninfo">
<div id="tbLogin" runat="server">
帐号：<asp:TextBox ID="txtMemberName" runat="server" Columns="10" /><br />
密码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" Columns="10" /><br />
验证码：<asp:TextBox ID="txtVerifyCode" runat="server" Columns="5" /> <img src="<%= Root %>WebForm1.aspx" alt="验证码" title="看不清？点击换一张" onclick="this.src='<%= Root %>WebForm1.aspx?'+Math.random();" /><br />
<asp:ImageButton ID="btnLogin" runat="server" AlternateText="登录" /> <a href="<%= Root %>ForgetPassword.aspx">忘记密码</a>
</div>
<div id="tbUser" runat="server">
欢迎您，<%= Server.HtmlEncode(MemberName+"") %> <asp:HyperLink ID="lnkUser" runat="server" NavigateUrl="~/Users/">会员中心</asp:HyperLink> <asp:LinkButton ID="lnkLogout" runat="server">退出</asp:LinkButton>
</div>
<input type="hidden" id="currhref" runat="server" />
</div>
