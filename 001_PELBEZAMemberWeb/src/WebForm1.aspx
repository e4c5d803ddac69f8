<%@ Page Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.WebForm1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>WebForm1</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:TextBox ID="TextBox1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="检查" /> <asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>
