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
            string zmienna;
            string zmienna_zwr;
            if (txt != "")
            {
                zmienna = "";
                zmienna_zwr = "";
                for (int n = txt.Length - 1; n >= 0; n--)
                {
                    zmienna += Convert.ToString((int)(txt[n]));
                    zmienna += "*";
                }
                for (int n = zmienna.Length - 1; n >= 0; n--)
                {
                    zmienna_zwr += Convert.ToString((int)(zmienna[n]));
                    zmienna_zwr += "-";
                }
                return zmienna_zwr;
            }
            else
                return txt;
        }

        public string DekryptPass(string txt)
        {
            string zmienna;
            string zmienna_zwr;
            int start;
            int idx;
            char tchar;
            if (txt != "")
            {
                start = 0;
                idx = txt.IndexOf("-", start);
                zmienna = "";
                zmienna_zwr = "";
                while (idx > 0)
                {
                    tchar = (char)Convert.ToInt16(txt.Substring(start, idx - start));
                    zmienna = tchar + zmienna;
                    start = idx + 1;
                    idx = txt.IndexOf("-", start);
                }
                start = 0;
                idx = zmienna.IndexOf("*", start);
                while (idx > 0)
                {
                    tchar = (char)Convert.ToInt16(zmienna.Substring(start, idx - start));
                    zmienna_zwr = tchar + zmienna_zwr;
                    start = idx + 1;
                    idx = zmienna.IndexOf("*", start);
                }
                return zmienna_zwr;
            }
            else
                return txt;
        }
    }
}
