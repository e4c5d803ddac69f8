/*
 * Represents one follow-up item with a due date, a completion date, a title, several object
 * strings, two status codes, and project and task names. lAktTime picks which of the two dates
 * counts, and CompareTo sorts items in ascending order of that value. Items with iStatus 2
 * therefore fall in by dtAbschluss and all others by dtDatum. Every other member is a plain
 * get/set pair with no checks.
 */
using System;
using System.Windows.Forms;

namespace de.obtenix.tools
{
    public class cWiedervorlage : IComparable
    {

        /// <summary>
        /// Until they are set, both DateTime fields hold DateTime.MinValue, the default of the
        /// struct.
        /// </summary>
        private DateTime _dtDatum;
        private DateTime _dtAbschluss;
        private string _sObjekt = "";
        private string _sTitel = "";
        private string _sEObjekt = "";
        private string _sFObjekt = "";
        private int _iStatus = 0;
        /// <summary>
        /// Kept apart from _iStatus; lAktTime and sorting read only _iStatus.
        /// </summary>
        private int _iStatusPro = 0;
        private string _sBObjekt = "";
        // Projektmanagement
        private string _sProjekt = "";
        private string _sAufgabe = "";


        public cWiedervorlage()
        {
        }

        public long lAktTime
        {
            get
            {
                // Only status 2 uses dtAbschluss; every other value, including the default 0, uses
                // dtDatum. The chosen date goes through taSmall.TransDate_to_JJJJMMTTHHMMSS to
                // become a long.
                if (iStatus == 2)
                {
                    return taSmall.TransDate_to_JJJJMMTTHHMMSS(dtAbschluss);
                }
                else
                {
                    return taSmall.TransDate_to_JJJJMMTTHHMMSS(dtDatum);
                }
            }
        }

        public string sObjekt
        {
            get
            {
                return _sObjekt;
            }
            set
            {
                _sObjekt = value;
            }

        }

        public string sBObjekt
        {
            get
            {
                return _sBObjekt;
            }
            set
            {
                _sBObjekt = value;
            }

        }

        public string sEObjekt
        {
            get
            {
                return _sEObjekt;
            }
            set
            {
                _sEObjekt = value;
            }

        }

        public string sFObjekt
        {
            get
            {
                return _sFObjekt;
            }
            set
            {
                _sFObjekt = value;
            }

        }

        public string sTitel
        {
            get
            {
                return _sTitel;
            }
            set
            {
                _sTitel = value;
            }

        }

        public DateTime dtDatum
        {
            get
            {
                return _dtDatum;
            }
            set
            {
                _dtDatum = value;
            }

        }

        public DateTime dtAbschluss
        {
            get
            {
                return _dtAbschluss;
            }
            set
            {
                _dtAbschluss = value;
            }

        }

        public int iStatus
        {
            get
            {
                return _iStatus;
            }
            set
            {
                _iStatus = value;
            }

        }

        public int iStatusPro
        {
            get
            {
                return _iStatusPro;
            }
            set
            {
                _iStatusPro = value;
            }

        }

        public string sAufgabe
        {
            get
            {
                return _sAufgabe;
            }
            set
            {
                _sAufgabe = value;
            }

        }
        public string sProjekt
        {
            get
            {
                return _sProjekt;
            }
            set
            {
                _sProjekt = value;
            }

        }
        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Throws InvalidCastException for an argument that is not a cWiedervorlage.
            cWiedervorlage oWV = (cWiedervorlage)obj;

            // This object's value is on the left, so a sort runs from the smallest time value to
            // the largest. Two items with the same value compare as equal whatever their titles.
            long l1 = lAktTime;
            long l2 = oWV.lAktTime;

            if (l1 == l2)
            {
                return 0;
            }
            else if (l1.CompareTo(l2) < 0)
            {
                return -1;
            }

            return 1;
        }

        #endregion

    }
}
