<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_Pay" %>
<pel:ControlHolder ID="ControlHolder1" runat="server" Src="cu_Header" />
<pel:ControlHolder ID="ControlHolder2" runat="server" Src="cu_MemberMenu" />
<pel:ControlHolder ID="ControlHolder3" runat="server" Src="cu_LogonInfo" />
<script type="text/javascript">
function ChangeShow(){var p=document.getElementById('<%= ClientID %>_rbProduct').value=='0';document.getElementById('<%= ClientID %>_tbPoint').style.display=p?'':'none';document.getElementById('<%= ClientID %>_tbMonthly').style.display=p?'none':'';}
function pay_CheckInput(){var p=document.getElementById('<%= ClientID %>_rbProduct').value=='0';var o=document.getElementById('<%= ClientID %>_'+(p?'txtPoint':'txtMonth'));if(!/^[1-9][0-9]*$/.test(o.value)){alert(p?'请输入金额':'请输入月数');o.focus();return false;}return true;}
</script>
<h2>在线缴费</h2>
<p>项目：<asp:DropDownList ID="rbProduct" runat="server" /></p>
<div id="tbPoint" runat="server">金额(元)：<pel:NumericTextBox ID="txtPoint" runat="server" /></div>
<div id="tbMonthly" runat="server">月数：<pel:NumericTextBox ID="txtMonth" runat="server" /></div>
<p><asp:Button ID="btnPay" runat="server" Text="去付款" /></p>
<asp:PlaceHolder runat="server" Visible="false"><pel:ControlHolder ID="ControlHolder4" runat="server" /><pel:ControlHolder ID="ControlHolder5" runat="server" /><pel:ControlHolder ID="ControlHolder6" runat="server" /></asp:PlaceHolder>
<pel:ControlHolder ID="ControlHolder7" runat="server" Src="cu_Footer" />
