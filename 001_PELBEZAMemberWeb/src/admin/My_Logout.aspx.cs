/*
 * Logs the user out by replacing the forms-authentication cookie with an encrypted ticket that has
 * already expired, set on the shared Domain, then redirecting to the admin folder.
 */
namespace PELBEZA.MemberWeb.admin
{
    using System;
    using System.Web;
    using System.Web.Security;


    public class My_Logout : BasePage
    {
        private void Page_Load(object sender, System.EventArgs e)
        {
            // Expiration is set 20 minutes before issue time, so forms authentication rejects this
            // ticket even though it decrypts.
            FormsAuthenticationTicket tk1 = new FormsAuthenticationTicket(1, "aaa", System.DateTime.Now, System.DateTime.Now.AddMinutes(-20), true, "User", FormsAuthentication.FormsCookiePath);
            string str1 = FormsAuthentication.Encrypt(tk1);
            HttpCookie ck1 = new HttpCookie(FormsAuthentication.FormsCookieName, str1);
            ck1.Domain = Domain;
            // The ticket is persistent, so the cookie also gets a past Expires, which makes the
            // browser delete it.
            if (tk1.IsPersistent) ck1.Expires = DateTime.Now.AddMinutes(-20);
            HttpContext.Current.Response.Cookies.Add(ck1);
            Response.Redirect("~/admin");
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET 表单设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
    }
}
