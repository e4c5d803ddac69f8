/*
 * Gives the site's pages a shared base. On each load it walks the page's top-level HtmlForm
 * controls, finds ControlHolder children and loads the user control named by each holder's Src
 * from the current template folder. That folder is built from the application root and a
 * TemplateName setting read through Main.GetValue. Most other members build small JavaScript
 * snippets as strings and register them with the page. Fixed keys put a shared helper on the page
 * once, while a new Guid key gives each call its own block. The signed-in member's id and name are
 * read from the identity name, split on ';'.
 */
namespace PELBEZA.MemberWeb
{
	using System;
	using System.Configuration;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using PELBEZA.MemberBLL;
	
	public class BasePage : System.Web.UI.Page
	{
		public BasePage()
		{
			// Subscribed in the constructor, so this handler is attached before derived pages add
			// their own Page_Load in OnInit, and it runs first.
			this.Load +=new System.EventHandler(this.SorkeSitePage_Load);
		}

		private void SorkeSitePage_Load(object sender, System.EventArgs e)
		{
			#region Load Form
			// Only direct children of a direct HtmlForm child are checked, and the type tests are
			// exact, so subclasses and deeper-nested holders are not filled.
			for(int i=0;i<this.Controls.Count;i++)
				if (this.Controls[i].GetType()==typeof(HtmlForm))
					for (int j=0;j<this.Controls[i].Controls.Count;j++)
						if (this.Controls[i].Controls[j].GetType()==typeof(Controls.ControlHolder))
						{
							string ControlName = ((Controls.ControlHolder)this.Controls[i].Controls[j]).Src;
							Control c=null;
							// Example: with application path '/' and TemplateName 'Blue', a holder
							// with Src 'Top' loads '/Templates/Blue/Top.ascx' and becomes that
							// holder's child.
							c=LoadControl(TemplatePath + ControlName+".ascx");
							if (c!=null) this.Controls[i].Controls[j].Controls.Add(c);
						}
			#endregion

		}

		public string SubString(object INTRO,int Length)
		{
			// INTRO must not be null, because ToString is called on it before the text is cut to
			// Length.
			return Utils.SubString(INTRO.ToString(),Length);
		}

		public void DisplayAlert(string message)
		{
			// A fresh Guid key means each call adds its own block rather than colliding with an
			// earlier alert.
			RegisterClientScriptBlock(Guid.NewGuid().ToString(),"<script language=\"JavaScript\">" + GetAlertScript(message) + "</script>");
		}

		public string GetAlertScript(string message)
		{
			// Only single quotes are escaped here; FormatScript also handles backslashes and CRLF.
			return "alert('" + message.Replace("'","\\'") + "');";
		}

		public void GiveFocus(Control c)
		{
			// Both keys are fixed, so the CSP_focus helper and its startup call are each
			// registered under one key per page.
			RegisterClientScriptBlock("CSP-focus-function","<script language=\"JavaScript\">\nfunction CSP_focus(id) {  var o = document.getElementById(id); if (o != null) o.focus(); }\n</script>");
			RegisterStartupScript("CSP-focus","<script language=\"JavaScript\">CSP_focus('" + c.ClientID + "');</script>");
		}

		public void ExecuteControl(Control c)
		{
			// Uses the same key as GetExecuteControlScript, so only one of the two CSP_execute
			// definitions can be registered for a page.
			Page.RegisterClientScriptBlock("CSP-execute-function","<script language=\"JavaScript\">\nfunction CSP_execute(id) {  var o = document.getElementById(id); if(event.keyCode == 13) o.onclick(); }\n</script>");
		}

		public string GetExecuteControlScript(Control c)
		{
			// On Enter (keyCode 13) the handler turns the key into Tab (9), cancels the default
			// action and clicks the target. The returned call is meant for an onkeypress
			// attribute, as the admin pages use it.
			Page.RegisterClientScriptBlock("CSP-execute-function","<script language=\"JavaScript\">\nfunction CSP_execute(id) {  var o = document.getElementById(id); if(event.keyCode == 13){event.keyCode=9; event.returnValue = false;o.click();} }\n</script>");
			return ("CSP_execute('" + c.ClientID + "');");
		}

		public void DisplayPopup(string url,string options)
		{
			RegisterStartupScript(Guid.NewGuid().ToString(),"<script language=\"JavaScript\">" + GetPopupScript(url,options) + "</script>");
		}

		public string GetPopupScript(string url,string options)
		{
			// url and options go inside double-quoted JavaScript strings as given, so callers must
			// pass values without double quotes.
			return "var w = window.open(\"" + url + "\", null, \"" + options + "\");";
		}

