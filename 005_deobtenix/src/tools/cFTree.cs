/*
 * Holds two sortable record types. cFTree keeps strObjekt, intID, strName and two path strings,
 * and both displays and sorts itself by strFullPath_w. cHistory pairs sObjekt and sText with a
 * DateTime, derives the numeric key lVon from that date once at construction, and sorts on it in
 * descending order. In cHistory only iTyp can change after construction.
 */
using System;

using System.Windows.Forms;

namespace de.obtenix.tools
{
    public class cFTree : System.IComparable
    {
        private string _strObjekt = "";
        private int _intID = -1;
        private string _strName = "";
        private string _strFullPath = "";
        private string _strFullPath_w = "";

        public cFTree()
        {
        }

        public override string ToString()
        {
            // ToString and CompareTo both use strFullPath_w, not strFullPath, so the shown text is
            // also the sort key.
            return strFullPath_w;
        }

        public string strObjekt
        {
            get { return _strObjekt; }
            set { _strObjekt = value; }
        }
        public int intID
        {
            get { return _intID; }
            set { _intID = value; }
        }
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        public string strFullPath
        {
            get { return _strFullPath; }
            set { _strFullPath = value; }
        }
        public string strFullPath_w
        {
            get { return _strFullPath_w; }
            set { _strFullPath_w = value; }
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // obj must be a cFTree; a null or other object throws.
            cFTree c1 = (cFTree)obj;

            string c = this.strFullPath_w;
            string c1_s = c1.strFullPath_w;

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

        #endregion
    }

    public class cHistory : System.IComparable
    {
        private DateTime _dtVon;
        private string _sObjekt = "";
        private string _sText = "";
        private long _lVon = 0;
        /// <summary>
        /// Stays -1 unless the four-argument constructor or the setter gives a value.
        /// </summary>
        private int _iTyp = -1;

        public cHistory(string __sObjekt, string __sText, DateTime __dtVon)
        {
            this._sObjekt = __sObjekt;
            this._sText = __sText;

            this._dtVon = __dtVon;
            // lVon is computed once, from the day string of dtVon; neither field has a setter, so
            // the two stay consistent, and Convert.ToInt64 throws if that string is not a whole
            // number.
            this._lVon = Convert.ToInt64(tools.taTimes.getDayString(this._dtVon));
        }
        public cHistory(string __sObjekt, string __sText, DateTime __dtVon, int __iTyp)
        {
            this._sObjekt = __sObjekt;
            this._sText = __sText;

            this._dtVon = __dtVon;
            this._lVon = Convert.ToInt64(tools.taTimes.getDayString(this._dtVon));

            this._iTyp = __iTyp;
        }

        #region get,set

        public int iTyp
        {
            get { return _iTyp; }
            set { _iTyp = value; }
        }
        public string sObjekt
        {
            get { return _sObjekt; }
        }
        public DateTime dtVon
        {
            get { return _dtVon; }
        }
        public string sText
        {
            get { return _sText; }
        }
        public long lVon
        {
            get { return _lVon; }
        }
        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Compares the other object's lVon with this one's, which reverses the usual order:
            // this 5 against other 9 returns 1, so larger lVon values sort first.
            long c1 = ((cHistory)obj).lVon;
            long c = this.lVon;

            if (c1 == c)
            {
                return 0;
            }

            if (c1.CompareTo(c) < 0)
            {
                return -1;
            }
            return 1;
        }

        #endregion
    }
}
