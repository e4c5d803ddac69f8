/*
 * Defines the value holder passed between callers and the database layer, and the abstract
 * connector contract. A cDbClass pairs a column or parameter name with one typed value, picked by
 * its iTyp code (0 int, 1 string, 2 byte array, 3 long). Connectors read iTyp to bind command
 * parameters and to build result rows. cDbConnector declares what a backend must supply: raw
 * queries, parameterised commands and selects built on cDbClass lists, ID generation, a connection
 * test, and lookup of table and column names by index.
 */
using System;
using System.Windows.Forms;

namespace de.obtenix.database
{
    public class cDbClass : System.IComparable
    {
        /// <summary>
        /// Starts as a 10-byte array and keeps it until a byte-array constructor or the bBuffer
        /// setter replaces it.
        /// </summary>
        private byte[] _bBuffer = new byte[10];
        private string _sString = "";
        private string _sSpalte = "";
        /// <summary>
        /// -1 marks a value not set; a constructor for another type leaves it at -1.
        /// </summary>
        private int _iInt = -1;
        private long _lLong = -1;
        /// <summary>
        /// Stays -1 until a constructor sets it; with a code outside 0–3, getObjekt returns null
        /// and the connectors bind no parameter.
        /// </summary>
        private int _iTyp = -1;

        public cDbClass(string __sSpalte, int __iInt)
        {
            this.iTyp = 0;
            this.iInt = __iInt;
            this.sSpalte = __sSpalte;
        }
        /// <summary>
        /// Für Timestamps mit Datumswert als Long beschreiben
        /// </summary>
        public cDbClass(string __sSpalte, long __lLong)
        {
            this.iTyp = 3;
            this.lLong = __lLong;
            this.sSpalte = __sSpalte;
        }
        /// <summary>
        /// Sets only the name and the type code, so the value fields keep their defaults;
        /// Select_Sql uses this to make an empty cell and then fills it from the reader.
        /// </summary>
        public cDbClass(String __sSpalte, int __Typ, bool bSel)
        {
            this.sSpalte = __sSpalte;
            this.iTyp = __Typ;
        }
        public cDbClass(string __sSpalte, string __sString)
        {
            this.iTyp = 1;
            this.sString = __sString;
            this.sSpalte = __sSpalte;
        }
        public cDbClass(string __sSpalte, byte[] __bBuffer)
        {
            this.iTyp = 2;
            this.bBuffer = __bBuffer;
            this.sSpalte = __sSpalte;
        }

        public byte[] bBuffer
        {
            get { return _bBuffer; }
            set { _bBuffer = value; }
        }
        public string sSpalte
        {
            get { return _sSpalte; }
            set { _sSpalte = value; }
        }
        public string sString
        {
            get { return _sString; }
            set { _sString = value; }
        }
        public int iInt
        {
            get { return _iInt; }
            set { _iInt = value; }
        }
        public long lLong
        {
            get { return _lLong; }
            set { _lLong = value; }
        }
        public int iTyp
        {
            get { return _iTyp; }
            set { _iTyp = value; }
        }

        public override string ToString()
        {
            return this.sSpalte;
        }

        /// <summary>
        /// Zurückgeben des tatsächlichen Objekts mit Typszuordnung
        /// </summary>
        public Object getObjekt()
        {
            // Boxes the field that matches iTyp; for example, new cDbClass("x", 5L) has iTyp 3 and
            // yields a boxed long 5.
            switch (this.iTyp)
            {
                case 0:
                    return this.iInt;
                case 1:
                    return this.sString;
                case 2:
                    return this.bBuffer;
                case 3:
                    return this.lLong;
            }
            return null;
        }

        #region IComparable Members

        /// <summary>
        /// Orders by sSpalte with culture-sensitive string comparison; obj must be a cDbClass,
        /// otherwise the cast throws, and a null obj throws when its sSpalte is read.
        /// </summary>
        public int CompareTo(object obj)
        {
            cDbClass c1 = (cDbClass)obj;

            string c = this.sSpalte;
            string c1_s = c1.sSpalte;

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

    /// <summary>
    /// Abstrakte Klasse für DB-Funktionen
    /// </summary>
    abstract public class cDbConnector
    {
        public cDbConnector()
        {
        }

        /// <summary>
        /// Dataset zurückgeben
        /// </summary>
        abstract public System.Data.DataSet getDataSet(string SQL);

        /// <summary>
        /// Datensätze aktualisieren
        /// </summary>
        abstract public int Do_Sql(string SQL, System.Collections.ArrayList al);

        /// <summary>
        /// Datensätze auswählen
        /// </summary>
        abstract public System.Collections.ArrayList Select_Sql(string SQL, System.Collections.ArrayList alSel, System.Collections.ArrayList alPara);

        /// <summary>
        /// Nächste fortlaufende ID ermitteln
        /// </summary>
        abstract public string get_New_ID(string UO, int iObjektTyp);

        /// <summary>
        /// cDbConnectorAsa returns true only when a connection built from oSql.sDatabaseString
        /// opens.
        /// </summary>
        abstract public bool TestDatabase(tdSql oSql);

        /// <summary>
        /// In cDbConnectorAsa these index into the lists returned by get_allTables and
        /// get_allSpalte.
        /// </summary>
        abstract public string get_DatenbankTabelle(int iDatenbankTabelle);
        abstract public string get_DatenbankSpalte(int iDatenbankSpalte);

        abstract public System.Collections.ArrayList get_allTables();
        abstract public System.Collections.ArrayList get_allSpalte();

    }
}
