/*
 * Data holder that ties sName and sBeschreibung to a group and to a database table and column
 * given as strings. It displays and sorts itself by sName. iPos and sVariable are set only through
 * their properties and start at 0 and "".
 */
using System;

namespace de.obtenix.tools
{
    public class cFormular : System.IComparable
    {
        private string _sName = "";
        private string _sBeschreibung = "";
        private string _sGruppe = "";
        private string _sGruppenName = "";
        private string _sDBTabelle = "";
        private string _sDBSpalte = "";
        private string _sVariable = "";
        private int _iPos = 0;

        /// <summary>
        /// The parameter order differs from the field order: group, table, column, group name,
        /// name, description; iPos and sVariable keep their defaults.
        /// </summary>
        public cFormular(string __sGruppe, string __sDBTabelle, string __sDBSpalte, string __sGruppenName, string __sName, string __sBeschreibung)
        {
            this.sGruppe = __sGruppe;
            this.sDBTabelle = __sDBTabelle;
            this.sDBSpalte = __sDBSpalte;

            this.sGruppeName = __sGruppenName;

            this.sName = __sName;
            this.sBeschreibung = __sBeschreibung;
        }
        /// <summary>
        /// Leaves every string at "" and iPos at 0, for callers that fill the properties one by
        /// one.
        /// </summary>
        public cFormular()
        {
        }

        public override string ToString()
        {
            return this.sName;
        }

        #region get,set
        public int iPos
        {
            get { return _iPos; }
            set { _iPos = value; }
        }
        public string sVariable
        {
            get { return _sVariable; }
            set { _sVariable = value; }
        }
        public string sName
        {
            get { return _sName; }

            set { _sName = value; }
        }
        public string sBeschreibung
        {
            get { return _sBeschreibung; }
            set { _sBeschreibung = value; }
        }
        public string sGruppe
        {
            get { return _sGruppe; }
            set { _sGruppe = value; }
        }
        public string sGruppeName
        {
            get { return _sGruppenName; }
            set { _sGruppenName = value; }
        }
        public string sDBTabelle
        {
            get { return _sDBTabelle; }
            set { _sDBTabelle = value; }
        }
        public string sDBSpalte
        {
            get { return _sDBSpalte; }
            set { _sDBSpalte = value; }
        }
        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // obj must be a cFormular; a null or other object throws.
            cFormular c1 = (cFormular)obj;
            
            string c = this.sName;
            string c1_s = c1.sName;

            // Sorting uses sName alone, so entries with equal names compare 0 even if their group
            // or column differ.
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
}
