/*
 * Two plain data holders, a positioned and sized image reference and a parameter paired with a
 * string; constructors start strings empty, not null.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Tekla_TXS
{
    public class cImage
    {
        public string Image;
        /// <summary>
        /// Position and size have no unit or range checks here, and default to zero.
        /// </summary>
        public float X;
        public float Y;
        public float Height;
        public float Width;

        public cImage()
        {
            Image = "";
        }
    }

    public class cDocPara
    {
        public string Parameter;
        public string Wert;

        public cDocPara()
        {
            Parameter = "";
            Wert = "";
        }
    }
}
