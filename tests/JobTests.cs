/*
 * Drives the program end to end through xUnit facts. Each fact builds an About, hands it to a
 * Form1 window, then acts through controls, click handlers named as strings, or a whole search
 * run. It checks both the in-memory lists and what a later Form1 or About reads back. Several
 * facts close a window and then build a new Form1 from a new About, which proves that tasks,
 * listings and settings outlive a restart. The facts share files in App.Dir, so the ini fact
 * restores its file in a finally block.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using auctionfinder;
using Xunit;

namespace auctionfinder.Tests
{
    /// <summary>
    /// One short test a job, through the classes as the program joins them.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Checks the startup path. The About from App.Fresh carries the language, the
        /// local-database flag and text entry 225. Form1 takes its caption from about.ver and shows
        /// the listing count, zero here, after the button10 label.
        /// </summary>
        [Fact]
        public void StartLoadsSettingsAndLanguageIntoTheMainWindow()
        {
            About about = App.Fresh();
            Assert.Equal("en", about.lang);
            Assert.Equal("true", about.uselocaldb);
            Assert.Equal("Show listings", about.jezyk[225]);
            Assert.StartsWith("Auction Finder v.: ", about.ver);
            using (Form1 f1 = new Form1(about))
            {
                Assert.Equal(about.ver, f1.Text);
                Assert.Equal("Show listings (0)", f1.button10.Text);
            }
        }

        /// <summary>
        /// Adds a task through the window's own controls and then restarts. The second Form1 gets a
        /// new About rather than App.Fresh, so it can only see what the first window stored.
        /// </summary>
        [Fact]
        public void TaskAddedInTheWindowIsKeptAcrossARestart()
        {
            Form1 f1 = new Form1(App.Fresh());
            f1.Show();
            App.Get<TextBox>(f1, "textBox1").Text = "bikes";
            // Index 4 picks the portal whose URL template, with its {search-phrase} and {page}
            // placeholders, the asserted line expects in aukcja_url.
            App.Get<ComboBox>(f1, "comboBox1").SelectedIndex = 4;
            App.Get<TextBox>(f1, "textBox3").Text = "rower";
            App.Click(f1, "button1_Click");
            // getLine writes a task as a run of tagged fields. The same string is compared after
            // the restart, so any field that is lost or reordered on save fails the test.
            string line = ((operacja)f1._OPERACJE_[0]).getLine();
            Assert.Equal(new object[] { "bikes" }, new ArrayList(f1.listBox1.Items).ToArray());
            Assert.Contains("<aukcja_id>4</aukcja_id><aukcja_url>http://olx.pl/oferty/q-{search-phrase}/?page={page}</aukcja_url><aukcja_szukana_fraza>rower</aukcja_szukana_fraza>", line);
            // The restart check below relies on this close having stored both the task and its
            // listBox1 label.
            f1.Close();

            using (Form1 again = new Form1(new About()))
            {
                Assert.Equal(line, ((operacja)again._OPERACJE_[0]).getLine());
                Assert.Equal("bikes", again.listBox1.Items[0]);
            }
        }

        [Fact]
        public void EditSavesTheChangedTaskAndCancelKeepsIt()
        {
            // Checks both Edit buttons on one task, and that a save still works when the text has
            // no final newline.
            About about = App.Fresh();
            using (Form1 f1 = new Form1(about))
            {
                f1._OPERACJE_.Add(App.Task(0, "http://x/{page}", label: "bikes"));
                f1.listBox1.Items.Add("bikes");
                f1.listBox1.SelectedIndex = 0;
                string line = ((operacja)f1._OPERACJE_[0]).getLine();

                // Edit gets the window and the task line. uiButton8 discards the text, so the
                // replaced box contents must leave the stored line unchanged.
                Edit cancelled = new Edit(f1, line, about);
                App.Get<RichTextBox>(cancelled, "richTextBox1").Text = "<etykieta>gone</etykieta>\n";
                App.Click(cancelled, "uiButton8_Click");
                Assert.Equal(line, ((operacja)f1._OPERACJE_[0]).getLine());

                Edit edit = new Edit(f1, line, about);
                RichTextBox box = App.Get<RichTextBox>(edit, "richTextBox1");
                // The replacements work on whole tags, which keeps the one-field-per-line layout
                // that Edit builds.
                box.Text = box.Text.Replace("<etykieta>bikes</etykieta>", "<etykieta>bicycles</etykieta>").Replace(">rower<", ">rower miejski<");
                // uiButton2 saves. The changed label must reach both the operacja at index 0 and
                // row 0 of listBox1.
                App.Click(edit, "uiButton2_Click");
                operacja o = (operacja)f1._OPERACJE_[0];
                Assert.Equal("bicycles", o.etykieta);
                Assert.Equal("rower miejski", o.aukcja_szukana_fraza);
                Assert.Equal("bicycles", f1.listBox1.Items[0]);

                // The text's last newline deleted: the last line is still saved.
                Edit unterminated = new Edit(f1, o.getLine(), about);
                box = App.Get<RichTextBox>(unterminated, "richTextBox1");
                // TrimEnd drops only trailing newlines, so the edited text ends without a
                // terminator while aukcja_czas_do changes from 0 to 9.
                box.Text = box.Text.TrimEnd('\n').Replace(">0</aukcja_czas_do>", ">9</aukcja_czas_do>");
                App.Click(unterminated, "uiButton2_Click");
                Assert.Equal("9", ((operacja)f1._OPERACJE_[0]).aukcja_czas_do);
            }
        }

        [Fact]
        public void RunFindsTheListingsOfThePageAndOpensThePopup()
        {
            About about = App.Fresh();
            // A limitperRun of 1 stops the run after one search and makes the run log the
            // free-version message checked below.
            about.limitperRun = 1;
            using (Pages pages = new Pages())
            using (Form1 f1 = new Form1(about))
            {
                // Pages answers requests for each path and query in Content at pages.Url. One
                // article has a comma price and one a dot price, and both come back unchanged.
                pages.Content["/a?p=1"] = App.AllegroPage(1, App.Article("61", "Rower górski", "450,00"), App.Article("62", "Rower BMX", "99.99"));
                f1._OPERACJE_.Add(App.Task(0, pages.Url + "/a?p={page}", notify: "popup"));
                f1.Show();
                // App.Run performs a full run over _OPERACJE_. The popup notify setting of the
                // task is what should open f1.popup.
                App.Run(f1);

                Assert.Equal(2, f1.auctionList.Count);
                auctionObj first = (auctionObj)f1.auctionList[0], second = (auctionObj)f1.auctionList[1];
                // The link is built from the portal's own host and the article id, not from the
                // local server address the page came from.
                Assert.Equal(new[] { "61", "Rower górski", "450,00", "http://allegro.pl/oferta-61.html" }, new[] { first.AuctionId, first.tytul, first.Price, first.Link });
                Assert.Equal(new[] { "62", "Rower BMX", "99.99" }, new[] { second.AuctionId, second.tytul, second.Price });
                Assert.True(f1.popupActive);
                Assert.True(f1.popup.Visible);
                Assert.Equal("Show listings (2)", f1.button10.Text);
                Assert.Contains("The free version stops a run after 1 searches.", App.Log(f1));
                f1.popup.Close();
            }
        }

        [Fact]
        public void PopupHidesRestoresAndClearsListings()
        {
            About about = App.Fresh();
            using (Form1 f1 = new Form1(about))
            {
                // addAuctionToDB adds to f1.auctionList and writes to f1.dbPath. Both listings
                // have id 61 but belong to aukcje[0] and aukcje[4], so hiding must match on the id
                // and the portal together.
                obslugaAukcji handler = new obslugaAukcji(about, f1);
                handler.addAuctionToDB(new auctionObj("61", "l", null, "Rower", "", "450,00", "", "", (auction)f1.aukcje[0], true, "-", "-"));
                handler.addAuctionToDB(new auctionObj("61", "l", null, "Sofa", "", "850", "", "", (auction)f1.aukcje[4], true, "-", "-"));
                Form4 popup = new Form4(about, f1, "popup");
                popup.Show();
                auctionObj rower = (auctionObj)f1.auctionList[0];

                // The auto reload touches the page, so it runs on the window's thread.
                int reloadThread = 0;
                // Elapsed records which thread ran it. With the 50 ms interval, PumpUntil keeps
                // the message loop turning until the value is set or its limit of 5 passes.
                popup.timer.Elapsed += (s, e) => reloadThread = Thread.CurrentThread.ManagedThreadId;
                popup.timer.Interval = 50;
                App.PumpUntil(() => reloadThread != 0, 5);
                // The thread matches the test's own UI thread, so the timer raises its event on
                // the window's thread and not on a pool thread.
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, reloadThread);

                // Only the listing of the named portal is hidden. The other listing with the same
                // id stays visible, which proves the portal match.
                popup.hideElement("61", "allegro.pl");
                Assert.False(rower.visible);
                Assert.True(((auctionObj)f1.auctionList[1]).visible);
                Assert.Equal(new object[] { rower }, f1.ukryteAukcje.ToArray());
                // The stored file records visibility as a ###False### field, so a hide is saved at
                // once.
                Assert.Contains("###False###", File.ReadAllText(f1.dbPath));

                // menuItem11 makes every hidden listing visible again and empties ukryteAukcje.
                App.Click(popup, "menuItem11_Click");
                Assert.True(rower.visible);
                Assert.Empty(f1.ukryteAukcje);

                // button1 clears both the list and the database file, leaving the file empty
                // rather than deleting it.
                App.Click(popup, "button1_Click");
                Assert.Empty(f1.auctionList);
                Assert.Equal("", File.ReadAllText(f1.dbPath));
                popup.Close();
            }
        }

        [Fact]
        public void LocalDatabaseIsReadBackWhenTheWindowOpens()
        {
            About about = App.Fresh();
            using (Form1 f1 = new Form1(about))
            {
                obslugaAukcji handler = new obslugaAukcji(about, f1);
                handler.addAuctionToDB(new auctionObj("61", "http://allegro.pl/61", new ArrayList { "http://img/1.jpg" }, "Rower", "jan", "450,00", "470,00", "Buy now", (auction)f1.aukcje[0], true, "2 dni", "3"));
                handler.addAuctionToDB(new auctionObj("96", "http://www.mobile.de/96", null, "Golf", "Berg", "14500", "", "", (auction)f1.aukcje[5], true, "-", "-"));
            }
            // A new About and Form1 read the file back. Each of the eleven fields, the first photo
            // and the portal name must survive the round trip.
            using (Form1 f1 = new Form1(new About()))
            {
                auctionObj a = (auctionObj)f1.auctionList[0];
                Assert.Equal(2, f1.auctionList.Count);
                Assert.Equal(new[] { "61", "http://allegro.pl/61", "http://img/1.jpg", "Rower", "jan", "450,00", "470,00", "Buy now", "allegro.pl", "2 dni", "3" },
                    new[] { a.AuctionId, a.Link, (string)a.photos[0], a.tytul, a.user_id, a.Price, a.cena_z_dostawa, a.addinfo, a.portal.portal, a.time_to_end, a.purchased_items });
                Assert.Equal("mobile.de", ((auctionObj)f1.auctionList[1]).portal.portal);

                a.visible = false;
                // saveDB rewrites the whole file from auctionList, so this edit in memory reaches
                // disk.
                new obslugaAukcji(f1.about, f1).saveDB();
            }
            using (Form1 f1 = new Form1(new About()))
            {
                Assert.False(((auctionObj)f1.auctionList[0]).visible);
                // Two listings are stored with one of them hidden, so the button counts only
                // visible ones: (1).
                Assert.Equal("Show listings (1)", f1.button10.Text);
                // After clearDB the next start must load no listings.
                f1.clearDB();
            }
            using (Form1 f1 = new Form1(new About()))
                Assert.Empty(f1.auctionList);
        }

        [Fact]
        public void SettingSavedFromThePopupIsReadByTheNextStart()
        {
            string ini = Path.Combine(App.Dir, "auctionfinder.ini");
            // The ini file is shared by every fact, so its text is kept here and written back in
            // finally.
            string saved = File.ReadAllText(ini);
            try
            {
                About about = App.Fresh();
                using (Form1 f1 = new Form1(about))
                using (Form4 popup = new Form4(about, f1, "popup compact"))
                {
                    popup.Show();
                    CheckBox box = App.Get<CheckBox>(popup, "checkBox1");
                    // In "popup compact" mode the auto-reload box starts checked with this About.
                    Assert.True(box.Checked);
                    // Unchecking the box while the popup is shown should store
                    // autoreloadpopup=false. The next About reads false, and lang stays "en",
                    // which shows the other keys survive the write.
                    box.CheckState = CheckState.Unchecked;
                }
                About next = new About();
                Assert.Equal("false", next.autoreloadpopup);
                Assert.Equal("en", next.lang);
            }
            finally
            {
                File.WriteAllText(ini, saved);
            }
        }

        [Fact]
        public void DecryptingTheEncryptedTextGivesItBack()
        {
            functions f = new functions();
            // The text has spaces, digits and a non-ASCII letter, all of which must survive
            // KryptPass followed by DekryptPass.
            Assert.Equal("tajne hasło 123", f.DekryptPass(f.KryptPass("tajne hasło 123")));
        }
    }
}
