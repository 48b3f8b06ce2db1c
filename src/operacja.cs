/*
 * Holds one search operation's settings, all as strings, and turns them to and from a single line
 * in which each field sits between an opening and closing tag of its own name. getLine writes that
 * line; the string constructor and setFromLine read it back field by field through
 * getParamFromLine. Two fields have names other than their tags: AuctionId is stored as aukcja_id
 * and AuctionSound as aukcja_dzwiek.
 */
using System;

namespace auctionfinder
{
    class operacja
    {
        /// <summary>
        /// Label of the operation, returned by getEtykieta and shown as its list entry when Edit
        /// saves.
        /// </summary>
        public string etykieta;
        public string czekaj_od_milisekund;
        public string czekaj_do_milisekund;
        
        public string AuctionId;
        public string aukcja_url;
        public string aukcja_szukana_fraza;
        public string aukcja_stronicowanie;
        public string aukcja_cenaod;
        public string aukcja_cenado;
        public string aukcja_powiadom;
        public string AuctionSound;
        public string aukcja_czas_od;
        public string aukcja_czas_do;
        

        /// <summary>
        /// Leaves every field null; getLine still works then, since concatenating null adds
        /// nothing, giving empty values between the tags.
        /// </summary>
        public operacja()
        {

        }

        /// <summary>
        /// Takes the values in the same order as getLine writes its tags.
        /// </summary>
        public operacja(string etykieta,
                        string czekaj_od_milisekund,
                        string czekaj_do_milisekund,                        
                        string aukcja_id,
                        string aukcja_url,
                        string aukcja_szukana_fraza,
                        string aukcja_stronicowanie,
                        string aukcja_cenaod,
                        string aukcja_cenado,
                        string aukcja_powiadom,
                        string aukcja_dzwiek,
                        string aukcja_czas_od,
                        string aukcja_czas_do)       
        {
            this.etykieta = etykieta;
            this.czekaj_od_milisekund = czekaj_od_milisekund;
            this.czekaj_do_milisekund = czekaj_do_milisekund;
            this.AuctionId = aukcja_id;
            this.aukcja_url = aukcja_url;
            this.aukcja_szukana_fraza = aukcja_szukana_fraza;
            this.aukcja_stronicowanie = aukcja_stronicowanie;
            this.aukcja_cenaod = aukcja_cenaod;
            this.aukcja_cenado = aukcja_cenado;
            this.aukcja_powiadom = aukcja_powiadom;
            this.AuctionSound = aukcja_dzwiek;
            this.aukcja_czas_od = aukcja_czas_od;
            this.aukcja_czas_do = aukcja_czas_do;
        }

        /// <summary>
        /// Each field is searched from the start of the text, so the tags may come in any order,
        /// but each of the thirteen tags is expected to be present.
        /// </summary>
        public operacja(string txt)
        {
            etykieta         = getParamFromLine("etykieta", txt);
            czekaj_od_milisekund = getParamFromLine("czekaj_od_milisekund", txt);
            czekaj_do_milisekund = getParamFromLine("czekaj_do_milisekund", txt);
            AuctionId = getParamFromLine("aukcja_id", txt);
            aukcja_url = getParamFromLine("aukcja_url", txt);
            aukcja_szukana_fraza = getParamFromLine("aukcja_szukana_fraza", txt);
            aukcja_stronicowanie = getParamFromLine("aukcja_stronicowanie", txt);
            aukcja_cenaod = getParamFromLine("aukcja_cenaod", txt);
            aukcja_cenado = getParamFromLine("aukcja_cenado", txt);
            aukcja_powiadom = getParamFromLine("aukcja_powiadom", txt);
            AuctionSound = getParamFromLine("aukcja_dzwiek", txt);
            aukcja_czas_od = getParamFromLine("aukcja_czas_od", txt);
            aukcja_czas_do = getParamFromLine("aukcja_czas_do", txt);
        }


        public void setCzekaj_od_milisekund(string txt)
        {
            czekaj_od_milisekund = txt;
        }

