<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.Province_Edit" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc1" TagName="header" Src="header.ascx" %>
<%@ Register TagPrefix="uc1" TagName="footer" Src="footer.ascx" %>
<html>
<head><meta http-equiv="Content-Type" content="text/html; charset=utf-8"><title>修改省份</title>
<script language="javascript">
function Check_Input(){if(document.getElementById('txtName').value==''){alert('请输入省份名称');return false;}return true;}
</script>
</head>
<body>
<uc1:header id="Header1" runat="server" />
<form id="Form1" method="post" runat="server">
	<p>省份名称：<asp:TextBox id="txtName" runat="server" />
	<asp:Button id="btnSave" runat="server" Text="保存" />
	<a href="Provinces.aspx?id=<%= CountryID %>">返回</a></p>
</form>
<uc1:footer id="Footer1" runat="server" />
</body>
</html>
