<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.CustomText_Edit" AutoEventWireup="false" ValidateRequest="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="CE" Namespace="CuteEditor" Assembly="CuteEditor" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>修改自定义文本</title>
<script language="javascript">
function Check_Input(){if(document.getElementById('txtName').value==''){alert('请输入名称');return false;}return true;}
</script>
</head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>名称：<asp:TextBox id="txtName" runat="server" /></p>
	<p>内容：<br><CE:Editor id="Content" runat="server" /></p>
	<p><asp:Button id="btnSave" runat="server" Text="保存" />
	<a href="CustomTexts.aspx">返回列表</a></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
