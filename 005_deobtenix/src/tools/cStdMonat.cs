/*
 * Holds one day's row of a monthly hours report: an sDatum key, a worked time, a target time and
 * an integer _iUrlaub. The worked time is formatted through taSmall.TransTime_to_nHSMM, while the
 * target, stored as decimal hours, is converted to hours and minutes here. Sorting compares the
 * sDatum strings as integers and puts larger values first.
 */
using System;
using System.Windows.Forms;

namespace de.obtenix.tools
{
    /// <summary>
    /// Klasse für das Datenhandling der Monatsauswertung der Stundenpflege
    /// </summary>
    public class cStdMonat : IComparable
    {
        //Attribute
        private string _sDatum = "";
        private string _sZeit = "";
        private string _sVorgabe = "";
        private int _iUrlaub = 0;

        //Standardkonstruktor
        public cStdMonat()
        {
        }

        //Eigenschaften

        public string sDatum
        {
            get
            {
                return _sDatum;
            }
            set
            {
                _sDatum = value;
            }

        }

        public string sZeitStdMin
        {
            get
            {
                return taSmall.TransTime_to_nHSMM(sZeit);
            }
        }

        public string sVorgabeStdMin
        {
            get
            {
                string sStd, sMin;
                int iMin;
                int iDecMin;
                string sAusgabe;

                try
                {
                    // Accepts both "." and "," as the decimal mark, so "7.5" and "7,5" both split
                    // into "7" and "5".
                    string[] aTeile = sVorgabe.Replace('.', ',').Split(',');
                    sStd = aTeile[0];
                    sMin = aTeile.Length > 1 ? aTeile[1] : "";

                    if (sMin.Length == 1)
                    {
                        // A single digit is read as tenths, so "5" becomes "50" hundredths before
                        // conversion.
                        sMin = sMin + "0";
                    }
                    else if (sMin.Length == 0)
                    {
                        // No comma, or a trailing comma with no digits after it, means whole hours,
                        // e.g. "8" or "8," gives "8:00".
                        sAusgabe = sStd + ":00";
                        return sAusgabe;
                    }

                    iMin = Convert.ToInt32(sMin);

                    // Hundredths of an hour become minutes by integer division: 50 gives 30, 25
                    // gives 15, and 33 gives 19 because 1980/100 truncates.
                    iDecMin = (60 * iMin) / 100;

                    sAusgabe = sStd + ":" + taSmall.AddZero(iDecMin.ToString(), 2);

                }
                catch (Exception)
                {
                    // Any parse failure, such as letters after the decimal mark, falls back to
                    // "0:00". An empty sVorgabe never reaches this point: it takes the whole-hours
                    // branch and returns ":00".
                    sAusgabe = "0:00";
                }

                return sAusgabe;
            }
        }

        public string sZeit
        {
            get
            {
                return _sZeit;
            }
            set
            {
                _sZeit = value;
            }

        }

        public string sVorgabe
        {
            get
            {
                return _sVorgabe;
            }
            set
            {
                _sVorgabe = value;
            }

        }

        public int iUrlaub
        {
            get
            {
                return _iUrlaub;
            }
            set
            {
                _iUrlaub = value;
            }
        }

        #region IComparable Members

        //IComparable Methode für die Datumssortierung im Monat
        public int CompareTo(object obj)
        {
            // The other object's value goes into lInt1 and this object's into lInt2, so -1 is
            // returned when the other is smaller and larger sDatum values sort first.
            // Convert.ToInt32 throws FormatException on an empty sDatum.
            Int32 lInt1 = Convert.ToInt32(((cStdMonat)obj).sDatum);

            Int32 lInt2 = Convert.ToInt32(this.sDatum);

            if (lInt1 == lInt2)
            {
                return 0;
            }
            else
            if (lInt1.CompareTo(lInt2) < 0)
            {
                return -1;
            }

            return 1;
        }

        #endregion
    }
}
