/*
 * Handles the full-page login form. The click handler first checks a one-time verification code
 * from session. It then checks the encrypted password, the account's IsDenied flag and, when the
 * NeedValidEmail setting is 1, the EmailHasValid flag. A successful login issues a persistent
 * forms-authentication cookie for thirty minutes, scoped to the control's Domain. It then
 * redirects to a same-host ReturnUrl or to /Users/.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PELBEZA.MemberWeb.Controls;
using PELBEZA.MemberBLL;

namespace PELBEZA.MemberWeb.Templates.Default
{
	public class cu_Login : BaseControl
	{
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder3;
		protected System.Web.UI.WebControls.TextBox txtMemberName;
		protected System.Web.UI.WebControls.TextBox txtPwd;
		protected System.Web.UI.WebControls.TextBox txtVerifyCode;
		protected System.Web.UI.WebControls.Button btnLogin;
		protected PELBEZA.MemberWeb.Controls.ControlHolder ControlHolder1;

		MemberSystem member = new MemberSystem();

		/// <summary>
		/// Resolves url against the current request URL. It returns the absolute form only when the
		/// scheme is http or https and the host matches the request host, ignoring case. Null or
		/// unparsable input yields null.
		/// </summary>
		private string LocalRedirectUrl(string url)
		{
			Uri target;
			if (url != null && Uri.TryCreate(Request.Url, url, out target)
				&& (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)
				&& string.Compare(target.Host, Request.Url.Host, true) == 0)
				return target.AbsoluteUri;
			return null;
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			GiveFocus(txtMemberName);
			
			txtMemberName.Attributes["onkeypress"]=GetExecuteControlScript(btnLogin);
			
			txtPwd.Attributes["onkeypress"]=GetExecuteControlScript(btnLogin);

			txtVerifyCode.Attributes["onkeypress"]=GetExecuteControlScript(btnLogin);

			btnLogin.Attributes["onclick"]="return checklogin();";
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器
		///		修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.btnLogin.Click+=new EventHandler(this.btnLogin_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void btnLogin_Click(object sender, System.EventArgs e)
		{
			if(Session["verifycode"]==null )
			{
				DisplayAlert("超时，验证码丢失，请刷新登录页");
			}
			else
			{
				string code=Session["verifycode"].ToString();
				// The code is removed before it is compared, so each code allows one attempt and a
				// wrong guess needs a fresh one. The comparison ignores case.
				Session.Remove("verifycode");
				if(txtVerifyCode.Text.ToUpper()!= code.ToUpper())
				{
					DisplayAlert("验证码错误");
				}
				else
				{
					BasePape p=new BasePape();
					p.EncryptKey=System.Configuration.ConfigurationSettings.AppSettings["DesKey"];
					p.InputString=txtPwd.Text;
					p.DesEncrypt();
					string pwd=p.OutString;
					object obj=member.Login(txtMemberName.Text,pwd);
					if (obj!=DBNull.Value)
					{
						DataRow drow = member.Info(obj);
						if (Convert.ToBoolean(drow["IsDenied"]))
						{
							DisplayAlert("此帐号现在被管理员禁止登录，请与管理员联系");
						}
						else
						{
							// The one-argument Redirect ends the response, so a member whose email
							// is not validated never gets a cookie.
							if(Convert.ToInt16(Main.GetValue("NeedValidEmail"))==1 && !Convert.ToBoolean(drow["EmailHasValid"]))
							{
								Response.Redirect("/NeedValidEmail.aspx");
							}
							FormsAuthenticationTicket tempTicket;
							// The ticket name joins the member id and the typed name with a
							// semicolon, and the Roles column goes into the ticket's user data.
							tempTicket=new FormsAuthenticationTicket(1,obj + ";" + txtMemberName.Text,DateTime.Now,DateTime.Now.AddMinutes(30),true,drow["Roles"].ToString(),FormsAuthentication.FormsCookiePath);
							string hashTicket = FormsAuthentication.Encrypt(tempTicket);
							HttpCookie ck = new HttpCookie(FormsAuthentication.FormsCookieName, hashTicket);
							ck.Domain=this.Domain;
							// The ticket is created persistent, so the cookie always receives the
							// ticket's thirty-minute expiry.
							if (tempTicket.IsPersistent) ck.Expires = tempTicket.Expiration;//一次性cookie也要加入到response里
							System.Web.HttpContext.Current.Response.Cookies.Add(ck);
							string url=LocalRedirectUrl(Request.QueryString["ReturnUrl"]);
							if (url==null) url="/Users/";
							Response.Redirect( url);
						}

					}	
					else
					{
						DisplayAlert("帐号或密码错误，请检查后重新登录！");
					}
			}
			}
		}


  
  
  

	}
}
