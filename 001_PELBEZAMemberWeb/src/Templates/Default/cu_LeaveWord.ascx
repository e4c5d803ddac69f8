<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_LeaveWord" %>
<pel:ControlHolder ID="ControlHolder3" runat="server" Src="cu_Header" />
<script type="text/javascript">
function cu_LeaveWord_CheckInput(){var f=['txtTrueName','txtBody','txtVerifyCode'];for(var i=0;i<f.length;i++){var o=document.getElementById('<%= ClientID %>_'+f[i]);if(o&&o.value==''){alert('请填写姓名、留言内容和验证码');o.focus();return false;}}return true;}
</script>
<h2>留言</h2>
<p>姓名：<asp:TextBox ID="txtTrueName" runat="server" /></p>
<p>性别：<asp:RadioButtonList ID="rblSex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow"><asp:ListItem Value="1" Selected="True">男</asp:ListItem><asp:ListItem Value="0">女</asp:ListItem></asp:RadioButtonList></p>
<p>Email：<asp:TextBox ID="txtEmail" runat="server" /></p>
<p>电话：<asp:TextBox ID="txtTel" runat="server" /></p>
<p>内容：<asp:TextBox ID="txtBody" runat="server" TextMode="MultiLine" Rows="6" Columns="50" /></p>
<p>验证码：<asp:TextBox ID="txtVerifyCode" runat="server" Columns="6" /> <img src="<%= Root %>WebForm1.aspx" alt="验证码" title="看不清？点击换一张" onclick="this.src='<%= Root %>WebForm1.aspx?'+Math.random();" /></p>
<p><asp:Button ID="btnSubmit" runat="server" Text="提交留言" /></p>
