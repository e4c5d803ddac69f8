using System;
using System.Drawing;
using System.Windows.Forms;
using SourceGrid2.VisualModels;

namespace de.obtenix.tools
{
    /// <summary>
    /// Gemeinsames Aussehen: Tabellenköpfe und -zeilen, MDI-Anordnung, Vollbildansicht
    /// </summary>
    public class taDesign
    {
        /// <summary>
        /// Anordnung der MDI-Fenster im Hauptfenster
        /// </summary>
        public static MdiLayout MdiLayout = MdiLayout.Cascade;

        /// <summary>
        /// true, solange das Hauptfenster als Vollbild ohne Rahmen steht
        /// </summary>
        public static bool bMenueAnsicht = false;

        /// <summary>
        /// Kopfzeile einer Tabelle
        /// </summary>
        public static Common tbHeadLine
        {
            get
            {
                Common o = new Common();
                o.BackColor = Color.LightSteelBlue;
                o.ForeColor = Color.Black;
                o.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                o.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
                return o;
            }
        }

        /// <summary>
        /// Zeile, Text rechtsbündig (Zahlen)
        /// </summary>
        public static Common tbRowLineRight
        {
            get { return tbRowLineRightColor(Color.Black); }
        }

        /// <summary>
        /// Zeile, Text linksbündig in der Farbe oColor
        /// </summary>
        public static Common tbRowLineLeftColor(Color oColor)
        {
            Common o = new Common();
            o.ForeColor = oColor;
            o.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            return o;
        }

        /// <summary>
        /// Zeile, Text rechtsbündig in der Farbe oColor
        /// </summary>
        public static Common tbRowLineRightColor(Color oColor)
        {
            Common o = new Common();
            o.ForeColor = oColor;
            o.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            return o;
        }
    }
}
