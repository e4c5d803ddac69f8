/*
 * Typed list of body parts that can also return the first part having a given format.
 */
using MineLin.Mail.Common;

namespace MineLin.Mail.Message.Parse
{
	public class BodyPartCollection : Collection
	{
		public BodyPart this[int index]
		{
			get { return (BodyPart)this.pArray[index]; }
		}

		internal void add(BodyPart part) { this.pArray.Add(part); }

		public BodyPart GetBodyPart(BodyPartFormat format)
		{
			// Reset runs before the foreach; null is returned when no part has the requested
			// format.
			this.Reset();
			foreach(BodyPart bp in this)
			{
				if(bp.Format == format)
					return bp;
			}
			return null;
		}
	};
}
