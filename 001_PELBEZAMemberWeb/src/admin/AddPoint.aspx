<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.AddPoint" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<%@ Register TagPrefix="cc1" Namespace="PELBEZA.MemberWeb.Controls" Assembly="PELBEZAMemberWeb" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>批量加分</title>
<script language="javascript">
function Check_Input(){if(document.getElementById('MemberPoint').value==''){alert('请输入分数');return false;}return confirm('确定为所有会员加分吗？');}
</script>
</head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>为所有会员增加积分：<cc1:NumericTextBox id="MemberPoint" runat="server" />
	<asp:Button id="btnSave" runat="server" Text="确定" /></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
