<%@ WebService Language="c#" Class="PELBEZA.MemberWeb.Main1" %>
