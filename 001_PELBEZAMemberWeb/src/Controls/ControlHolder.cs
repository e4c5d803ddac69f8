/*
 * A placeholder that carries three free-form strings, a source string and an alignment choice as
 * plain fields for page code to read. They are not kept in view state, so each value lasts only
 * for the current request.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace PELBEZA.MemberWeb.Controls
{
	[
	ToolboxData("<{0}:ControlHolder runat=server></{0}:ControlHolder>")
	]
	public class ControlHolder : System.Web.UI.WebControls.PlaceHolder
	{
		public enum ABCType
		{
			left,
			right,
			center
		}
		

		public string Parms1
		{
			get{return this._Parms1;}
			set{this._Parms1=value;}
		}
		public string Parms2
		{
			get{return _Parms2;}
			set{_Parms2=value;}
		}
		public string Parms3
		{
			get{return _Parms3;}
			set{_Parms3=value;}
		}
		public string Src
		{
			get{return _Src;}
			set{_Src=value;}
		}
		public ABCType ABC
		{
			set{abc = value;}
			get{return abc;}
		}
		private string _Parms1;
		private string _Parms2;
		private string _Parms3;
		private string _Src;
		/// <summary>
		/// Starts as left, the enum's zero value.
		/// </summary>
		private ABCType abc;
	}
}
