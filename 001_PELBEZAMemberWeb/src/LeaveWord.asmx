<%@ WebService Language="c#" Class="PELBEZA.MemberWeb.LeaveWord" %>
