using System.IO;

namespace MineLin.Mail.Message.Parse
{
	public class Attachment
	{
		private EmailMessagePart p_;

		public Attachment(EmailMessagePart part) { this.p_ = part; }

		/// <summary>
		/// The disposition's filename, else the content type's name, else for an embedded
		/// message its subject.
		/// </summary>
		public string Filename
		{
			get
			{
				if(this.p_.Filename != null && this.p_.Filename.Length > 0)
					return this.p_.Filename;
				if(this.p_.Name.Length > 0 || this.p_.Flags != EmailMessagePartFlags.RFC822)
					return this.p_.Name;
				return this.p_.getSubject();
			}
		}

		public void Save(Stream stream, ref bool decoded) { this.p_.DecodePart(stream, ref decoded); }
	}
}
