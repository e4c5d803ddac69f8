<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_Footer" %>
<div class="footer">PELBEZA 会员中心</div>
