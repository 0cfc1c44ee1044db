using System;
using System.Text;

namespace Excel2SMS.code
{
    public class PortalSecurity
    {
        /// <summary>
        /// Gives Turkish letters their ASCII look-alikes, so that an ASCII encoding keeps the text
        /// readable. Other characters stay.
        /// </summary>
        public static String ConvertASCII(String value)
        {
            StringBuilder text = new StringBuilder(value);
            String turkish = "çğıöşüÇĞİÖŞÜ", ascii = "cgiosuCGIOSU";
            for (int i = 0; i < turkish.Length; i++)
                text.Replace(turkish[i], ascii[i]);
            return text.ToString();
        }

        /// <summary>
        /// Keeps the digits of a phone number and returns its last length digits, or "" when it
        /// has fewer.
        /// </summary>
        public static String parseGSM(String gsmno, int length)
        {
            StringBuilder digits = new StringBuilder();
            foreach (char c in gsmno)
                if (c >= '0' && c <= '9')
                    digits.Append(c);
            return digits.Length < length ? "" : digits.ToString(digits.Length - length, length);
        }
    }
}
