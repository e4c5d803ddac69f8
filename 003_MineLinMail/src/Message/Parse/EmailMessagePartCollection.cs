/*
 * Flat list of every part the parser creates, in the order found, nested parts included.
 */
using MineLin.Mail.Common;

namespace MineLin.Mail.Message.Parse
{
	public class EmailMessagePartCollection : Collection
	{
		public EmailMessagePart this[int index]
		{
			get { return (EmailMessagePart)this.pArray[index]; }
		}

		internal void add(EmailMessagePart part) { this.pArray.Add(part); }

	}
}
