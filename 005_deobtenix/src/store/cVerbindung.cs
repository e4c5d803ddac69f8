/*
 * Holds a type label and a value as one connection entry. ToString joins them as "type: value", so
 * sTyp "Fax" and sValue "123" show as "Fax: 123".
 */
namespace de.obtenix.store
{
    public class cVerbindung
    {
        private string _sTyp = "";
        private string _sValue = "";

        public cVerbindung()
        {
        }

        public string sTyp
        {
            get
            {
                return _sTyp;
            }
            set
            {
                _sTyp = value;
            }

        }

        public string sValue
        {
            get
            {
                return _sValue;
            }
            set
            {
                _sValue = value;
            }
            
        }

        public override string ToString()
        {
            return sTyp + ": " + sValue;
        }
    }
}
