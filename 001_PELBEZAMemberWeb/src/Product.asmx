<%@ WebService Language="c#" Class="PELBEZA.MemberWeb.Product" %>
