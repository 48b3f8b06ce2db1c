/*
 * Checks single rules of the search and display code. Most facts call obslugaAukcji.start directly
 * with one task line against pages served by a Pages instance, then read f1.auctionList,
 * pages.Requests or the run log. The theory feeds one sample page for each portal index from 0 to
 * 5 and compares the extracted fields. The facts cover price bounds, duplicates, paging,
 * placeholders, stop conditions, errors, the task limit, the Edit layout, the registry browser
 * lookup and the popup HTML.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using auctionfinder;
using Xunit;

namespace auctionfinder.Tests
{
    /// <summary>
    /// The rules and branches that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Runs one search of the task against the pages, as the search thread does.
        /// </summary>
        private static void Search(Form1 f1, operacja task)
        {
            // start takes the serialized line, not the operacja, so each test goes through the
            // same parsing that a stored task does.
            new obslugaAukcji(f1.about, f1).start(task.getLine());
        }

        /// <summary>
        /// rest joins the delivery price, time to end and user id with "|", with "-" where a portal
        /// has none. The rows show the normalising: index 0 makes a relative link absolute and
        /// lowercases "2 Dni". Index 1 keeps the first of two prices and turns $12.50 into 12,50.
        /// Index 3 turns "18 500" into 18500. Index 4 takes the id CID1-ID91 from the link and
        /// turns 850.50 into 850,50. Index 5 turns "14.500 €" into 14500 and keeps the
        /// seller-currency text as addinfo.
        /// </summary>
        [Theory]
        [InlineData(0, "<article id=\"o1\" data-id=\"61\">\n<h2><a href=\"/oferta-61.html\"><span>Rower</span></a></h2>\n<div class=\"price\"><span>Kup Teraz</span> 12,50 <span>zł</span> 20,00 <span>z dostawą</span></div>\n<div class=\"expiry\"><span>2 Dni</span></div><script>{\"s\":\"jan\"}</script></article>\n<li class=\"suffix\"><span>z</span></li><li><span>1</span></li>",
            "61", "Rower", "12,50", "http://allegro.pl/oferta-61.html", "Buy now", "20,00|2 dni|jan")]
        [InlineData(1, "<li id=\"item1\" listingId=\"71\">\n<h3 class=\"t\"><a href=\"http://ebay.com/itm/71\" class=\"vip\">Lens</a></h3>\n<ul><li class=\"lvprice prc\"><span>$12.50</span></li><li class=\"lvprice prc\"><span>$15.00</span></li></ul></li>",
            "71", "Lens", "12,50", "http://ebay.com/itm/71", "Buy It Now", "|-|-")]
        [InlineData(2, "<li id=\"item2\" listingId=\"72\">\n<h3><a href=\"http://ebay.pl/itm/72\" class=\"vip\">Aparat</a></h3>\n<ul><li class=\"lvprice prc\"><span>399,00 <b>zł</b></span></li></ul></li>",
            "72", "Aparat", "399,00", "http://ebay.pl/itm/72", "", "|-|-")]
        [InlineData(3, "<article id=\"81\" class=\"offer\">\n<h3><a href=\"/oferta/81.html\"> Skoda</a></h3>\n<span class=\"om-price-amount\">18 500</span>\n</article>",
            "81", "Skoda", "18500", "http://otomoto.pl/oferta/81.html", "", "|-|-")]
        [InlineData(4, "<table><tr><td class=\"offer\">\n<a href=\"http://olx.pl/oferta/sofa-CID1-ID91.html\"><span>Sofa</span></a>\n<small class=\"breadcrumb\"><span>Meble</span></small>\n<p class=\"price\"><strong>850.50 zł</strong></p>\n</td></tr></table>",
            "CID1-ID91", "Sofa", "850,50", "http://olx.pl/oferta/sofa-CID1-ID91.html", "Meble", "|-|-")]
        [InlineData(5, "<article id=\"m1\">\n<a id=\"l1\" href=\"/details/96.html\"><span class=\"visible-tablet\">Golf</span></a>\n<div class=\"dealer-information\"><b>Berg</b></div>\n<span class=\"price seller-currency pull-right\">14.500 €</span><span class=\"price gross-price buyer-currency pull-right\">14.500&nbsp;€</span></article>",
            "96", "Golf", "14500", "http://www.mobile.de/details/96.html", "14.500 €", "|-|Berg")]
        public void EachPortalsPageGivesItsListing(int portal, string page, string id, string title, string price, string link, string addinfo, string rest)
        {
            using (Pages pages = new Pages())
            using (Form1 f1 = new Form1(App.Fresh()))
            {
                pages.Content["/p?n=1"] = page;
                Search(f1, App.Task(portal, pages.Url + "/p?n={page}"));
                auctionObj a = (auctionObj)Assert.Single(f1.auctionList);
                Assert.Equal(new[] { id, title, price, link, addinfo, rest }, new[] { a.AuctionId, a.tytul, a.Price, a.Link, a.addinfo, a.cena_z_dostawa + "|" + a.time_to_end + "|" + a.user_id });
                // Assert.Same requires the listing to point at the very auction object in
                // f1.aukcje, not at an equal copy.
                Assert.Same(f1.aukcje[portal], a.portal);
            }
        }

        /// <summary>
        /// The prices are 10,00, 50,00 and 100.00. From 20 with to 0 keeps ids 2 and 3, so 0
        /// removes the upper bound and the dot price still compares as a number. From 20 to 60
        /// keeps only id 2.
        /// </summary>
        [Fact]
        public void PriceRangeKeepsListingsBetweenItsBoundsAndZeroMeansNoUpperBound()
        {
            using (Pages pages = new Pages())
            using (Form1 f1 = new Form1(App.Fresh()))
            {
                pages.Content["/a?p=1"] = App.AllegroPage(1, App.Article("1", "a", "10,00"), App.Article("2", "b", "50,00"), App.Article("3", "c", "100.00"));
                Search(f1, App.Task(0, pages.Url + "/a?p={page}", from: "20", to: "0"));
                Assert.Equal(new[] { "2", "3" }, Array.ConvertAll(f1.auctionList.ToArray(), a => ((auctionObj)a).AuctionId));

                // Cleared so that the duplicate rule does not drop the same ids on the second
                // search.
                f1.auctionList.Clear();
                Search(f1, App.Task(0, pages.Url + "/a?p={page}", from: "20", to: "60"));
                Assert.Equal("2", ((auctionObj)Assert.Single(f1.auctionList)).AuctionId);
            }
        }

        [Fact]
        public void ListingAlreadySeenOnTheSamePortalIsNotAddedAgain()
        {
            using (Pages pages = new Pages())
            using (Form1 f1 = new Form1(App.Fresh()))
            {
                // Id 1 is already known on portal 0, but id 2 is known only on portal 1. The
                // search therefore adds only "b", and the repeated search adds nothing: three
                // titles in all.
                f1.auctionList.Add(new auctionObj("1", "", null, "seen", "", "", "", "", (auction)f1.aukcje[0], true, "", ""));
                f1.auctionList.Add(new auctionObj("2", "", null, "other portal", "", "", "", "", (auction)f1.aukcje[1], true, "", ""));
                pages.Content["/a?p=1"] = App.AllegroPage(1, App.Article("1", "a", "10,00"), App.Article("2", "b", "50,00"));
                Search(f1, App.Task(0, pages.Url + "/a?p={page}"));
                Search(f1, App.Task(0, pages.Url + "/a?p={page}"));
                Assert.Equal(new[] { "seen", "other portal", "b" }, Array.ConvertAll(f1.auctionList.ToArray(), a => ((auctionObj)a).tytul));
            }
        }

        [Fact]
        public void PagingSettingCapsTheNewListingsOfEachPage()
        {
            using (Pages pages = new Pages())
            using (Form1 f1 = new Form1(App.Fresh()))
            {
                pages.Content["/a?p=1"] = App.AllegroPage(2, App.Article("1", "a", "1"), App.Article("2", "b", "1"));
                pages.Content["/a?p=2"] = App.AllegroPage(2, App.Article("3", "c", "1"), App.Article("4", "d", "1"));
                // "2,1" asks for two pages with at most one new listing from each, so ids 1 and 3
                // are kept and ids 2 and 4 are skipped.
                Search(f1, App.Task(0, pages.Url + "/a?p={page}", pages: "2,1"));
                Assert.Equal(new[] { "1", "3" }, Array.ConvertAll(f1.auctionList.ToArray(), a => ((auctionObj)a).AuctionId));
            }
        }

        [Fact]
        public void SellerSearchPutsTheSellerIntoEveryPagesAddress()
        {
            using (Pages pages = new Pages())
            using (Form1 f1 = new Form1(App.Fresh()))
            {
                pages.Content["/s?u=rower&p=1"] = "<li id=\"item1\" listingId=\"71\"><h3><a href=\"l\" class=\"v\">a</a></h3><ul><li class=\"lvprice prc\">$1</li></ul></li>";
                pages.Content["/s?u=rower&p=2"] = pages.Content["/s?u=rower&p=1"].Replace("71", "72");
                // Both request paths show {user-id} filled with the task's phrase, rower, and
                // {page} counting 1 and 2.
                Search(f1, App.Task(1, pages.Url + "/s?u={user-id}&p={page}", pages: "2"));
                Assert.Equal(new[] { "/s?u=rower&p=1", "/s?u=rower&p=2" }, pages.Requests);
                Assert.Equal(2, f1.auctionList.Count);
            }
        }

        [Fact]
        public void AllegroStopsAtItsPageCountAndRecordsABlockedPage()
        {
            using (Pages pages = new Pages())
            using (Form1 f1 = new Form1(App.Fresh()))
            {
                pages.Content["/a?p=1"] = App.AllegroPage(2, App.Article("1", "a", "1"));
                pages.Content["/a?p=2"] = App.AllegroPage(2, App.Article("2", "b", "1"));
                pages.Content["/a?p=3"] = App.AllegroPage(2, App.Article("3", "c", "1"));
                // The page count of 2 in the page ends the search after p=2, even though the task
                // asks for 5 pages and p=3 exists.
                Search(f1, App.Task(0, pages.Url + "/a?p={page}", pages: "5"));
                Assert.Equal(new[] { "/a?p=1", "/a?p=2" }, pages.Requests);

                f1.auctionList.Clear();
                pages.Content["/b?p=1"] = "<a href=\"http://allegro.pl/blocked/\">captcha</a>";
                // A page that only links to the portal's blocked address gives one marker listing
                // with id "blocked" and a log entry led by the task label.
                Search(f1, App.Task(0, pages.Url + "/b?p={page}", label: "bikes"));
                auctionObj blocked = (auctionObj)Assert.Single(f1.auctionList);
                Assert.Equal(new[] { "blocked", "Search blocked by the portal" }, new[] { blocked.AuctionId, blocked.tytul });
                Assert.Contains("bikes: Blocked", App.Log(f1));
            }
        }

        [Fact]
        public void DefaultBrowserIsTheQuotedProgramOfTheHttpOpenCommandOrNone()
        {
            // Reflection reaches a non-public static method. With no http command key it returns
            // null.
            MethodInfo browser = typeof(Form4).GetMethod("GetDefaultBrowserPath", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Null(browser.Invoke(null, null));
            try
            {
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"http\shell\open\command"))
                {
                    // A command with an unquoted program path also returns null. Only a path in
                    // double quotes is returned, without the quotes or the arguments.
                    key.SetValue(null, @"C:\browser.exe %1");
                    Assert.Null(browser.Invoke(null, null));
                    key.SetValue(null, "\"C:\\Program Files\\browser.exe\" -- \"%1\"");
                    Assert.Equal(@"C:\Program Files\browser.exe", browser.Invoke(null, null));
                }
            }
            finally
            {
                // Removes the whole http tree made under ClassesRoot, so the null check at the
                // start holds on the next run.
                Registry.ClassesRoot.DeleteSubKeyTree("http");
            }
        }

        [Fact]
        public void PageWithNoListingsEndsTheSearch()
        {
            using (Pages pages = new Pages())
            using (Form1 f1 = new Form1(App.Fresh()))
            {
                pages.Content["/e?p=1"] = "<html><body>0 results</body></html>";
                // The empty page ends the search after one request, although the task asks for 3
                // pages, and the reason goes to the log.
                Search(f1, App.Task(1, pages.Url + "/e?p={page}", pages: "3"));
                Assert.Empty(f1.auctionList);
                Assert.Single(pages.Requests);
                Assert.Contains("No listings on this page", App.Log(f1));
            }
        }

        [Fact]
        public void SearchThatThrowsGoesToTheLogAndTheRunGoesOn()
        {
            About about = App.Fresh();
            // With pokazujwyjatkisystemowe set to "true" the log gets the exception type, and
            // limitperRun 2 lets both tasks run.
            about.pokazujwyjatkisystemowe = "true";
            about.limitperRun = 2;
            using (Pages pages = new Pages())
            using (Form1 f1 = new Form1(about))
            {
                f1.Show();
                pages.Content["/a?p=1"] = App.AllegroPage(1, App.Article("1", "a", "1"));
                // Pages "x" makes this task throw FormatException. The run must go on to the
                // second task, which adds listing 1.
                f1._OPERACJE_.Add(App.Task(0, pages.Url + "/a?p={page}", pages: "x"));
                f1._OPERACJE_.Add(App.Task(0, pages.Url + "/a?p={page}"));
                App.Run(f1);
                Assert.Contains("System.FormatException", App.Log(f1));
                Assert.Equal("1", ((auctionObj)Assert.Single(f1.auctionList)).AuctionId);
            }
        }

        [Fact]
        public void FreeVersionHoldsNoMoreThanItsTaskLimit()
        {
            using (Form1 f1 = new Form1(App.Fresh()))
            {
                // Four clicks add only three tasks, and both _OPERACJE_ and listBox1 stop at 3,
                // with the limit logged.
                for (int i = 0; i < 4; i++) App.Click(f1, "button1_Click");
                Assert.Equal(3, f1._OPERACJE_.Count);
                Assert.Equal(3, f1.listBox1.Items.Count);
                Assert.Contains("The free version holds at most 3 tasks.", App.Log(f1));
                f1.Show();
                f1.Close();
            }
            string tasks = System.IO.Path.Combine(App.Dir, "operacje.txt");
            // A fourth line copied into operacje.txt must still be cut to 3 tasks when the next
            // window loads the file.
            System.IO.File.AppendAllText(tasks, System.IO.File.ReadAllLines(tasks)[0] + "\n");
            using (Form1 f1 = new Form1(new About()))
                Assert.Equal(3, f1._OPERACJE_.Count);
        }

        [Fact]
        public void EditPutsEachTaggedFieldOnItsOwnLine()
        {
            About about = App.Fresh();
            using (Form1 f1 = new Form1(about))
            using (Edit edit = new Edit(f1, "<a>1</a><b>2</b>tail", about))
                Assert.Equal(new[] { "<a>1</a>", "<b>2</b>", "" }, App.Get<RichTextBox>(edit, "richTextBox1").Lines);
        }

        [Fact]
        public void AuctionHtmlShowsTheVisibleListingsInBothLayouts()
        {
            using (Form1 f1 = new Form1(App.Fresh()))
            {
                f1.auctionList.Add(new auctionObj("61", "http://allegro.pl/61", null, "Rower", "jan", "450,00", "470,00", "", (auction)f1.aukcje[0], true, "2 dni", "3"));
                f1.auctionList.Add(new auctionObj("62", "http://allegro.pl/62", null, "Hidden", "", "", "", "", (auction)f1.aukcje[0], false, "", ""));

                // Only listing 62 is invisible, and it is left out of both layouts. The table
                // layout makes one row for each listing with id "a" plus its AuctionId.
                string table = f1.getAuctionHtml("htmlForPopup", "table");
                Assert.Contains("<tr id=\"a61\">", table);
                Assert.Contains("<a href=\"http://allegro.pl/61\" target=\"_blank\">Rower</a>", table);
                Assert.Contains("<td>450,00</td><td>470,00</td>", table);
                // The hide link passes the id and portal name through window.external, which is
                // the call that hideElement answers in the popup.
                Assert.Contains("window.external.hideElement('61','allegro.pl')", table);

                string div = f1.getAuctionHtml("htmlForPopup", "div");
                Assert.Contains("<div id=\"a61\">", div);
                Assert.DoesNotContain("<tr", div);
                Assert.DoesNotContain("a62", table + div);
            }
        }
    }
}
