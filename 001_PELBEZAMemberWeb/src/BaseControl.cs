/*
 * Provides a user-control base class that does two jobs. On Load, it fills each direct child
 * ControlHolder with a .ascx loaded from the current template folder. It also offers helpers that
 * build JavaScript and register it on the hosting Page. Most helpers come in pairs: a Get...Script
 * method returns bare script text, and its companion wraps that text in a script tag and registers
 * it as a client script block or a startup script (emitted after the form's controls). Fixed keys
 * make repeated registrations collapse to the first one registered, while Guid keys give every
 * call its own block.
 */
namespace PELBEZA.MemberWeb
{
using System;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using PELBEZA.MemberWeb.Controls;

	/// <summary>
	/// BaseControl 的摘要说明。
	/// </summary>
	public class BaseControl : System.Web.UI.UserControl
	{
		/// <summary>
		/// Hooking Load in the constructor gives every derived control the template loading without
		/// overriding OnLoad.
		/// </summary>
		public BaseControl()
		{
			this.Load += new System.EventHandler(this.SorkeSite_Load);
		}

		private void SorkeSite_Load(object sender, System.EventArgs e)
		{
			// Only direct children are scanned, and the type test is exact, so a ControlHolder
			// nested inside another control or a subclass of it is not filled.
			for(int i=0;i<Controls.Count;i++)
			{
				if(Controls[i].GetType()==typeof(ControlHolder))
				{
					string reg_name = ((ControlHolder)Controls[i]).Src;
					Control ct=null;
					// With Src "Header" and TemplatePath "/member/Templates/Blue/" this loads
					// "/member/Templates/Blue/Header.ascx", which is added inside the holder
					// rather than beside it.
					ct = base.LoadControl(TemplatePath + reg_name + ".ascx");
					if(ct!=null)
						Controls[i].Controls.Add(ct);
				}
			}

		}

		/// <summary>
		/// 客户端弹出警告信息
		/// </summary>
		/// <param name="message">要弹出的消息</param>
		public void DisplayAlert(string message) 
		{
			// A fresh Guid key per call means several alerts in one request each keep their own
			// block instead of later ones being dropped.
			Page.RegisterClientScriptBlock(Guid.NewGuid().ToString(), "<script language=\"JavaScript\">" + GetAlertScript(message) + "</script>");
		}
		public string GetAlertScript(string message) 
		{
			// Only single quotes are escaped, since the message sits in a single-quoted JavaScript
			// string; for example, It's becomes alert('It\'s');.
			return "alert('" + message.Replace("'", "\\'") + "');";
		}
		
		/// <summary>
        /// 用行为将焦点设置到控件上
		/// </summary>
		/// <param name="c"></param>
		public void GiveFocus(Control c) 
		{
			// The helper definition goes in a fixed-key block so it is emitted once, and the call
			// goes in a startup script so it runs after the target element exists. Because the
			// startup key is fixed too, only the first focus target registered in a request is
			// used.
			Page.RegisterClientScriptBlock("CSP-focus-function", "<script language=\"JavaScript\">\nfunction CSP_focus(id) {  var o = document.getElementById(id); if (o != null) o.focus(); }\n</script>");
            Page.RegisterStartupScript("CSP-focus", "<script language=\"JavaScript\">CSP_focus('" + c.ClientID + "');</script>");
		}
		public string GetFocusScript(Control c) 
		{
			// The helper is still registered here because the returned call text depends on it;
			// the caller attaches the text to an event.
			Page.RegisterClientScriptBlock("CSP-focus-function", "<script language=\"JavaScript\">\nfunction CSP_focus(id) {  var o = document.getElementById(id); if (o != null) o.focus(); }\n</script>");
			return "CSP_focus('" + c.ClientID + "');";
		}
		/// <summary>
		/// 将控件设置为不可用
		/// </summary>
		/// <param name="c"></param>
		public void DisabledControl(Control c) 
		{
			// As with GiveFocus, the fixed startup key means only the first control passed in a
			// request is disabled.
			Page.RegisterClientScriptBlock("CSP-disabled-function", "<script language=\"JavaScript\">\nfunction CSP_disabled(id) {  var o = document.getElementById(id); if (o != null) o.disabled=true; }\n</script>");
			Page.RegisterStartupScript("CSP-disabled", "<script language=\"JavaScript\">CSP_disabled('" + c.ClientID + "');</script>");
		}
		public string GetDisabledControlScript(Control c) 
		{
			// Unlike the other Get methods, this inlines the element lookup and registers nothing,
			// so the text works without any helper block.
			return "var o = document.getElementById('" + c.ClientID + "'); if (o != null) o.disabled=true;";
		}


