/*
 * A read-only pair of a name and an integer value, both set once by the constructor. ToString
 * returns the name, so a list shows names while the value stays attached.
 */
namespace de.obtenix.tools
{
    public class cTimeStep
    {
        private string _sName = "";
        private int _iValue = -1;

        public cTimeStep(string __sName, int __iValue)
        {
            _sName = __sName;
            _iValue = __iValue;
        }

        public string sName
        {
            get
            {
                return _sName;
            }

        }

        public int iValue
        {
            get
            {
                return _iValue;
            }

        }

        public override string ToString()
        {
            return sName;
        }

    }
}