        public string getCzekaj_od_milisekund()
        {
            return czekaj_od_milisekund;
        }

        public void setCzekaj_do_milisekund(string txt)
        {
            czekaj_do_milisekund = txt;
        }

        public string getCzekaj_do_milisekund()
        {
            return czekaj_do_milisekund;
        }

        public void setEtykieta(string txt)
        {
            etykieta = txt;
        }

        public string getEtykieta()
        {
            return etykieta;
        }

        /// <summary>
        /// Cuts out the text between the first opening tag of param and the first closing tag in
        /// the line. The tag adds two characters, '&lt;' and '&gt;', to the name, hence the +2 and
        /// -2. For param "a" and line "&lt;a&gt;12&lt;/a&gt;", the opening tag is at 0, the value
        /// starts at 0+1+2=3, and its length is 5-0-1-2=2, giving "12". A value holding its own
        /// closing tag is cut at it.
        /// </summary>
        public string getParamFromLine(string param, string line)
        {
            return line.Substring(line.IndexOf("<" + param + ">", 0) + param.Length + 2, line.IndexOf("</" + param + ">", 0) - line.IndexOf("<" + param + ">", 0) - param.Length - 2);
        }

        /// <summary>
        /// Overwrites all thirteen fields of an existing object, parsing exactly as the string
        /// constructor does.
        /// </summary>
        public void setFromLine(string txt)
        {
            etykieta = getParamFromLine("etykieta", txt);
            czekaj_od_milisekund = getParamFromLine("czekaj_od_milisekund", txt);
            czekaj_do_milisekund = getParamFromLine("czekaj_do_milisekund", txt);
            AuctionId = getParamFromLine("aukcja_id", txt);
            aukcja_url = getParamFromLine("aukcja_url", txt);
            aukcja_szukana_fraza = getParamFromLine("aukcja_szukana_fraza", txt);
            aukcja_stronicowanie = getParamFromLine("aukcja_stronicowanie", txt);
            aukcja_cenaod = getParamFromLine("aukcja_cenaod", txt);
            aukcja_cenado = getParamFromLine("aukcja_cenado", txt);
            aukcja_powiadom = getParamFromLine("aukcja_powiadom", txt);
            AuctionSound = getParamFromLine("aukcja_dzwiek", txt);
            aukcja_czas_od = getParamFromLine("aukcja_czas_od", txt);
            aukcja_czas_do = getParamFromLine("aukcja_czas_do", txt);
        }

        /// <summary>
        /// Tags are joined with no separator; Edit splits this form into one field per line and
        /// joins the lines back before parsing.
        /// </summary>
        public string getLine()
        {
            string txt = "<etykieta>" + etykieta + "</etykieta>";
            txt += "<czekaj_od_milisekund>" + czekaj_od_milisekund + "</czekaj_od_milisekund>";
            txt += "<czekaj_do_milisekund>" + czekaj_do_milisekund + "</czekaj_do_milisekund>";
            txt += "<aukcja_id>" + AuctionId + "</aukcja_id>";
            txt += "<aukcja_url>" + aukcja_url + "</aukcja_url>";
            txt += "<aukcja_szukana_fraza>" + aukcja_szukana_fraza + "</aukcja_szukana_fraza>";
            txt += "<aukcja_stronicowanie>" + aukcja_stronicowanie + "</aukcja_stronicowanie>";
            txt += "<aukcja_cenaod>" + aukcja_cenaod + "</aukcja_cenaod>";
            txt += "<aukcja_cenado>" + aukcja_cenado + "</aukcja_cenado>";
            txt += "<aukcja_powiadom>" + aukcja_powiadom + "</aukcja_powiadom>";
            txt += "<aukcja_dzwiek>" + AuctionSound + "</aukcja_dzwiek>";
            txt += "<aukcja_czas_od>" + aukcja_czas_od + "</aukcja_czas_od>";
            txt += "<aukcja_czas_do>" + aukcja_czas_do + "</aukcja_czas_do>";
            return txt;
        }
    }
}
