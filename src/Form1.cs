using System;
using System.Collections;
using System.IO;
using System.Media;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace auctionfinder
{
    public partial class Form1 : Form
    {
        public About about;

        /// <summary>
        /// The portals, one auction each; its id is its index, which the tasks save as aukcja_id.
        /// </summary>
        public ArrayList aukcje = new ArrayList();

        public ArrayList _OPERACJE_ = new ArrayList();

        public ArrayList auctionList = new ArrayList();
        public ArrayList ukryteAukcje = new ArrayList();

        public string aukcjeHTML;
        public string dbPath;
        public string tasksPath;

        public int f4w, f4h, f4x, f4y, f4wPC, f4hPC, f4xPC, f4yPC;
        public bool popupActive;
        public Form4 popup;

        /// <summary>
        /// 1 stops the searching.
        /// </summary>
        public int stopFlag;
        public Random ranWait = new Random();

        public obslugaAukcji AuctionHandler;
        public Thread searchThread;

        public Form1(About about)
        {
            this.about = about;

            InitializeComponent();

            CheckForIllegalCrossThreadCalls = false;

            aukcje.Add(new auction(0, "allegro.pl", "allegro.pl", "http://allegro.pl/listing?string={search-phrase}&p={page}", "http://allegro.pl/uzytkownik/{user-id}?p={page}", ""));
            aukcje.Add(new auction(1, "ebay.com", "ebay.com", "http://www.ebay.com/sch/i.html?_nkw={search-phrase}&_pgn={page}", "http://www.ebay.com/sch/m.html?_ssn={user-id}&_pgn={page}", ""));
            aukcje.Add(new auction(2, "ebay.pl", "ebay.pl", "http://www.ebay.pl/sch/i.html?_nkw={search-phrase}&_pgn={page}", "http://www.ebay.pl/sch/m.html?_ssn={user-id}&_pgn={page}", ""));
            aukcje.Add(new auction(3, "otomoto.pl", "otomoto.pl", "http://otomoto.pl/szukaj?q={search-phrase}&page={page}", "http://otomoto.pl/konto/{user-id}?page={page}", ""));
            aukcje.Add(new auction(4, "olx.pl", "olx.pl", "http://olx.pl/oferty/q-{search-phrase}/?page={page}", "http://olx.pl/oferty/uzytkownik/{user-id}/?page={page}", ""));
            aukcje.Add(new auction(5, "mobile.de", "mobile.de", "http://suchen.mobile.de/fahrzeuge/search.html?q={search-phrase}&pageNumber={page}", "http://home.mobile.de/{user-id}?pageNumber={page}", ""));

            comboBox1.Items.AddRange(aukcje.ToArray());
            comboBox2.Items.AddRange(new object[] { "popup", "popup compact", "none" });
            comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = 0;

            dbPath = Path.Combine(Application.StartupPath, "db", "auctions.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(dbPath));
            tasksPath = Path.Combine(Application.StartupPath, "operacje.txt");

            AuctionHandler = new obslugaAukcji(about, this);

            this.Text = about.ver;
            label1.Text = about.jezyk[234];
            label2.Text = about.jezyk[235];
            checkBox1.Text = about.jezyk[236];
            label3.Text = about.jezyk[237];
            label4.Text = about.jezyk[238];
            label5.Text = about.jezyk[239];
            label6.Text = about.jezyk[240];
            label7.Text = about.jezyk[241] + " (" + about.jezyk[38] + ")";
            label8.Text = about.jezyk[242] + " (" + about.jezyk[38] + ")";
            label9.Text = about.jezyk[243];
            label10.Text = about.jezyk[244];
            button1.Text = about.jezyk[245];
            button2.Text = about.jezyk[57];
            button3.Text = about.jezyk[246];
            button4.Text = about.jezyk[247];
            button5.Text = about.jezyk[248];

            // The tasks saved when the window last closed, one getLine() a line.
            if (File.Exists(tasksPath))
            {
                foreach (string line in File.ReadAllLines(tasksPath))
                {
                    if (line == "") continue;
                    if (!about.PRO && _OPERACJE_.Count >= about.noProLimit) break;
                    operacja o = new operacja();
                    o.setFromLine(line);
                    _OPERACJE_.Add(o);
                    listBox1.Items.Add(o.getEtykieta());
                }
            }

            // The listings that saveDB and addToDB wrote, in their twelve "###" fields.
            if (about.uselocaldb == "true" && File.Exists(dbPath))
            {
                foreach (string line in File.ReadAllLines(dbPath))
                {
                    string[] p = line.Split(new string[] { "###" }, StringSplitOptions.None);
                    if (p.Length < 12) continue;
                    ArrayList photos = new ArrayList();
                    if (p[2] != "") photos.Add(p[2]);
                    auctionList.Add(new auctionObj(p[0], p[1], photos, p[3], p[4], p[5], p[6], p[7], (auction)aukcje[Convert.ToInt32(p[8])], Convert.ToBoolean(p[9]), p[10], p[11]));
                }
            }

            button10.Text = about.jezyk[225] + " (" + Convert.ToString(visibleElementCount()) + ")";
        }

        public string getParamFromLine(string param, string line)
        {
            return new operacja().getParamFromLine(param, line);
        }

        /// <summary>
        /// A line with ex true is an exception dump, shown only when pokazujwyjatkisystemowe is "true".
        /// </summary>
        public void addText(string txt, bool ex)
        {
            if (ex && about.pokazujwyjatkisystemowe != "true") return;
            // Under Mono a control touched from the search thread can hang the window.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string, bool>(addText), txt, ex);
                return;
            }
            textBox12.AppendText(DateTime.Now.ToString("HH:mm:ss") + " " + txt + Environment.NewLine);
        }

        /// <summary>
        /// The page at url as text, or "" on any failure.
        /// </summary>
        public string getUrlContent(string url)
        {
            try
            {
                WebRequest request = WebRequest.Create(url);
                int timeout;
                if (Int32.TryParse(about.httpwebrequesttimeout, out timeout)) request.Timeout = timeout;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                addText(ex.ToString(), true);
                return "";
            }
        }

        /// <summary>
        /// Called from the search thread after new listings; type is "" or "Blocked". It runs on
        /// the window's own thread.
        /// </summary>
        public void auctionFinderNotify(string taskLine, string type)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string, string>(auctionFinderNotify), taskLine, type);
                return;
            }
            button10.Text = about.jezyk[225] + " (" + Convert.ToString(visibleElementCount()) + ")";
            if (type != "") addText(getParamFromLine("etykieta", taskLine) + ": " + type, false);

            string sound = getParamFromLine("aukcja_dzwiek", taskLine);
            if (sound != "")
            {
                try
                {
                    new SoundPlayer(sound).Play();
                }
                catch (Exception ex)
                {
                    addText(ex.ToString(), true);
                }
            }

            string powiadom = getParamFromLine("aukcja_powiadom", taskLine);
            if (powiadom == "popup" || powiadom == "popup compact") showPopup(powiadom);
        }

        private void showPopup(string type)
        {
            if (popupActive)
            {
                popup.revalidateForm(type);
                return;
            }
            popup = new Form4(about, this, type);
            popupActive = true;
            popup.Show();
        }

        /// <summary>
        /// The visible listings as one page: a table row each for "table", a div each for "div".
        /// Form4 is the page's ObjectForScripting, so the hide link calls its hideElement.
        /// </summary>
        public string getAuctionHtml(string what, string template)
        {
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"><style>body{font:12px sans-serif} img{max-width:80px} td,div{padding:3px;border-bottom:1px solid #ddd}</style></head><body>");
            if (template == "table") html.Append("<table width=\"100%\">");
            foreach (auctionObj a in auctionList)
            {
                if (!a.visible) continue;
                string id = "a" + a.AuctionId;
                string photo = a.photos != null && a.photos.Count > 0 ? "<img src=\"" + a.photos[0] + "\">" : "";
                string title = "<a href=\"" + a.Link + "\" target=\"_blank\">" + a.tytul + "</a>";
                string hide = "<a href=\"javascript:;\" onclick=\"document.getElementById('" + id + "').style.display='none';window.external.hideElement('" + a.AuctionId + "','" + a.portal.portal + "');\">x</a>";
                string[] info = { a.Price, a.cena_z_dostawa, a.addinfo, a.time_to_end, a.purchased_items, a.user_id, a.portal.portal };
                if (template == "table")
                    html.Append("<tr id=\"" + id + "\"><td>" + photo + "</td><td>" + title + "</td><td>" + String.Join("</td><td>", info) + "</td><td>" + hide + "</td></tr>");
                else
                    html.Append("<div id=\"" + id + "\">" + photo + " " + title + " " + hide + "<br>" + String.Join(" | ", info) + "</div>");
            }
            if (template == "table") html.Append("</table>");
            return html.Append("</body></html>").ToString();
        }

        public int visibleElementCount()
        {
            int c = 0;
            foreach (auctionObj a in auctionList)
                if (a.visible) c++;
            return c;
        }

        public void clearDB()
        {
            auctionList.Clear();
            ukryteAukcje.Clear();
            if (File.Exists(dbPath)) File.WriteAllText(dbPath, "");
        }

        /// <summary>
        /// Each task in turn, round after round, until Stop sets stopFlag to 1.
        /// </summary>
        private void runTasks()
        {
            int searches = 0;
            while (stopFlag != 1 && _OPERACJE_.Count > 0)
            {
                for (int i = 0; i < _OPERACJE_.Count && stopFlag != 1; i++)
                {
                    if (!about.PRO && searches >= about.limitperRun)
                    {
                        addText(String.Format(about.jezyk[250], about.limitperRun), false);
                        stopFlag = 1;
                        break;
                    }
                    searches++;
                    operacja o = (operacja)_OPERACJE_[i];
                    try
                    {
                        AuctionHandler.start(o.getLine());
                        Thread.Sleep(ranWait.Next(Convert.ToInt32(o.czekaj_od_milisekund), Convert.ToInt32(o.czekaj_do_milisekund)));
                    }
                    catch (Exception ex)
                    {
                        addText(ex.ToString(), true);
                    }
                }
            }
        }

        private void fillUrl(object sender, EventArgs e)
        {
            auction a = (auction)comboBox1.SelectedItem;
            textBox2.Text = checkBox1.Checked ? a.userUrl : a.url;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (!about.PRO && _OPERACJE_.Count >= about.noProLimit)
            {
                addText(String.Format(about.jezyk[249], about.noProLimit), false);
                return;
            }
            auction a = (auction)comboBox1.SelectedItem;
            operacja o = new operacja(textBox1.Text, textBox9.Text, textBox10.Text, Convert.ToString(a.id), textBox2.Text, textBox3.Text,
                textBox4.Text, textBox5.Text, textBox6.Text, (string)comboBox2.SelectedItem, textBox11.Text, textBox7.Text, textBox8.Text);
            _OPERACJE_.Add(o);
            listBox1.Items.Add(o.getEtykieta());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0) return;
            new Edit(this, ((operacja)_OPERACJE_[listBox1.SelectedIndex]).getLine(), about).ShowDialog(this);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            int i = listBox1.SelectedIndex;
            if (i < 0) return;
            _OPERACJE_.RemoveAt(i);
            listBox1.Items.RemoveAt(i);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (searchThread != null && searchThread.IsAlive) return;
            stopFlag = 0;
            searchThread = new Thread(runTasks);
            searchThread.IsBackground = true;
            searchThread.Start();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            stopFlag = 1;
        }

        private void button10_Click(object sender, EventArgs e)
        {
            showPopup("popup");
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            stopFlag = 1;
            string[] lines = new string[_OPERACJE_.Count];
            for (int i = 0; i < lines.Length; i++) lines[i] = ((operacja)_OPERACJE_[i]).getLine();
            File.WriteAllLines(tasksPath, lines);
            about.Close();
        }
    }
}
