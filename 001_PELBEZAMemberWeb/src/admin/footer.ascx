<%@ Control Language="c#" Inherits="PELBEZA.MemberWeb.admin.footer" AutoEventWireup="false" %>
<hr>
<div class="footer">会员系统管理</div>
