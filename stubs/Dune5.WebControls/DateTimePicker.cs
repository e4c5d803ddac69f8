// Stand-in for Dune5.WebControls.DateTimePicker: a date input field whose Value posts back as a DateTime.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dune5.WebControls
{
	public class DateTimePicker : WebControl, IPostBackDataHandler
	{
		public DateTimePicker() : base(HtmlTextWriterTag.Input) { }

		public DateTime Value
		{
			get { object o = ViewState["Value"]; return o == null ? DateTime.Today : (DateTime)o; }
			set { ViewState["Value"] = value; }
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "date");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
			base.AddAttributesToRender(writer);
		}

		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			DateTime d;
			if (DateTime.TryParse(postCollection[postDataKey], CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
				Value = d;
			return false;
		}

		public void RaisePostDataChangedEvent() { }
	}
}
