<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.My_ChangePwd" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>修改密码</title>
<script language="javascript">
function CheckInput(){
	if(document.getElementById('Password').value==''||document.getElementById('newPassword').value==''){alert('请输入密码');return false;}
	if(document.getElementById('newPassword').value!=document.getElementById('renewPassword').value){alert('两次输入的新密码不一致');return false;}
	return true;}
</script>
</head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>原密码：<asp:TextBox id="Password" runat="server" TextMode="Password" /></p>
	<p>新密码：<asp:TextBox id="newPassword" runat="server" TextMode="Password" /></p>
	<p>确认新密码：<asp:TextBox id="renewPassword" runat="server" TextMode="Password" /></p>
	<p><asp:Button id="btnSave" runat="server" Text="修改" /></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
