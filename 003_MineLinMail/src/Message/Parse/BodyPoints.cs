using MineLin.Mail.Common;

namespace MineLin.Mail.Message.Parse
{
    /// <summary>
    /// Holds the offset and length of one text run of a non-MIME body.
    /// </summary>
    internal class BodyPoint
    {
        public long Length	   = 0;
        public long Offset      = 0;

        public BodyPoint()
        {
        }
    }


    /// <summary>
    /// Typed add and remove over the shared pArray list.
    /// </summary>
    internal class BodyPointCollection : Collection
    {
        public void Add(BodyPoint p)
        {
            pArray.Add(p);
        }

        public void Remove(BodyPoint p)
        {
            pArray.Remove(p);
        }
        
    }
}
