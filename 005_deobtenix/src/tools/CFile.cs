/*
 * Plain data holder for one file entry: the byte array bufBuffer plus freely settable string
 * fields such as sName, sExtension, sSize and sDatum. It displays itself by sName, and its
 * ordering depends on iSort, giving name order only while iSort is 0.
 */
using System;
using de.obtenix.system.cIconHelper;

namespace de.obtenix.tools
{
    public class cFile : System.IComparable
    {
        /// <summary>
        /// Has no initialiser, so bufBuffer is null until it is set.
        /// </summary>
        private byte[] _bufBuffer;
        private string _sObjekt = "";
        private string _sName = "";
        private string _sDatum = "";
        private string _sAutor = "";
        private string _sAutorName = "";
        private string _sExtension = "";
        private string _sBeschreibung = "";
        /// <summary>
        /// Selects the comparison mode read by CompareTo; 0 is the default.
        /// </summary>
        private int _iSort = 0;
        private string _sSize = "";

        public cFile()
        {
        }

        public string sObjekt
        {
            get { return _sObjekt; }
            set { _sObjekt = value; }
        }
        public string sSize
        {
            get { return _sSize; }
            set { _sSize = value; }
        }
        public string sName
        {
            get { return _sName; }

            set { _sName = value; }
        }
        public string sBeschreibung
        {
            get { return _sBeschreibung; }
            set { _sBeschreibung = value; }
        }
        public byte[] bufBuffer
        {
            get { return _bufBuffer; }
            set { _bufBuffer = value; }
        }
        public string sExtension
        {
            get { return _sExtension; }
            set { _sExtension = value; }
        }
        public string sDatum
        {
            get { return _sDatum; }
            set { _sDatum = value; }
        }
        public string sAutor
        {
            get { return _sAutor; }
            set { _sAutor = value; }
        }
        public string sAutorName
        {
            get { return _sAutorName; }
            set { _sAutorName = value; }
        }
        public int iSort
        {
            get { return _iSort; }
            set { _iSort = value; }
        }

        public override string ToString()
        {
            return this.sName;
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // With iSort 0, names are compared culture-sensitively; any other value makes every
            // pair compare equal, so sorting does not reorder by name.
            if (iSort == 0)
            {
                // obj must be a cFile; the cast is only reached when iSort is 0.
                cFile c1 = (cFile)obj;

                string c = this.sName;
                string c1_s = c1.sName;

                if (c == c1_s)
                {
                    return 0;
                }

                if (c.CompareTo(c1_s) < 0)
                {
                    return -1;
                }
                return 1;
            }
            return 0;
        }

        #endregion
    }
}
