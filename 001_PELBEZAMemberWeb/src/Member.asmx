<%@ WebService Language="c#" Class="PELBEZA.MemberWeb.Member" %>