		public void ShowDialog(string url,string options,bool refresh)
		{
			// The dialog script ends in 'return false;', which is only valid inside a function, so
			// it is wrapped in an immediately invoked function here.
			RegisterStartupScript(Guid.NewGuid().ToString(),"<script language=\"JavaScript\">(function(){" + GetDialogScript(url,options,refresh) + "})();</script>");
		}

		public string GetDialogScript(string url,string options,bool refresh)
		{
			string str="";
			// Appends a random rnd parameter, joined with '&' if the url already has a query and
			// with '?' otherwise. Example: 'Pick.aspx?id=3' becomes 'Pick.aspx?id=3&rnd=<guid>', a
			// distinct url on every open.
			if (url.IndexOf("?")>-1)
				url = url+ "&rnd=" + Guid.NewGuid().ToString();
			else
				url = url + "?rnd=" + Guid.NewGuid().ToString();
			str="var w=window.showModalDialog(\"" + url + "\",null,\"" + options + "\");";
			// w is the dialog's returnValue, so the reload happens only if the dialog set one, as
			// GetCloseDialogScript(true) does with 'ok'.
			if (refresh) str = str + "if (w!=null) window.location.reload();";
			// Returning false suits an onclick attribute, where it cancels the element's own
			// postback or navigation.
			str = str + "return false;";
			return str;
		}

		public string GetDialogScript(string url,string options,string control)
		{
			string str="";
			if (url.IndexOf("?")>-1)
				url = url+ "&rnd=" + Guid.NewGuid().ToString();
			else
				url = url + "?rnd=" + Guid.NewGuid().ToString();
			str="var w=window.showModalDialog(\"" + url + "\",null,\"" + options + "\");";
			// Copies the dialog's return value into the element found by control through
			// document.all.
			str = str + "if (w!=null) document.all('" + control + "').value=w;";
			str = str + "return false;";
			return str;
		}		

		public string GetDialogScript(string url,string options,string control,string img)
		{
			string str="";
			if (url.IndexOf("?")>-1)
				url = url+ "&rnd=" + Guid.NewGuid().ToString();
			else
				url = url + "?rnd=" + Guid.NewGuid().ToString();
			str="var w=window.showModalDialog(\"" + url + "\",null,\"" + options + "\");";
			// The same returned value is also set as the image's src, so the dialog is expected to
			// return an image url.
			str = str + "if (w!=null) document.all('" + control + "').value=w;document.all('" + img + "').src=w;";
			str = str + "return false;";
			return str;
		}		

		public void CloseWindow(bool refreshParent)
		{
			RegisterClientScriptBlock("CSP-close-popup","<script language=\"JavaScript\">" + GetCloseWindowScript(refreshParent) + "</script>");
		}

		public string GetCloseWindowScript(bool refreshParent)
		{
			string str="";
			// window.opener exists only when this page was opened with window.open, as
			// DisplayPopup does.
			if (refreshParent) str = str + "window.opener.location.reload();";
			return (str + "self.close();");
		}

		public void CloseDialog(bool refreshParent)
		{
			RegisterClientScriptBlock("CSP-close-dialog","<script language=\"JavaScript\">" + GetCloseDialogScript(refreshParent) + "</script>");
		}

		public void CloseDialog(string returnValue)
		{
			// Always passes true, so returnValue is set before closing and a caller built on
			// GetDialogScript sees a non-null w.
			RegisterClientScriptBlock("CSP-close-dialog","<script language=\"JavaScript\">" + GetCloseDialogScript(true,returnValue) + "</script>");
		}

		public string GetCloseDialogScript(bool refreshParent)
		{
			string str="";
			if (refreshParent) str = str + "window.returnValue='ok';";
			return (str + "self.close();");
		}

		public string GetCloseDialogScript(bool refreshParent,string returnValue)
		{
			string str="";
			if (refreshParent) str = str + "window.returnValue='" + returnValue + "';";
			return (str + "self.close();");
		}

		protected void RegisterOnchangeScript()
		{
			// The guard lets MonitorChanges and ConfirmOnExit run for many controls while the
			// shared isDirty flag and CSP_checkForChange are emitted once.
			if (!IsClientScriptBlockRegistered("CSP-onchange-function"))
				RegisterClientScriptBlock("CSP-onchange-function","<script language=\"JavaScript\">var isDirty= false;\nfunction CSP_checkForChange(msg) {\n  if (isDirty) return confirm(msg); else return true;\n}\n</script>");
		}

		public void MonitorChanges(WebControl c)
		{
			RegisterOnchangeScript();
			// Check boxes and radio lists mark the form dirty on click; other controls do so on
			// change. The single | evaluates all three tests and gives the same result as ||.
			if (c is CheckBox | c is CheckBoxList | c is RadioButtonList)
				c.Attributes["onclick"] = "isDirty = true;";
			else
				c.Attributes["onchange"] = "isDirty = true;";
		}

