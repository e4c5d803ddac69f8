<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_Header" %>
<div class="header"><h1>PELBEZA 会员中心</h1><a href="<%= Root %>">首页</a> | <a href="<%= Root %>Users/">会员首页</a> | <a href="<%= Root %>LeaveWord.aspx">留言</a> | <a href="<%= Root %>Help.aspx">帮助</a></div>
