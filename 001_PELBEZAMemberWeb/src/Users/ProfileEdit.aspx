<%@ Page Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.BasePage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改资料</title></head>
<body>
<form id="Form1" method="post" runat="server"><pel:ControlHolder ID="ControlHolder1" runat="server" Src="cu_ProfileEdit" /></form>
</body>
</html>
