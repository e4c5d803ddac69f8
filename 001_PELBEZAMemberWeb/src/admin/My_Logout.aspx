<%@ Page Language="c#" Inherits="PELBEZA.MemberWeb.admin.My_Logout" AutoEventWireup="false" %>
