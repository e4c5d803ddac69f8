using System;

namespace de.obtenix.tools
{
    /// <summary>
    /// Klasse wo alle Bemerkungen gespeichert werden
    /// </summary>
    public class cText
    {
        //Attribute
        private string _sObjekt = "";
        /// <summary>
        /// new DateTime() is DateTime.MinValue, so an unset note carries that time.
        /// </summary>
        private DateTime _dtTime = new DateTime();
        private string _sText = "";
        private string _sAObjekt = "";
        /// <summary>
        /// Stays -1 until a value is assigned.
        /// </summary>
        private int _iUObjekt = -1;

        //Standardkonstruktor
        public cText()
        {
        }

        //Eigenschaften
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

        public DateTime dtTime
        {
            get
            {
                return _dtTime;
            }
            set
            {
                _dtTime = value;
            }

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

        public string sAObjekt
        {
            get
            {
                return _sAObjekt;
            }
            set
            {
                _sAObjekt = value;
            }

        }

        public int iUObjekt
        {
            get
            {
                return _iUObjekt;
            }
            set
            {
                _iUObjekt = value;
            }

        }

        //So wird der Bemerkungstext in der Box angezeigt
        public override string ToString()
        {
            // Shows only the first line. A "\r" just before "\n" is dropped as well, which
            // removes the "\r" of a "\r\n" break: "Anruf\r\nDetails" shows as "Anruf".
            if (sText.IndexOf("\n") > -1)
            {
                int i = sText.IndexOf("\n");
                if (i > 0 && sText[i - 1] == '\r') i--;
                return sText.Substring(0, i);
            }
            else
            {
                // Text without a line break is shown whole.
                return sText;
            }
        }
    }
}
