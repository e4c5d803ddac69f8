<%@ Control Language="c#" Inherits="PELBEZA.MemberWeb.admin.header" AutoEventWireup="false" %>
<div class="menu">
	<b>会员系统管理</b> |
	<a href="default.aspx">首页</a> |
	<a href="Member_List.aspx">会员</a> |
	<a href="Manager_List.aspx">管理员</a> |
	<a href="AddPoint.aspx">批量加分</a> |
	<a href="Rights.aspx">权限</a> |
	<a href="Payment_Hand.aspx">手动续费</a> |
	<a href="Payment_List.aspx">缴费记录</a> |
	<a href="Payment_Member.aspx">会员点数/包月</a> |
	<a href="Payment_Point.aspx">积分比例</a> |
	<a href="Product_List.aspx">站点</a> |
	<a href="Product_JS.aspx">生成JS</a><br>
	<a href="Mail_ServerEdit.aspx">邮件服务</a> |
	<a href="Mail_Template_ActiveEmail.aspx">激活信模板</a> |
	<a href="Mail_Template_ForgetPassword.aspx">取回密码信模板</a> |
	<a href="Mail_SendOne.aspx">发送邮件</a> |
	<a href="Mail_SendGroup.aspx">群发邮件</a> |
	<a href="Mail_Export.aspx">导出邮件列表</a> |
	<a href="MainSet.aspx">基本参数</a> |
	<a href="CustomTexts.aspx">自定义文本</a> |
	<a href="Countries.aspx">国家/省份</a> |
	<a href="LeaveWordList.aspx">留言</a> |
	<a href="WebLogs.aspx">日志</a> |
	<a href="My_ChangePwd.aspx">修改密码</a> |
	<a href="My_Logout.aspx">退出</a>
</div>
<hr>
