/*
 * Presents one parsed message part as a body: its text is decoded on first read and kept, and the
 * part's flag is mapped to a body format.
 */
namespace MineLin.Mail.Message.Parse
{
	public class BodyPart
	{
		private EmailMessagePart part_;
		private string text_;


		public BodyPart(EmailMessagePart part) { this.part_ = part; this.text_ = null; }
		public string BodyText
		{
			get
			{
				// A null cache triggers decoding through DecodePart, which applies the part's
				// charset or falls back to the default encoding; after that the stored text is
				// returned without touching the stream again.
				if(this.text_ == null)
					this.part_.DecodePart(ref this.text_);
				return this.text_;
			}
		}

		public EmailMessagePart EmailMessagePart
		{
			get { return this.part_; }
		}

		public BodyPartFormat Format
		{
			get
			{
				// The flag must equal one listed value exactly; any other value, including a
				// combination of flags, gives Unknown.
				switch(this.part_.flags_)
				{
					case EmailMessagePartFlags.Text:
						return BodyPartFormat.Text;
					case EmailMessagePartFlags.HTML:
						return BodyPartFormat.HTML;
					case EmailMessagePartFlags.RTF:
						return BodyPartFormat.RTF;
					case EmailMessagePartFlags.XML:
						return BodyPartFormat.XML;
					case EmailMessagePartFlags.Enriched:
						return BodyPartFormat.Enriched;
					default:
						return BodyPartFormat.Unknown;
				}
			}
		}

		public string Charset
		{
			get { return this.part_.Charset; }
		}
	}
}
