<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_ChangePwd" %>
<pel:ControlHolder ID="ControlHolder2" runat="server" Src="cu_Header" />
<pel:ControlHolder ID="ControlHolder4" runat="server" Src="cu_MemberMenu" />
<pel:ControlHolder ID="ControlHolder5" runat="server" Src="cu_LogonInfo" />
<script type="text/javascript">
function CheckInput(){var p=document.getElementById('<%= ClientID %>_newPassword'),r=document.getElementById('<%= ClientID %>_renewPassword');if(p.value==''){alert('请输入新密码');return false;}if(p.value!=r.value){alert('两次输入的新密码不一致');return false;}return true;}
</script>
<h2>修改密码 (<%= Server.HtmlEncode(MemberName) %>)</h2>
<p>原密码：<asp:TextBox ID="Password" runat="server" TextMode="Password" /></p>
<p>新密码：<asp:TextBox ID="newPassword" runat="server" TextMode="Password" /></p>
<p>确认新密码：<asp:TextBox ID="renewPassword" runat="server" TextMode="Password" /></p>
<p><asp:Button ID="btnSave" runat="server" Text="修改" /></p>
<pel:ControlHolder ID="ControlHolder6" runat="server" Src="cu_Footer" />
