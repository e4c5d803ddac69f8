using MineLin.Mail.Message.Parse;

namespace MineLin.Mail.Common
{
	/// <summary>
	/// One Received header: the hop's text and the date after its last ';'.
	/// </summary>
	public class Timestamp
	{
		private string text_;
		private MailDate date_;

		public string Text
		{
			get { return this.text_; }
		}

		public MailDate Date
		{
			get { return this.date_; }
		}

		/// <summary>
		/// Without a ';' the whole text is kept and MailDate gets an empty string.
		/// </summary>
		public static Timestamp parse(string str)
		{
			Timestamp t = new Timestamp();
			// The last ';' is used, so a ';' inside the hop text does not cut the date.
			int index = str.LastIndexOf(';');
			t.text_ = (index == -1 ? str : str.Substring(0, index)).Trim();
			t.date_ = new MailDate(index == -1 ? "" : str.Substring(index + 1).Trim());
			return t;
		}
	}

	public class TimestampCollection : Collection
	{
		public new Timestamp this[int index]
		{
			get { return (Timestamp)this.pArray[index]; }
		}

		internal void Add(Timestamp t) { this.pArray.Add(t); }
	}
}