		public void ExecuteControl(Control c) 
		{
			// This variant calls onclick when key code 13 (Enter) is pressed. It shares its key
			// with GetExecuteControlScript, so whichever of the two registers first in a request
			// decides which function body is emitted.
			Page.RegisterClientScriptBlock("CSP-execute-function", "<script language=\"JavaScript\">\nfunction CSP_execute(id) {  var o = document.getElementById(id); if(event.keyCode == 13) o.onclick(); }\n</script>");
		}

		public string GetExecuteControlScript(Control c) 
		{
			// On Enter (13) the handler rewrites the key code to Tab (9), cancels the default
			// action and clicks the element, so Enter in a text box triggers the given button.
			Page.RegisterClientScriptBlock("CSP-execute-function", "<script language=\"JavaScript\">\nfunction CSP_execute(id) {  var o = document.getElementById(id); if(event.keyCode == 13){event.keyCode=9; event.returnValue = false;o.click();} }\n</script>");
			return "CSP_execute('" + c.ClientID + "');";
		}
		
		
		/// <summary>
		/// 在客户端弹出窗口
		/// </summary>
		/// <param name="url"></param>
		/// <param name="options"></param>
		public void DisplayPopup(string url, string options) 
		{
			// It is registered as a startup script under a Guid key, so each call opens its own
			// window after the page has rendered.
			Page.RegisterStartupScript(Guid.NewGuid().ToString(), "<script language=\"JavaScript\">" + GetPopupScript(url, options) + "</script>");
		}
		public string GetPopupScript(string url, string options) 
		{
			return "var w = window.open(\"" + url + "\", null, \"" + options + "\");";
		}		
		
		/// <summary>
		/// 在客户端弹出模式窗口
		/// </summary>
		/// <param name="url"></param>
		/// <param name="options"></param>
		/// <param name="refresh">当窗口关闭后，如果设置为true，将刷新调用对话框的页面</param>
		public void ShowDialog(string url, string options, bool refresh) 
		{
			// The dialog text ends in return false, so it is wrapped in an immediately invoked
			// function to make that return valid at script top level.
			Page.RegisterStartupScript(Guid.NewGuid().ToString(), "<script language=\"JavaScript\">(function(){" + GetDialogScript(url, options, refresh) + "})();</script>");
		}
		public string GetDialogScript(string url, string options, bool refresh) 
		{
			string s = "";
			// A random rnd parameter gives each opening a distinct URL; for example,
			// edit.aspx?id=3 becomes edit.aspx?id=3&rnd=<guid>, and edit.aspx becomes
			// edit.aspx?rnd=<guid>.
			if (url.IndexOf("?") > -1) 
				url = url + "&rnd=" + Guid.NewGuid().ToString(); 
			else 
				url = url + "?rnd=" + Guid.NewGuid().ToString();
			s = "var w=window.showModalDialog(\"" + url + "\",null,\"" + options + "\");";
			// The opener reloads only when the dialog returned a non-null value, which
			// CloseDialog(true) supplies by setting returnValue to 'ok'.
			if (refresh)
				s += "if (w!=null) window.location.reload();";
			// The trailing return false lets the text be used in an onclick attribute to cancel
			// the click's own postback.
			s += "return false;";
			return s;
		}
		/// <summary>
		/// 在客户端弹出模式窗口，并将返回值赋值到指定的控件中，返回值请在子模式窗口中设置"window.returnValue"
		/// </summary>
		/// <param name="url"></param>
		/// <param name="options"></param>
		/// <param name="control">要赋值的控件</param>
		public string GetDialogScript(string url, string options, string control) 
		{
			string s = "";
			if (url.IndexOf("?") > -1) 
				url = url + "&rnd=" + Guid.NewGuid().ToString(); 
			else 
				url = url + "?rnd=" + Guid.NewGuid().ToString();
			s = s + "var w=window.showModalDialog(\"" + url + "\",null,\"" + options + "\");";
			// The dialog's returnValue is written into the element with the given id, and nothing
			// happens if the dialog closed without a value. This overload adds no return false.
			s = s + "if (w!=null) document.all('" + control + "').value=w;";
			return s;
		}
		
