/*
 * Typed list of parsed attachments, read by index and filled through the internal add method.
 */
using MineLin.Mail.Common;

namespace MineLin.Mail.Message.Parse
{
	public class AttachmentCollection : Collection
	{       
		public Attachment this[int index]
		{
			get { return (Attachment)this.pArray[index]; }
		}

		internal void add(Attachment att) { this.pArray.Add(att); }
	}
}
