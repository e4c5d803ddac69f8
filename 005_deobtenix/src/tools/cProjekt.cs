/*
 * Pairs a numeric id with a name. The id starts at -1 until set, and ToString returns the name so
 * lists show it.
 */
namespace de.obtenix.tools
{
    public class cProjekt
    {
        private int _iId = -1;
        private string _sName = "";

        public cProjekt()
        {
        }

        public int iId
        {
            get
            {
                return _iId;
            }
            set
            {
                _iId = value;
            }
            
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

        public override string ToString()
        {
            return sName;
        }
    
    }
}
