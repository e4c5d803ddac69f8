<%@ Control Language="C#" AutoEventWireup="false" Inherits="PELBEZA.MemberWeb.Templates.Default.cu_Default1" %>
