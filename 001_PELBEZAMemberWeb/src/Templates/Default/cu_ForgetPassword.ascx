<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_ForgetPassword" %>
<pel:ControlHolder ID="ControlHolder2" runat="server" Src="cu_Header" />
<h2>取回密码</h2>
<div id="tbMember_Info" runat="server">第一步：请输入帐号</div>
<div id="tbQuestion_Info" runat="server">第二步：请选择密码提示问题并回答</div>
<div id="tbBirthDay_Info" runat="server">第三步：请输入您的生日</div>
<div id="tbOK_Info" runat="server">完成</div>
<div id="tbMemberName" runat="server">帐号：<asp:TextBox ID="txtMemberName" runat="server" /> <asp:Button ID="btnMemberName" runat="server" Text="下一步" /></div>
<div id="tbQuestion" runat="server">问题：<asp:DropDownList ID="dpQuestion" runat="server" /> 答案：<asp:TextBox ID="txtAnswer" runat="server" /> <asp:Button ID="btnQuestion" runat="server" Text="下一步" /></div>
<div id="tbBirthDay" runat="server">生日：<dune:DateTimePicker ID="cpBirthDay" runat="server" /> <asp:Button ID="btnBirthDay" runat="server" Text="下一步" /></div>
<div id="tbOK" runat="server">您的密码已发送到您注册的Email，请查收。 <asp:Button ID="btnOK" runat="server" Text="返回首页" /></div>
<pel:ControlHolder ID="ControlHolder5" runat="server" Src="cu_Footer" />
