<%@ WebService Language="c#" Class="PELBEZA.MemberWeb.Right" %>
