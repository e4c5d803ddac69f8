/*
 * Carries one absence entry as plain settable values: a text, a calculation code, from and to
 * values both as strings and as integers, and a day count. Nothing here links the string and
 * integer pairs or derives the day count; they are independent fields. ToString returns the text
 * so lists show it.
 */
namespace de.obtenix.store
{
    /// <summary>
    /// Klasse für die ABwesenheiten des Jahres
    /// </summary>
    public class cUrlaub
    {
        private string _sText = "";
        /// <summary>
        /// Starts at 0; this class does not interpret its values.
        /// </summary>
        private int _iBerechnung = 0;
        /// <summary>
        /// Despite the prefix these are strings, empty until set.
        /// </summary>
        private string _dtVon = "";
        private string _dtBis = "";
        private int _iVon = 0;
        private int _iBis = 0;
        /// <summary>
        /// The decimal type lets fractional day counts such as 0.5 be stored.
        /// </summary>
        private decimal _decTage = 0;

        public cUrlaub()
        {
        }

        public string sText
        {
            get
            {
                return _sText;
            }
            set
            {
                _sText = value;
            }

        }

        public int iBerechnung
        {
            get
            {
                return _iBerechnung;
            }
            set
            {
                _iBerechnung = value;
            }

        }

        public string dtVon
        {
            get
            {
                return _dtVon;
            }
            set
            {
                _dtVon = value;
            }

        }

        public string dtBis
        {
            get
            {
                return _dtBis;
            }
            set
            {
                _dtBis = value;
            }

        }

        public int iVon
        {
            get
            {
                return _iVon;
            }
            set
            {
                _iVon = value;
            }

        }

        public int iBis
        {
            get
            {
                return _iBis;
            }
            set
            {
                _iBis = value;
            }

        }

        public decimal decTage
        {
            get
            {
                return _decTage;
            }
            set
            {
                _decTage = value;
            }

        }

        public override string ToString()
        {
            return sText;
        }
    }
}
