/*
 * Holds one found auction: its id, portal, description, links, logo and two further fields, exp
 * and Value, that the constructor leaves null.
 */
using System;

namespace auctionfinder
{
    public class auction
    {
        private int id_;
        private string portal_;
        private string desc_;
        private string url_;
        private string exp_;
        private string logo_;
        private string Text_;
        private string userUrl_;
        private object Value_;
        public int id { get { return id_; } set { id_ = value; } }
        public string portal { get { return portal_; } set { portal_ = value; } }
        public string desc { get { return desc_; } set { desc_ = value; } } 
        public string url { get { return url_; } set { url_ = value; } } 
        public string exp { get { return exp_; } set { exp_ = value; } } 
        public string logo { get { return logo_; } set { logo_ = value; } } 
        public string Text { get { return Text_; } set { Text_ = value; } } 
        public string userUrl { get { return userUrl_; } set { userUrl_ = value; } } 
        public Object Value { get { return Value_; } set { Value_ = value; } }

        /// <summary>
        /// List controls show an auction through ToString, which returns Text; the constructor sets
        /// Text to the description, so that is what appears until Text is changed.
        /// </summary>
        public override string ToString() { return Text; }
        public auction(int id, string portal, string desc, string url, string userUrl, string logo) { this.id = id; this.portal = portal; this.desc = desc; this.url = url; this.userUrl = userUrl; this.Text = desc; this.logo = logo; }
    }
}