		public void ConfirmOnExit(WebControl c,string message)
		{
			RegisterOnchangeScript();
			// Replaces any existing onclick on c. The confirm is shown only after a monitored
			// control has set isDirty.
			c.Attributes["onclick"] = "return CSP_checkForChange('" + message.Replace("'","\\'") + "');";
		}

		public  void ConfirmOnChange(DropDownList ddl,string message)
		{
			if (!IsStartupScriptRegistered("CSP-ddl-onchange"))
				RegisterStartupScript("CSP-ddl-onchange","<script language=\"JavaScript\">var CSP_savedDDLID = document.getElementById('" + ddl.ClientID + "').value;\nfunction resetDDLIndex() {\n   document.getElementById('" + ddl.ClientID + "').value = CSP_savedDDLID;\n}\n</script>");
			// The trailing 'else ' expects more script after it, such as the postback call an
			// AutoPostBack list appends, which then runs only when the user confirms.
			ddl.Attributes["onchange"] = "if (!confirm('" + message.Replace("'","\\'") + "')) resetDDLIndex(); else ";
		}

		public bool IsDateTime(Object datetime)
		{
			try
			{
				// The value is formatted as yyyy-MM-dd and parsed back, and any exception gives
				// false. A DateTime always parses; a string is not IFormattable, so 'abc' passes
				// through unchanged, fails to parse and gives false.
				DateTime.Parse(String.Format("{0:yyyy-MM-dd}",datetime));
				return true;
			}
			catch
			{
				return false;
			}
		}

		public Object CurrentMemberID
		{
			get
			{
				// Expects the identity name as 'id;name', for example '42;admin' gives 42 here and
				// 'admin' in CurrentMemberName. A non-numeric first part throws. An anonymous
				// request gives null, which the admin pages pass on to permission checks.
				if (HttpContext.Current.User.Identity.IsAuthenticated)
				{
					string strUserName = HttpContext.Current.User.Identity.Name;
					string[] User=strUserName.Split(';');
					return Convert.ToInt32(User[0]);
				}
				else
					return null;
			}
		}

		public Object CurrentMemberName
		{
			get
			{
				if (HttpContext.Current.User.Identity.IsAuthenticated)
				{
					string strUserName = HttpContext.Current.User.Identity.Name;
					string[] User=strUserName.Split(';');
					// The identity name needs at least one ';', otherwise index 1 throws.
					return User[1];
				}
				else
					return null;
			}
		}

		public string FormatScript(string str)
		{
			// Backslashes are escaped first so the ones added for CRLF and quotes are not doubled
			// again. Example: it's + CRLF + ok becomes it\'s\r\nok with literal backslashes. A
			// lone \n is left unchanged.
			return str.Replace("\\","\\\\").Replace("\r\n","\\r\\n").Replace("'","\\'");
		}

		public void AlertAndRedir(string message,string url)
		{
			// Shows the alert first, then navigates. The url goes inside double quotes as given.
			RegisterClientScriptBlock(Guid.NewGuid().ToString(),"<script language=\"JavaScript\">" + GetAlertScript(message) + "window.location.href =\"" + url + "\"; </script>");
		}
		
		//相对路径
		public string Root
		{
			get
			{
				try
				{
					// ApplicationPath is '/' at the site root and '/App' in a virtual directory,
					// so the slash is added only in the second case, giving '/App/'. Any exception
					// falls back to '/'.
					string Root = HttpContext.Current.Request.ApplicationPath;
					if (!Root.EndsWith("/")) Root=Root + "/";
					return Root;
				}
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
				return Main.GetValue("TemplateName").ToString();
			}
		}

		public string TemplatePath
		{
			get
			{
				return Root + "Templates/" + TemplateName + "/";
			}
		}

		public static string TextToHtml(object str)
		{
			// Each newline becomes <br>, each space &nbsp; and each full-width space two &nbsp;.
			// Other HTML characters stay as they are, and a \r before \n remains.
			return str.ToString().Replace("\n","<br>").Replace(" ","&nbsp;").Replace("　","&nbsp;&nbsp;");
		}

		public string MonthAndDay(object datetime)
		{
			DateTime dt = Convert.ToDateTime(datetime);
			// No zero padding: 5 March gives '3-5'.
			return string.Format("{0}-{1}",dt.Month,dt.Day);
		}

		public static string GetCustomText(Object CustomName)
		{
			CustomTextSystem text=new CustomTextSystem();
			return text.GetContent(CustomName);
		}

		public static string GetValue(Object Name)
		{
			return Main.GetValue(Name.ToString()).ToString();
        }

		public string Domain
		{
			get
			{
				// A missing Domain key makes AppSettings return null, and ToString then throws.
				return ConfigurationSettings.AppSettings["Domain"].ToString();
			}
		}
	}
}