		/// <summary>
		/// 关闭当前弹出窗口
		/// </summary>
		/// <param name="refreshParent">是否刷新父页面</param>
		public void CloseWindow(bool refreshParent) 
		{
			// CloseWindow and AlertAndCloseWindow share a key, so only the first of them
			// registered in a request is emitted.
			Page.RegisterClientScriptBlock("CSP-close-popup", "<script language=\"JavaScript\">" + GetCloseWindowScript(refreshParent) + "</script>");
		}
		public void AlertAndCloseWindow(string msg)
		{
			Page.RegisterClientScriptBlock("CSP-close-popup", "<script language=\"JavaScript\">" + GetAlertScript(msg) + GetCloseWindowScript(false) + "</script>");
		}
		public string GetCloseWindowScript(bool refreshParent) 
		{
			string s = "";
			// window.opener refers to the page that opened this window by script, as DisplayPopup
			// does.
			if(refreshParent)
				s+= "window.opener.location.reload();";
			s += "self.close();";
			return s;
		}
		
		/// <summary>
		/// 关闭当前模式窗口
		/// </summary>
		/// <param name="refreshParent">是否刷新调用模式窗口的父页面</param>
		public void CloseDialog(bool refreshParent) 
		{
			Page.RegisterClientScriptBlock("CSP-close-dialog", "<script language=\"JavaScript\">" + GetCloseDialogScript(refreshParent) + "</script>");
		}
		public string GetCloseDialogScript(bool refreshParent) 
		{
			string s = "";
			// The 'ok' value is what the refresh branch of GetDialogScript tests for non-null
			// before reloading the calling page.
			if(refreshParent)
				s+= "window.returnValue='ok';";
			s += "self.close();";
			return s;
		}
		

		protected void RegisterOnchangeScript() 
		{
			// The guard ensures the shared isDirty flag and CSP_checkForChange are defined once,
			// however many controls are monitored.
			if (!Page.IsClientScriptBlockRegistered("CSP-onchange-function"))
				Page.RegisterClientScriptBlock("CSP-onchange-function", "<script language=\"JavaScript\">var isDirty= false;\nfunction CSP_checkForChange(msg) {\n  if (isDirty) return confirm(msg); else return true;\n}\n</script>");
		}
		
