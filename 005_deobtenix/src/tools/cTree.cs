/*
 * Describes one tree entry with a byte buffer, an id, a name, two path strings and a node count,
 * all plainly settable. ToString shows the name, while sorting orders entries by strFullPath_w,
 * not by strFullPath or the name.
 */
using System;

namespace de.obtenix.tools
{
    public class cTree : IComparable
    {
        private byte[] _buffer;
        private string _strObjekt = "";
        private int _intID = -1;
        private string _strName = "";
        private string _strFullPath = "";
        private string _strFullPath_w = "";
        private int _iTreeNodes = 0;

        public cTree()
        {
        }

        public override string ToString()
        {
            return strName;
        }

        #region Eigenschaften

        public byte[] bufTree
        {
            get
            {
                // Returns the stored array itself, so changes made through the returned reference
                // are visible in this object.
                return _buffer;
            }
            set
            {
                _buffer = value;
            }

        }

        public int iTreeNodes
        {
            get
            {
                return _iTreeNodes;
            }
            set
            { 
                 _iTreeNodes = value;
            }

        }

        public string strObjekt
        {
            get
            {
                return _strObjekt;
            }
            set
            {
                _strObjekt = value;
            }

        }

        public int intID
        {
            get
            {
                return _intID;
            }
            set
            {
                _intID = value;
            }
            
        }

        public string strName
        {
            get 
            {
                return _strName;
            }
            set
            {
                _strName = value;
            }

        }

        public string strFullPath
        {
            get
            {
                return _strFullPath;
            }
            set
            {
                _strFullPath = value;
            }

        }

        public string strFullPath_w
        {
            get
            {
                return _strFullPath_w;
            }
            set
            {
                _strFullPath_w = value;
            }

        }

        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Throws InvalidCastException for an argument that is not a cTree.
            cTree oTree = (cTree)obj;

            // If this object's strFullPath_w is null and the other's is not, s1.CompareTo throws
            // NullReferenceException.
            string s1 = this.strFullPath_w;
            string s2 = oTree.strFullPath_w;

            if (s1 == s2)
            {
                return 0;
            }
            else if (s1.CompareTo(s2) < 0)
            {
                return -1;
            }

            return 1;
        }

        #endregion
    }
}
