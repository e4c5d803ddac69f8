/*
 * Small data classes used as list and lookup items. cAdressCollection wraps an untyped list of
 * cEAdresse and joins their display texts. cAnwendung and cAP sort by sName, and cDefault is a
 * read-only triple. cDictionary keeps int-to-string and string-to-int entries in one
 * DictionaryBase table. cEAdresse can resolve its sObjekt from its address through tdFunction, and
 * cEmail is a plain settable holder.
 */
using System;
using System.Collections.Generic;

namespace de.obtenix.tools
{
    public class cAdressCollection
    {
        /// <summary>
        /// An untyped list; ToString casts each element to cEAdresse, so an element of another type
        /// throws there.
        /// </summary>
        public System.Collections.ArrayList alAdresse = new System.Collections.ArrayList();

        public cAdressCollection()
        {
        }

        public override string ToString()
        {
            string strText = "";
            // Appends each address text followed by ";", so "A" and "B" give "A;B;" and an empty
            // list gives "".
            foreach (cEAdresse o_cEAdresse in alAdresse)
            {
                strText = strText + o_cEAdresse.ToString() + ";";
            }

            return strText;
        }
    }

    public class cAnwendung : System.IComparable
    {
        private string _sName = "";
        private string _sPfad = "";

        public cAnwendung()
        {
        }

        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }
        public string sPfad
        {
            get { return _sPfad; }
            set { _sPfad = value; }
        }

        public override string ToString()
        {
            return this.sName;
        }

        /// <summary>
        /// Orders by sName, the same text ToString shows; obj must be a cAnwendung.
        /// </summary>
        public int CompareTo(object obj)
        {
            cAnwendung c1 = (cAnwendung)obj;

            string c = this.sName;
            string c1_s = c1.sName;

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
    }

    public class cAP : System.IComparable
    {
        private string _sObjekt = "";
        private string _sName = "";
        private string _sAbteilung = "";

        public cAP()
        {
        }

        public string sObjekt
        {
            get { return _sObjekt; }
            set { _sObjekt = value; }
        }
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }
        public string sAbteilung
        {
            get { return _sAbteilung; }
            set { _sAbteilung = value; }
        }

        /// <summary>
        /// Sorts by sName alone; sObjekt and sAbteilung do not break ties.
        /// </summary>
        public int CompareTo(object obj)
        {
            cAP c1 = (cAP)obj;

            string c = this.sName;
            string c1_s = c1.sName;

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
    }

    public class cDefault
    {
        private int _iTyp = -1;
        private string _sValue = "";
        private string _sFObjekt = "";

        /// <summary>
        /// Values are set once here and are exposed read-only afterwards.
        /// </summary>
        public cDefault(int __iTyp, string __sValue, string __sFObjekt)
        {
            this._iTyp = __iTyp;
            this._sValue = __sValue;
            this._sFObjekt = __sFObjekt;
        }

        public int iTyp
        {
            get { return _iTyp; }
        }
        public string sValue
        {
            get { return _sValue; }
        }
        public string sFObjekt
        {
            get { return _sFObjekt; }
        }

        public override string ToString()
        {
            return this.sValue;
        }
    }

    /// <summary>
    /// Both indexers share one underlying table, so Keys and Values can mix int and string entries.
    /// </summary>
    public class cDictionary : System.Collections.DictionaryBase
    {
        public cDictionary()
        {
        }

        public string this[int key]
        {
            // A missing int key returns null.
            get { return (string)Dictionary[key]; }
            set { Dictionary[key] = value; }
        }
        public int this[string skey]
        {
            get
            {
                try
                {
                    // A missing key gives null, whose unboxing throws and is turned into -1; so -1
                    // also means not found and cannot be told apart from a stored -1.
                    return (int)Dictionary[skey];
                }
                catch (Exception)
                {
                    return -1;
                }
            }
            set { Dictionary[skey] = value; }
        }
        public System.Collections.ICollection Keys
        {
            get { return Dictionary.Keys; }
        }
        public System.Collections.ICollection Values
        {
            get { return Dictionary.Values; }
        }

        public void Add(int key, string value)
        {
            // Unlike the indexer setters, which overwrite, Add throws when the key already exists.
            Dictionary.Add(key, value);
        }
    }

    public class cEAdresse
    {
        private string _sAdresse = "";
        private string _sName = "";
        private string _sObjekt = "";
        private bool _bDelete = false;

        public cEAdresse()
        {
        }
        public cEAdresse(string __sName, string __sAdresse)
        {
            this.sAdresse = __sAdresse;
            this.sName = __sName;
            // This constructor fills sObjekt through tdFunction.get_Objekt_Email for the address;
            // the three-argument constructor takes sObjekt as given and skips the lookup.
            get_Objekt();
        }
        public cEAdresse(string __sName, string __sAdresse, string __sObjekt)
        {
            this.sAdresse = __sAdresse;
            this.sName = __sName;
            this.sObjekt = __sObjekt;
        }

        public bool bDelete
        {
            get { return _bDelete; }
            set { _bDelete = value; }
        }
        public string sObjekt
        {
            get { return _sObjekt; }
            set { _sObjekt = value; }
        }
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }
        public string sAdresse
        {
            get { return _sAdresse; }
            set { _sAdresse = value; }
        }

        /// <summary>
        /// Can be called again after sAdresse changes, to refresh sObjekt.
        /// </summary>
        public void get_Objekt()
        {
            this.sObjekt = de.obtenix.database.tdFunction.get_Objekt_Email(this.sAdresse);
        }

        public override string ToString()
        {
            // Prefers sName, then sAdresse, then ""; both must be non-null, because their Length
            // is read.
            if (this.sName.Length > 0)
            {
                return this.sName;
            }
            if (this.sAdresse.Length > 0)
            {
                return this.sAdresse;
            }
            return "";
        }
    }

    /// <summary>
    /// Numeric fields start at 0 and strings at ""; nothing is validated or derived.
    /// </summary>
    public class cEmail
    {
        private string _sObjekt = "";
        private string _sSZeit = "";
        private string _sEZeit = "";
        private string _sBObjekt = "";
        private string _sTitel = "";
        private string _sInhalt = "";
        private int _iAttach = 0;
        private string _sHTML = "";
        private int _iStatus = 0;
        private int _iTreeId = 0;
        private string _sMailFrom = "";
        private string _sSendeFach = "";

        public cEmail()
        {
        }

        public string sMailFrom
        {
            get { return _sMailFrom; }
            set { _sMailFrom = value; }
        }
        public string sObjekt
        {
            get { return _sObjekt; }
            set { _sObjekt = value; }
        }
        public string sSZeit
        {
            get { return _sSZeit; }
            set { _sSZeit = value; }
        }
        public string sEZeit
        {
            get { return _sEZeit; }
            set { _sEZeit = value; }
        }
        public string sBObjekt
        {
            get { return _sBObjekt; }
            set { _sBObjekt = value; }
        }
        public string sTitel
        {
            get { return _sTitel; }
            set { _sTitel = value; }
        }
        public string sInhalt
        {
            get { return _sInhalt; }
            set { _sInhalt = value; }
        }
        public int iAttach
        {
            get { return _iAttach; }
            set { _iAttach = value; }
        }
        public string sHTML
        {
            get { return _sHTML; }
            set { _sHTML = value; }
        }
        public int iStatus
        {
            get { return _iStatus; }
            set { _iStatus = value; }
        }
        public int iTreeId
        {
            get { return _iTreeId; }
            set { _iTreeId = value; }
        }
        public string sSendeFach
        {
            get { return _sSendeFach; }
            set { _sSendeFach = value; }
        }
    }
}
