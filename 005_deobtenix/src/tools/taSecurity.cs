/*
 * Provides a reversible character shift for strings (Encrypt and Decrypt) and a format check for
 * keys made of four '-' separated groups. Check_Key relies on getTotalChecksum, which reduces a
 * number to a single digit, and on getAlpha, which turns that digit into a letter.
 */
using System;

namespace de.obtenix.tools
{
    public class taSecurity
    {
        public taSecurity()
        {
            
        }

        /// <summary>
        /// Adds 100 plus the character's position to each character code, so "AB" becomes the codes
        /// 165 and 167; Decrypt subtracts the same amounts. Empty input returns "".
        /// </summary>
        public static String Encrypt(String strValue)
        {	
	        int i;
	        String strReturn = "";
	        int intAsc;
	        int intSalt;

	        intSalt = 100;

	        for (i = 0; i < strValue.Length; i++)
	        {
                intAsc = strValue[i] + i + intSalt;
                strReturn = strReturn + Convert.ToChar(intAsc).ToString();
	        }
	        return strReturn;
        }
        public static String Decrypt(String strValue)
        {	
	        int i;
	        string strReturn = "";
	        int intAsc;
	        int intSalt;

	        intSalt = 100;

	        for (i = 0; i < strValue.Length; i++)
	        {
                // If a result falls below 0, for example for text not produced by Encrypt,
                // Convert.ToChar throws OverflowException.
                intAsc = strValue[i] - i - intSalt;
                strReturn = strReturn + Convert.ToChar(intAsc).ToString();
	        } 
	        return strReturn;
        } 
        /// <summary>
        /// Sums the decimal digits repeatedly until one digit remains, so the result is 0 to 9: 987
        /// → 24 → 6. Negative input is made positive first; long.MinValue stays negative after
        /// negation, and its '-' sign makes Convert.ToInt64 throw.
        /// </summary>
        public static long getTotalChecksum(long iZahl)
        {
            if (iZahl < 0)
            {
                iZahl = iZahl * -1;
            }
            String sZahl;
            long ret;
            sZahl = iZahl.ToString();
            
            ret = 0;

            for (int i = 0; i < sZahl.Length; i++)
            {
                String sTag;
                long iTag;

                sTag = sZahl.Substring(i, 1);
                iTag = System.Convert.ToInt64(sTag);
                
                ret = ret + iTag;
            }
            if (ret.ToString().Length > 1)
            {
                ret = getTotalChecksum(ret);
            }
            return ret;
        }
        public static String getAlpha(long iValue)
        {
            // Digits 0 to 9 map to 'A' to 'J', e.g. 6 → 'G'.
            int ret = System.Convert.ToInt32(iValue) + 65;
            
            return Convert.ToChar(ret).ToString();
        }
        /// <summary>
        /// Needs at least four groups of at least four characters each; extra groups are ignored.
        /// The fourth character of groups 1 to 3 must be the letter derived from the hash of that
        /// group's first three characters. The fourth character of group 4 is derived from the
        /// hashes of whole groups 1 to 3, including their letters, plus group 4's first three
        /// characters. Too few groups, short groups or null throw inside the try and give false.
        /// </summary>
        public static Boolean Check_Key(String sKey)
        {
            try
            {
                String[] sKeys;

                String s1;
                String s2;
                String s3;
                String s4;
                int i1;
                int i2;
                int i3;
                int i4;
                int tot;


                sKeys = sKey.Split('-');
                s1 = sKeys[0];
                s2 = sKeys[1];
                s3 = sKeys[2];
                s4 = sKeys[3];

                if (s1.Substring(3, 1) != getAlpha(getTotalChecksum(System.Convert.ToInt64(s1.Substring(0, 3).GetHashCode()))))
                {
                    return false;
                }
                if (s2.Substring(3, 1) != getAlpha(getTotalChecksum(System.Convert.ToInt64(s2.Substring(0, 3).GetHashCode()))))
                {
                    return false;
                }
                if (s3.Substring(3, 1) != getAlpha(getTotalChecksum(System.Convert.ToInt64(s3.Substring(0, 3).GetHashCode()))))
                {
                    return false;
                }

                // These are String.GetHashCode values of the running framework, so the expected
                // letters depend on that implementation.
                i1 = s1.GetHashCode();
                i2 = s2.GetHashCode();
                i3 = s3.GetHashCode();
                i4 = s4.Substring(0, 3).GetHashCode();

                // In the default unchecked context the int sum wraps on overflow before it is
                // widened to long.
                tot = i1 + i2 + i3 + i4;

                if (getAlpha(getTotalChecksum(System.Convert.ToInt64(tot))) != s4.Substring(3, 1))
                {
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
