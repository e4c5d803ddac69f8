/*
 * Wraps one calendar appointment for display: an owner string, a text, a start, an end and a
 * colour, all read-only after construction. The full constructor turns a Win32 colour integer into
 * a Color by setting it on a temporary Infragistics UltraColorPicker and reading its Color back.
 */
using System;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;

namespace de.obtenix.tools
{
    /// <summary>
    /// Klasse für die Terminkalenderpflege
    /// </summary>
    public class cTerminView
    {
        //Attribute
        private DateTime _dtVon;
        private DateTime _dtBis;
        private string _sObjekt = "";
        private string _sText = "";
        private int _iColor = 0;
        /// <summary>
        /// Objects made with the parameterless constructor keep this light yellow, empty strings
        /// and default DateTime values, since nothing else sets them.
        /// </summary>
        private Color _oColor = Color.LightYellow;

        //Standardkonstruktor
        public cTerminView()
        {

        }

        //ein bedeutender Konstruktor
        public cTerminView(string __sObjekt, string __sText, DateTime __dtVon, DateTime __dtBis, int __iColor)
        {
            _sObjekt = __sObjekt;
            _sText = __sText;
            _dtVon = __dtVon;
            _dtBis = __dtBis;
            // The integer is also kept in _iColor, though only the converted Color is exposed.
            _iColor = __iColor;

            UltraColorPicker oColor = new UltraColorPicker();
            // The picker is used only for this conversion and is not kept.
            oColor.ColorWin32 = _iColor;

            _oColor = oColor.Color;
        }

        #region private Methoden

        //Berechnen der exakten Dauer des Termins
        private int getDiff(int iVStd, int iVMin, int iBStd, int iBMin)
        {
            TimeSpan oTsBeg = new TimeSpan(0, iVStd, iVMin, 0, 0);
            TimeSpan oTsEnd = new TimeSpan(0, iBStd, iBMin, 0, 0);

            return Convert.ToInt32(oTsEnd.Subtract(oTsBeg).TotalMinutes);
        }

        #endregion

        #region Eigenschaften

        public Color oColor
        {
            get
            {
                return _oColor;
            }

        }

        public string sObjekt
        {
            get
            {
                return _sObjekt;
            }

        }

        public DateTime dtVon
        {
            get
            {
                return _dtVon;
            }

        }

        public DateTime dtBis
        {
            get
            {
                return _dtBis;
            }

        }

        public string sText
        {
            get
            {
                return _sText;
            }

        }

        #endregion


    }
}
