using System.IO;

namespace MineLin.Mail.Message.Parse
{
	public class Attachment
	{
		private EmailMessagePart part_;

		public Attachment(EmailMessagePart part) { this.part_ = part; }

		/// <summary>
		/// The disposition's filename, else the content type's name, else for an embedded
		/// message its subject.
		/// </summary>
		public string Filename
		{
			get
			{
				if(this.part_.Filename != null && this.part_.Filename.Length > 0)
					return this.part_.Filename;
				if(this.part_.Name.Length > 0 || this.part_.Flags != EmailMessagePartFlags.RFC822)
					return this.part_.Name;
				return this.part_.getSubject();
			}
		}

		public void Save(Stream stream, ref bool decoded) { this.part_.DecodePart(stream, ref decoded); }
	}
}
