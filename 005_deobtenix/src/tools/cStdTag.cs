/*
 * Holds one work entry of a day: a DateTime date, start and end time strings, a pause string and a
 * total time string. lDatum fuses the date and start time into one Int64 that serves as the sort
 * key. iGesamtStd and iGesamtMin split a four-character total into hours and minutes. Sorting puts
 * later entries first.
 */
using System;
using System.Windows.Forms;

namespace de.obtenix.tools
{
    /// <summary>
    /// Klasse für die einzelnen Tage des Monats
    /// </summary>
    public class cStdTag : IComparable
    {
        //Attribute
        private DateTime _dtDatum;
        private string _sVon = "";
        private string _sBis = "";
        private string _sPause = "";
        private string _sGZeit = "";

        //Standardkonstruktor
        public cStdTag()
        {
        }

        //Eigenschaften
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

        public string sVon
        {
            get
            {
                return _sVon;
            }
            set
            {
                _sVon = value;
            }

        }

        public string sBis
        {
            get
            {
                return _sBis;
            }
            set
            {
                _sBis = value;
            }

        }

        public string sPause
        {
            get
            {
                return _sPause;
            }
            set
            {
                _sPause = value;
            }

        }

        public string sGZeit
        {
            get
            {
                return _sGZeit;
            }
            set
            {
                _sGZeit = value;
            }
        }

        //für die Sortierung wird eine langfortmatige Konstruktion benötigt
        public Int64 lDatum
        {
            get
            {
                string strDatum;
                Int64 myBack;

                // ToShortDateString follows the current culture, and its text goes through
                // taSmall.TransDate_to_JJJJMMTT. sVon is appended directly, so "0830" adds four
                // more digits after the date digits, and an empty sVon leaves the date alone. Any
                // non-digit in the result makes Convert.ToInt64 throw FormatException.
                strDatum = taSmall.TransDate_to_JJJJMMTT(dtDatum.ToShortDateString()) + sVon;


                myBack = Convert.ToInt64(strDatum);

                return myBack;
            }
        }

        public int iGesamtStd
        {
            get
            {
                // Only a total of exactly four characters is split: "0745" gives 7 hours here and
                // 45 minutes below, and any other length gives 0 for both.
                if (sGZeit.Length == 4)
                {
                    return Convert.ToInt32(sGZeit.Substring(0,2));
                }
                else
                {
                    return 0;
                }

            }
        }

        public int iGesamtMin
        {
            get
            {
                if (sGZeit.Length == 4)
                {
                    return Convert.ToInt32(sGZeit.Substring(2, 2));
                }
                else
                {
                    return 0;
                }
            }
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // As in the other date sorts, the other object is on the left, so -1 comes back when
            // it is earlier and later entries sort first.
            Int64 lInt1 = ((cStdTag)obj).lDatum;

            Int64 lInt2 = this.lDatum;

            if (lInt1 == lInt2)
            {
                return 0;
            }
            else if (lInt1.CompareTo(lInt2) < 0)
            {
                return -1;
            }

            return 1;
        }

        #endregion
    }
}