		/// <summary>
		/// 监视指定控件的值是否发生了改变，若准备离开此控件则页面将知道控件已发生改变
		/// </summary>
		/// <param name="c"></param>
		public void MonitorChanges(WebControl c) 
		{
			 RegisterOnchangeScript();
			// Check boxes and radio lists mark a change on click, and other controls on change;
			// either way any existing handler of that name is replaced.
			if (c is CheckBox || c is CheckBoxList || c is RadioButtonList)
				c.Attributes["onclick"] = "isDirty = true;";
			else
				c.Attributes["onchange"] = "isDirty = true;";
		}
		/// <summary>
		/// 当离开此控件并监视到页面FORM发生改变，则离开前弹出msg消息框
		/// </summary>
		/// <param name="c">此控件用于离开，一般为一个按钮</param>
		/// <param name="message"></param>
		public void ConfirmOnExit(WebControl c, string message) 
		{
			RegisterOnchangeScript();
			// CSP_checkForChange returns true when nothing was marked dirty and otherwise the
			// confirm result, and returning false cancels the click.
			c.Attributes["onclick"] = "return CSP_checkForChange('" + message.Replace("'", "\\'") + "');";
		}
		/// <summary>
		/// 当选择控件择时弹出msg消息框
		/// </summary>
		/// <param name="ddl">控件</param>
		/// <param name="message"></param>
		public void ConfirmOnChange(DropDownList ddl, string message) 
		{
			// The startup script captures the list's value after it renders, and resetDDLIndex
			// restores that value when the user declines. The key is fixed and the id is baked in,
			// so only the first list passed in a request gets this script.
			if (!Page.IsStartupScriptRegistered("CSP-ddl-onchange"))
				Page.RegisterStartupScript("CSP-ddl-onchange", "<script language=\"JavaScript\">var CSP_savedDDLID = document.getElementById('" + ddl.ClientID + "').value;\nfunction resetDDLIndex() {\n   document.getElementById('" + ddl.ClientID + "').value = CSP_savedDDLID;\n}\n</script>");
			// The trailing else leaves the statement open, so any script that follows in the
			// onchange attribute runs only when the user confirms.
			ddl.Attributes["onchange"] = "if (!confirm('" + message.Replace("'", "\\'") + "')) resetDDLIndex(); else ";
		}
		
		/// <summary>
		/// 验证对象是否日期类型
		/// </summary>
		/// <param name="datetime">对象</param>
		/// <returns>是时返回true,其他为返回false</returns>
		public bool IsDateTime(object datetime)
		{
			try 
			{
				// For a DateTime the yyyy-MM-dd format applies before parsing. For a string the
				// format is ignored and the text itself is parsed, so any text DateTime.Parse
				// accepts counts. null formats to an empty string, which fails and returns false.
				DateTime.Parse(string.Format("{0:yyyy-MM-dd}",datetime));
				return true;
			}
			catch 
			{
				return false;
			}
		}
		
