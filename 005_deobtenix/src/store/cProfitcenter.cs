/*
 * Pairs a display name with a database string, both set through the constructor and changeable
 * later. ToString returns only the name, so a list or combo box bound to these objects shows the
 * name while the database value stays attached.
 */
namespace de.obtenix.store
{
    public class cProfitcenter
    {
        private string _sName = "";
        private string _sDatabase = "";

        public cProfitcenter(string __sName, string __sDatabase)
        {
            sName = __sName;
            sDatabase = __sDatabase;
        }

        public string sName
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }
        }

        public string sDatabase
        {
            get
            {
                return _sDatabase;
            }
            set
            {
                _sDatabase = value;
            }
        }

        public override string ToString()
        {
            return sName;
        }
    }
}
