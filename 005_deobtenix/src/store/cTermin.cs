/*
 * Holds one appointment whose start, end and reminder times are digit strings. The time getters
 * split each string into a date part (the first eight characters) and a time part (the next four)
 * and pass them to taSmall formatters. The two validity checks and CompareTo parse whole strings
 * as Int64, so numeric order only matches time order when the strings are fixed-width and all
 * digits. SetZeiten sets all three times at once, and sorting a list of cTermin orders it by start
 * time only.
 */
using System;
using de.obtenix.tools;

namespace de.obtenix.store
{
    public class cTermin : IComparable
    {
        private string _sTitel = "";
        private string _sObjekt = "";
        private string _sVDatum = "";
        private string _sBDatum = "";
        private string _sEDatum = "";
        private string _sSignalObjekt = "";
        private string _sErinnValue = "";
        private int _iStatus = 0;

        public cTermin()
        {
        }

        public bool isVonBisOK
        {
            get
            {
                // Convert.ToInt64 throws FormatException on the initial empty strings, so both
                // sVDatum and sBDatum must be set before this is read. An equal start and end
                // count as valid.
                if (Convert.ToInt64(sVDatum) <= Convert.ToInt64(sBDatum))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool isErinnVonOK
        {
            get
            {
                // An empty reminder string means there is no reminder and is accepted as valid.
                // Otherwise the reminder must not be later than the start.
                if (sEDatum.Length > 0)
                {
                    if (Convert.ToInt64(sEDatum) <= Convert.ToInt64(sVDatum))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        public void SetZeiten(string __sVDatum, string __sBDatum, string __sEDatum)
        {
            _sVDatum = __sVDatum;
            _sBDatum = __sBDatum;
            _sEDatum = __sEDatum;
        }

        public string sVDatum
        {
            get
            {
                return _sVDatum;
            }
            set
            {
                _sVDatum = value;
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

        public string sBDatum
        {
            get
            {
                return _sBDatum;
            }
            set
            {
                _sBDatum = value;
            }

        }

        public string sEDatum
        {
            get
            {
                return _sEDatum;
            }
            set
            {
                _sEDatum = value;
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

        public string sErinnValue
        {
            get
            {
                return _sErinnValue;
            }
            set
            {
                _sErinnValue = value;
            }

        }

        public string sSignalObjekt
        {
            get
            {
                return _sSignalObjekt;
            }
            set
            {
                _sSignalObjekt = value;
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

        public string sVonDatum
        {
            get
            {
                // Needs at least eight characters; Substring throws ArgumentOutOfRangeException on
                // a shorter value, including the initial empty string.
                return taSmall.TransDate_to_TTPMMPJJJJ(_sVDatum.Substring(0, 8));
            }
        }

        public string sVonZeit
        {
            get
            {
                // Characters 9 to 12 are the time part, so the value needs at least twelve
                // characters. A 12-digit value ending in "1430" passes "1430".
                return taSmall.TransTime_to_HHSMM(_sVDatum.Substring(8, 4));
            }
        }

        public string sBisDatum
        {
            get
            {
                return taSmall.TransDate_to_TTPMMPJJJJ(_sBDatum.Substring(0, 8));
            }
        }

        public string sBisZeit
        {
            get
            {
                return taSmall.TransTime_to_HHSMM(_sBDatum.Substring(8, 4));
            }
        }

        public string sErinnerungsdatum
        {
            get
            {
                return taSmall.TransDate_to_TTPMMPJJJJ(_sEDatum.Substring(0, 8));
            }
        }

        public string sErinnerungszeit
        {
            get
            {
                return taSmall.TransTime_to_HHSMM(_sEDatum.Substring(8, 4));
            }
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException for any other type. Equal start values return 0
            // even when the title or end differ.
            cTermin oTermin = (cTermin)obj;

            // Comparing as numbers rather than as text makes the result depend on digit values
            // alone.
            if (Convert.ToInt64(_sVDatum) == Convert.ToInt64(oTermin._sVDatum))
            {
                return 0;
            }
            else if (Convert.ToInt64(_sVDatum) < Convert.ToInt64(oTermin._sVDatum))
            {
                return -1;
            }

            return 1;
        }

        #endregion
    }
}
