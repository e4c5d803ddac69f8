/*
 * A small login box that shows either a sign-in form or a signed-in panel with a logout link. A
 * startup script copies the browser's current address into the hidden currhref field, and after
 * login that address becomes the redirect target if it is on the same host. Login runs the same
 * checks as the full login form but issues a twenty-minute ticket. Logout signs out and then
 * overwrites the auth cookie with an already expired ticket.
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
	public class cu_LogonInfo : BaseControl
	{
		MemberSystem member=new MemberSystem();
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbLogin;
		protected System.Web.UI.WebControls.ImageButton btnLogin;
		protected System.Web.UI.WebControls.TextBox txtMemberName;
		protected System.Web.UI.WebControls.TextBox txtPwd;
		protected System.Web.UI.HtmlControls.HtmlGenericControl tbUser;
		protected System.Web.UI.HtmlControls.HtmlInputHidden currhref;
		protected System.Web.UI.WebControls.HyperLink lnkUser;
		protected System.Web.UI.WebControls.LinkButton lnkLogout;
		protected System.Web.UI.WebControls.TextBox txtVerifyCode;
		string _MemberName;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Registered once per page under the key HrefScript, so only the first registration's
			// field id is written into the script.
			string strscript="<script language=JavaScript>";
			strscript+= "document.getElementById('"+currhref.ClientID+"').value=window.location.href;";
			strscript+="<"+"/script>";
			if (!Page.IsStartupScriptRegistered("HrefScript")) Page.RegisterStartupScript("HrefScript", strscript); 


			GiveFocus(txtMemberName);
			
			txtMemberName.Attributes["onkeypress"]=GetExecuteControlScript(btnLogin);
			
			txtPwd.Attributes["onkeypress"]=GetExecuteControlScript(btnLogin);

			btnLogin.Attributes["onclick"]="return LogonInfo_checklogin();";
			// The choice of panel is made only on the first request. On postback the earlier
			// visibility is kept and _MemberName is left unset.
			if(!IsPostBack)
			{
				if (HttpContext.Current.User.Identity.IsAuthenticated)
				{
					tbLogin.Visible=false;
					tbUser.Visible=true;
					// MemberName exposes this value. It stays null for anonymous visitors and on
					// postbacks.
					_MemberName=this.CurrentMemberName.ToString(); 
				}
				else
				{
					tbLogin.Visible=true;
					tbUser.Visible=false;

				}
		
			}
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
			this.btnLogin.Click+=new System.Web.UI.ImageClickEventHandler(this.btnLogin_Click);
			this.lnkLogout.Click+=new EventHandler(this.lnkLogout_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		public string MemberName{
			get{return _MemberName;}	
			set{_MemberName=value;}
		}

		/// <summary>
		/// Returns the absolute form of url only for an http or https target on the request's own
		/// host, ignoring case. Anything else, including null, yields null.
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
		private void btnLogin_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			if(Session["verifycode"]==null)
			{
				DisplayAlert("超时，验证码丢失，请刷新登录页");
			}
			else
			{
				string code=Session["verifycode"].ToString();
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
					// Unlike the full form, a null result from Login also counts as failure.
					if (obj!=null && obj!=DBNull.Value)
					{
						DataRow drow = member.Info(obj);
						if (Convert.ToBoolean(drow["IsDenied"]))
						{
							DisplayAlert("此帐号现在被管理员禁止登录，请与管理员联系");
							// Returning here ensures a denied account receives no ticket.
							return;
						}
						if (Convert.ToInt32(Main.GetValue("NeedValidEmail"))==1 &&  !Convert.ToBoolean(drow["EmailHasValid"]))
						{
							// Redirect ends the response, so the ticket below is not issued for an
							// unvalidated email.
							Response.Redirect("~/NeedValidEmail.aspx");
						}
						FormsAuthenticationTicket tempTicket;
						tempTicket=new FormsAuthenticationTicket(1,obj + ";" + txtMemberName.Text,DateTime.Now,DateTime.Now.AddMinutes(20),true,drow["Roles"].ToString(),FormsAuthentication.FormsCookiePath);
						string hashTicket = FormsAuthentication.Encrypt(tempTicket);
						HttpCookie ck = new HttpCookie(FormsAuthentication.FormsCookieName, hashTicket);
						ck.Domain=this.Domain;
						if (tempTicket.IsPersistent) ck.Expires = tempTicket.Expiration;//一次性cookie也要加入到response里
						System.Web.HttpContext.Current.Response.Cookies.Add(ck);
						// currhref holds the page the box was shown on, so the member returns
						// there. A missing or off-host value falls back to the site root.
						string url=LocalRedirectUrl(currhref.Value);
						if (url==null) url="~/";
						Response.Redirect(url);
					}	
					else
					{
						DisplayAlert("帐号或密码错误，请检查后重新登录！");
					}
				}
			}
		}

		private void lnkLogout_Click(object sender, System.EventArgs e)
		{
			  FormsAuthentication.SignOut();
			  // The replacement ticket expired twenty minutes ago and is not persistent, so the
			  // cookie gets no Expires date. It uses the same Domain as at login, so the browser
			  // overwrites the login cookie.
			  FormsAuthenticationTicket tempTicket=new FormsAuthenticationTicket(1,this.CurrentMemberID + ";" + this.CurrentMemberName,DateTime.Now,DateTime.Now.AddMinutes(-20),false,"",FormsAuthentication.FormsCookiePath);
			  string hashTicket = FormsAuthentication.Encrypt(tempTicket);
			  HttpCookie ck = new HttpCookie(FormsAuthentication.FormsCookieName, hashTicket);
			ck.Domain=this.Domain;
			  if (tempTicket.IsPersistent) ck.Expires = tempTicket.Expiration;//一次性cookie也要加入到response里
			  System.Web.HttpContext.Current.Response.Cookies.Add(ck);
			  Response.Redirect("~/");
		}
	}
}
