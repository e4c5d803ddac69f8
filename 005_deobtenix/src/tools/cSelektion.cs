namespace de.obtenix.tools
{
    /// <summary>
    /// Klasse für die Bereitstellung der Subselektionen (je nach Reports)
    /// </summary>
    public class cSelektion
    {
        /// <summary>
        /// The constructor leaves sId empty; it must be assigned separately.
        /// </summary>
        public string sId = "";
        public string sSpalte = "";
        public string sName = "";

        public cSelektion(string _sSpalte, string _sName)
        {
            sSpalte = _sSpalte;
            sName = _sName;
        }

        /// <summary>
        /// Shows the name; the column stays hidden.
        /// </summary>
        public override string ToString()
        {
            return sName;
        }

    }

}