		/// <summary>
		/// 当前上线用户ID
		/// </summary>
		public object CurrentMemberID
		{
			get
			{
				// Returns null when nobody is signed in, so callers must check before converting.
				if(HttpContext.Current.User.Identity.IsAuthenticated)
				{
					// The identity name is split on ';' with the id first; for example,
					// "42;member" gives 42 here and "member" from CurrentMemberName. A non-numeric
					// first part makes Convert.ToInt32 throw.
					string[] s=HttpContext.Current.User.Identity.Name.Split(Convert.ToChar(";"));
					return Convert.ToInt32(s[0]);
				}
				else
					return null;
			}
		}
		/// <summary>
		/// 当前上线用户名称
		/// </summary>
		public object CurrentMemberName
		{
			get
			{
				if(HttpContext.Current.User.Identity.IsAuthenticated)
				{
					string[] s=HttpContext.Current.User.Identity.Name.Split(Convert.ToChar(";"));
					return s[1];
				}
				else
					return null;
			}
		}
		/// <summary>
		/// 将文本格式化为脚本样式
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public string FormatScript(string str)
		{
			// Backslashes are doubled first so the escapes added afterwards are not doubled again;
			// for example, a\b'c becomes a\\b\'c. Only CRLF pairs are converted, and a bare \n is
			// left as is.
			return str.Replace(@"\",@"\\").Replace("\r\n","\\r\\n").Replace("'","\\'");
		}
		
		/// <summary>
		/// 弹出消息并跳转
		/// </summary>
		/// <param name="message"></param>
		/// <param name="url"></param>
		public void AlertAndRedir(string message,string url)
		{
			Page.RegisterClientScriptBlock(Guid.NewGuid().ToString(),"<script language=\"JavaScript\">" + GetAlertScript(message) + "window.location.href =\"" + url + "\"; </script>");
		}
		
		public string Root
		{
			get
			{
				try
				{
					// ApplicationPath is "/" at the site root and, for example, "/member" in a
					// virtual directory; the appended slash lets paths be concatenated directly.
					string appPath = HttpContext.Current.Request.ApplicationPath;
					if (!appPath.EndsWith("/")) 
						appPath += "/";
					return appPath;
				}
					// just in case we are in design-time
				catch (Exception) 
				{ 
					return "/";
				}
			}
		}
		public string TemplateName
		{
			get
			{
				// The value is looked up on every access, not cached.
				return Main.GetValue("TemplateName").ToString();
			}
		}
		public string TemplatePath
		{
			get
			{
				// For example, Root "/member/" and TemplateName "Blue" give
				// "/member/Templates/Blue/", to which the Load handler appends Src plus ".ascx".
				return Root + "Templates/" + TemplateName + "/";
			}
		}
		public string ImagesFolder
		{
			get
			{
				// Builds the TemplatePath folder plus "images/", reading the template name
				// directly.
				return Root + "Templates/" + Main.GetValue("TemplateName").ToString() + @"/images/";
			}
		}
		/// <summary>
		/// 在页面中显示文本
		/// </summary>
		/// <param name="str"></param>
		public static string TextToHtml(object str)
		{
			// A newline becomes <br>, each ASCII space becomes one &nbsp;, and each full-width
			// space becomes two, matching its double width; \r characters are left in place.
			return str.ToString().Replace("\n","<br>").Replace(" ","&nbsp;").Replace("　","&nbsp;&nbsp;");
		}
		/// <summary>
		/// 空格重复
		/// </summary>
		/// <param name="str">空格</param>
		/// <param name="Num">重复次数</param>
		/// <returns></returns>
		public static string Space(object str,object Num)
		{
			// Repeats str Num times by concatenation; ("&nbsp;", 3) gives three copies, and zero
			// or a negative count gives an empty string.
			int ss = Convert.ToInt32(Num);
			string returnvalue = "";
			for(int i=0;i<ss;i++)
				returnvalue = returnvalue + str.ToString();
			return returnvalue;
		}
		/// <summary>
		/// 弹出浏览器的标题
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static string ShowTitle(object str)
		{
			return "<title>" + str.ToString() + "</title>";
		}
		/// <summary>
		/// 月日格式，如：12-21
		/// </summary>
		/// <param name="datetime"></param>
		/// <returns></returns>
		public static string MonthAndDay(object datetime)
		{
			DateTime dt = Convert.ToDateTime(datetime);
			// Neither part is zero-padded, so month 3 and day 5 give "3-5".
			return string.Format("{0}-{1}",dt.Month,dt.Day);
		}
		/// <summary>
		/// 月日时分，如：12-21 23:50
		/// </summary>
		/// <param name="datetime"></param>
		/// <returns></returns>
		public static string MonthDayTime(object datetime)
		{
			DateTime dt = Convert.ToDateTime(datetime);
			// Hours and minutes are not padded either, so 9 hours 5 minutes renders as "9:5".
			return string.Format("{0}-{1} {2}:{3}",dt.Month,dt.Day,dt.Hour,dt.Minute);
		}
		/// <summary>
		/// 显示自定义文本内容
		/// </summary>
		/// <param name="CustomName">自定义文本名称</param>
		public static string GetCustomText(object CustomName)
		{
			PELBEZA.MemberBLL.CustomTextSystem ct = new PELBEZA.MemberBLL.CustomTextSystem();
			return ct.GetContent(CustomName);
		}
		/// <summary>
		/// 获取某参数的值
		/// </summary>
		/// <param name="Name">参数的名称</param>
		public static string GetValue(object Name)
		{
			return Main.GetValue(Name.ToString()).ToString();
		}
		public string Domain
		{
			get
			{
				// The setting is read on each access; a missing Domain key makes the indexer
				// return null, and ToString then throws.
				return System.Configuration.ConfigurationSettings.AppSettings["Domain"].ToString();
			}
		}
	}
}
