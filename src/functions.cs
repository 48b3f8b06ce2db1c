/*
 * Turns a string into a reversible text of numbers and back again. KryptPass writes the string's
 * character codes in reverse order, each followed by "*", then writes the codes of that text's
 * characters, again reversed, each followed by "-". DekryptPass undoes the two passes in the
 * opposite order. Both methods return empty input unchanged.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace auctionfinder
{
    public class functions
    {

        public functions()
        {
        }

        public string KryptPass(string txt)
        {
            string codes;
            string result;
            if (txt != "")
            {
                codes = "";
                result = "";
                // First pass, for example "ab" gives "98*97*".
                for (int n = txt.Length - 1; n >= 0; n--)
                {
                    codes += Convert.ToString((int)(txt[n]));
                    codes += "*";
                }
                // Second pass turns "98*97*" into "42-55-57-42-56-57-", and the trailing "-" is
                // what lets DekryptPass find the last number.
                for (int n = codes.Length - 1; n >= 0; n--)
                {
                    result += Convert.ToString((int)(codes[n]));
                    result += "-";
                }
                return result;
            }
            else
                return txt;
        }

        public string DekryptPass(string txt)
        {
            string codes;
            string result;
            int start;
            int idx;
            char tchar;
            if (txt != "")
            {
                start = 0;
                idx = txt.IndexOf("-", start);
                codes = "";
                result = "";
                while (idx > 0)
                {
                    tchar = (char)Convert.ToInt16(txt.Substring(start, idx - start));
                    // Prepending undoes the reversal of the second pass, rebuilding "98*97*" from
                    // the example.
                    codes = tchar + codes;
                    start = idx + 1;
                    idx = txt.IndexOf("-", start);
                }
                start = 0;
                idx = codes.IndexOf("*", start);
                while (idx > 0)
                {
                    tchar = (char)Convert.ToInt16(codes.Substring(start, idx - start));
                    result = tchar + result;
                    start = idx + 1;
                    idx = codes.IndexOf("*", start);
                }
                return result;
            }
            else
                return txt;
        }
    }
}
