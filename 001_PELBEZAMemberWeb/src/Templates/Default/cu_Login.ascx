<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_Login" %>
<pel:ControlHolder ID="ControlHolder1" runat="server" Src="cu_Header" />
<script type="text/javascript">
function checklogin(){var f=['txtMemberName','txtPwd','txtVerifyCode'];for(var i=0;i<f.length;i++){var o=document.getElementById('<%= ClientID %>_'+f[i]);if(o&&o.value==''){alert('请填写帐号、密码和验证码');o.focus();return false;}}return true;}
</script>
<h2>会员登录</h2>
<p>帐号：<asp:TextBox ID="txtMemberName" runat="server" /></p>
<p>密码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></p>
<p>验证码：<asp:TextBox ID="txtVerifyCode" runat="server" Columns="6" /> <img src="<%= Root %>WebForm1.aspx" alt="验证码" title="看不清？点击换一张" onclick="this.src='<%= Root %>WebForm1.aspx?'+Math.random();" /></p>
<p><asp:Button ID="btnLogin" runat="server" Text="登录" /> <a href="<%= Root %>ForgetPassword.aspx">忘记密码</a> <a href="<%= Root %>NeedValidEmail.aspx">重发激活邮件</a></p>
<pel:ControlHolder ID="ControlHolder3" runat="server" Src="cu_Footer" />
