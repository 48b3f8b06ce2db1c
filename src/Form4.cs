/*
 * Shows the main form's auction list as HTML in an embedded browser, in either a table layout
 * ("popup") or a narrow div layout ("popup compact"), and lets the user hide, restore, clear and
 * export auctions. Most actions follow the same path: change entries or visible flags in
 * MainForm.auctionList, rebuild MainForm.aukcjeHTML through getAuctionHtml with the current
 * template, assign it to the browser, then recount through hiddenElementCount. Some of them also
 * persist through AuctionHandler.saveDB. A five-second timer, started from Load or the auto-reload
 * checkbox, rebuilds the HTML and repaints only when it changed. Window size and position are kept
 * in separate MainForm fields per mode, written on close and read back by restorePosition.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace auctionfinder
{
    public partial class Form4 : Form
    {
        public About about;
        public Form1 MainForm;

        /// <summary>
        /// Shared scratch variables that the list loops below overwrite on every iteration, so
        /// their values after a call are just the last auction the loop visited.
        /// </summary>
        public auctionObj CurrentAuction, MatchedAuction;

        public obslugaAukcji AuctionHandler;

        public System.Timers.Timer timer;

        /// <summary>
        /// Last HTML known to be in the browser, compared by autoReload to skip needless repaints;
        /// it stays null until autoReload, hideElement or revalidateForm sets it, so the first
        /// timer tick always repaints.
        /// </summary>
        public string webBrowser1Text;

        /// <summary>
        /// Reused by menuItem4_Click for each tag-stripping pass; they hold no state between saves.
        /// </summary>
        public Regex regex;
        public MatchCollection matches;

        /// <summary>
        /// Expected to be "popup" or "popup compact"; any other value gets the table template but
        /// matches neither branch in restorePosition, reloadPosition or Form4_FormClosed.
        /// </summary>
        public string popupType;
        public string template;







        public Form4(About about, Form1 f1, string popupType)
        {
            this.about = about;
            this.popupType = popupType;
            this.MainForm = f1;

            InitializeComponent();

            // Compact mode renders auctions as div blocks and allows a 320x305 window; every other
            // mode uses the table template with the designer's 980x651 minimum.
            if (this.popupType == "popup compact")
            {
                template = "div";
                this.MinimumSize = new Size(320, 305);
            }
            else
            {
                template = "table";

            }

            // Turns off the WinForms check that throws when controls are touched from a thread
            // other than the one that created them.
            CheckForIllegalCrossThreadCalls = false;


        }


        private void Form4_Load(object sender, EventArgs e)
        {
             try
            {

           // Interface texts come from the about.jezyk string table by fixed index, replacing the
           // designer's defaults.
           menuItem1.Text = about.jezyk[6];
                        menuItem3.Text = about.jezyk[232];
                  menuItem2.Text = about.jezyk[229];
              menuItem11.Text = about.jezyk[233];
            menuItem4.Text = about.jezyk[9];



            // The timer must exist before checkBox1.Checked is assigned below, because that
            // assignment raises CheckStateChanged, whose handler calls timer.Start or timer.Stop.
            timer = new System.Timers.Timer();
                timer.Elapsed += new System.Timers.ElapsedEventHandler(autoReload);
                // With SynchronizingObject set to the form, Elapsed is marshaled onto the UI
                // thread, so autoReload can touch the browser directly; the interval is 5000 ms.
                timer.SynchronizingObject = this;
                timer.Interval = 5000;
                if (about.autoreloadpopup == "true")
                {
                        timer.Start();
                        // Because the designer leaves the box unchecked, setting it to true fires
                        // checkBox1_CheckStateChanged, which starts the timer again and rewrites
                        // the INI settings; setting false on an unchecked box raises nothing.
                        checkBox1.Checked = true;
                }else checkBox1   .Checked = false;
            
            AuctionHandler = new obslugaAukcji(about, MainForm);

          
           
            webBrowser1.AllowWebBrowserDrop = false;
            // Makes this form the page's scripting object, so script in the rendered HTML can
            // reach the form's public members.
            webBrowser1.ObjectForScripting = this;


            checkBox1.Text = about.jezyk[231];
            uiButton1.Text = about.jezyk[59];
            button1.Text = about.jezyk[177];
            button2.Text = about.jezyk[178];
            label1.Text = about.jezyk[179];

                this.Text = about.jezyk[176];

                MainForm.aukcjeHTML = MainForm.getAuctionHtml("htmlForPopup",template);

            // webBrowser1Text is not set here, so the first autoReload tick treats the page as
            // changed and reassigns it.
            webBrowser1.DocumentText = MainForm.aukcjeHTML;
            
                hiddenElementCount();


                 restorePosition();

                         


                        

                        

            }
          
            catch (Exception ex)
            {
                // Any failure during load is passed to the main form's log, and the rest of the
                // load steps after the failing one are skipped.
                MainForm.addText(ex.ToString(), true);
            }



           
        }

        /// <summary>
        /// Applies the size and position saved for the current mode, or a default when none is
        /// saved. Full mode centres a 980x651 window, e.g. on 1920x1080 at ((1920-980)/2,
        /// (1080-651)/2) = (470, 214). Compact mode uses 320x600 at (1920-320, 1080-635) = (1600,
        /// 445), near the bottom-right corner.
        /// </summary>
        public void restorePosition()
        {
                if (popupType == "popup")
                {

                    // A saved width or height of zero or less counts as "never saved", so only the
                    // default placement is used.
                    if (MainForm.f4w > 0 && MainForm.f4h > 0)
                    {

                        this.Width = MainForm.f4w;
                        this.Height = MainForm.f4h;

                        this.Location = new Point(MainForm.f4x, MainForm.f4y);
                    }
                    else this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - 980) / 2, (Screen.PrimaryScreen.Bounds.Height - 651 )/ 2);

                }

                if (popupType == "popup compact")
                {
                    if (MainForm.f4wPC > 0 && MainForm.f4hPC > 0)
                    {


                        this.Width = MainForm.f4wPC;
                        this.Height = MainForm.f4hPC;

                        this.Location = new Point(MainForm.f4xPC, MainForm.f4yPC);
                    }
                    else
                    {
                        if (popupType == "popup compact")
                        {
                            this.Width = 320;
                            this.Height = 600;
                        }
                        this.Location = new Point(Screen.PrimaryScreen.Bounds.Width - 320, Screen.PrimaryScreen.Bounds.Height - 635);


                    }
                }
        }




        private void uiButton1_Click(object sender, EventArgs e)
        {
            // Form4_FormClosed also clears popupActive, so this line only makes the flag false
            // before Close runs.
            MainForm.popupActive = false;
            this.Close();
          
        }

        /// <summary>
        /// Saves the geometry into the MainForm fields for the active mode so restorePosition can
        /// reuse it the next time, then stops the timer. Any exception is swallowed, so closing
        /// never fails.
        /// </summary>
        private void Form4_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (popupType == "popup")
                {
                    MainForm.f4w = this.Width;
                    MainForm.f4h = this.Height;

                    MainForm.f4x = this.Location.X;
                    MainForm.f4y = this.Location.Y;
                }


                if (popupType == "popup compact")
                {
                    MainForm.f4wPC = this.Width;
                    MainForm.f4hPC = this.Height;

                    MainForm.f4xPC = this.Location.X;
                    MainForm.f4yPC = this.Location.Y;
                }
                timer.Stop();
                MainForm.popupActive = false;
            }
            catch
            {

            }

        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
           
           
            // Only addresses that start with "auctionfinder" are cancelled here and handed to the
            // shell through Process.Start; all others, including the two excluded script and blank
            // addresses, load inside the control as usual.
            if (e.Url.ToString() != "javascript:;"
                && e.Url.ToString() != "about:blank"
                && e.Url.ToString().IndexOf("auctionfinder") == 0
                )

               
            {
                
                e.Cancel = true;
                
                System.Diagnostics.Process.Start(e.Url.ToString());
            }
           
        }





        /// <summary>
        /// Marks every auction matching both id and portal name as hidden and appends each match to
        /// MainForm.ukryteAukcje, which menuItem11_Click uses as an undo stack. It then saves the
        /// database and records the rebuilt HTML in webBrowser1Text without reassigning the
        /// browser's DocumentText.
        /// </summary>
        public void hideElement(string id, string portal)
        {

            for (int i = 0; i < MainForm.auctionList.Count; i++)
            {
                CurrentAuction = (auctionObj)MainForm.auctionList[i];
                if (CurrentAuction.AuctionId == id && CurrentAuction.portal.portal == portal)
                {
                    CurrentAuction.visible = false;
                    MainForm.auctionList[i] = CurrentAuction;

                    MainForm.ukryteAukcje.Add(CurrentAuction);
                }



            }

            hiddenElementCount();

            AuctionHandler.saveDB();
            webBrowser1Text = MainForm.getAuctionHtml("htmlForPopup", template);
        }

        /// <summary>
        /// Updates two displays: label2 shows the number of hidden auctions here, and the main
        /// form's button10 shows the visible count from MainForm's own visibleElementCount.
        /// </summary>
        public void hiddenElementCount()
        {

            int c = 0;
            for (int i = 0; i < MainForm.auctionList.Count; i++)
            {
                CurrentAuction = (auctionObj)MainForm.auctionList[i];
                if (CurrentAuction.visible == false)
                {

                    c++;
                }

            }

            label2.Text =  about.jezyk[183] +" " +Convert.ToString(c);
            MainForm.button10.Text = about.jezyk[225] + " (" + Convert.ToString(MainForm.visibleElementCount()) +")";


        }

        public int visibleElementCount()
        {
            int c = 0;
            for (int i = 0; i < MainForm.auctionList.Count; i++)
            {
                CurrentAuction = (auctionObj)MainForm.auctionList[i];
                if (CurrentAuction.visible == true)
                {

                    c++;
                }

            }
            return c;
        }

        /// <summary>
        /// Cancels the control's own new window and opens the address currently in the control's
        /// StatusText in the external browser instead.
        /// </summary>
        private void webBrowser1_NewWindow(object sender, CancelEventArgs e)
        {
            WebBrowser control = (WebBrowser)sender;

            e.Cancel = true;
            OpenWebsite(control.StatusText);
        }





        /// <summary>
        /// When no default-browser path can be read, the URL goes to Process.Start alone, which
        /// leaves the choice of program to the shell.
        /// </summary>
        public static void OpenWebsite(string url)
        {
            string browser = GetDefaultBrowserPath();
            if (browser == null) System.Diagnostics.Process.Start(url);
            else System.Diagnostics.Process.Start(browser, url);
        }

        /// <summary>
        /// The quoted program of the http open command, or null when there is no such command.
        /// </summary>
        private static string GetDefaultBrowserPath()
        {
            string urlAssociation = @"http\shell\open\command";
            using (RegistryKey browserPathKey = Registry.ClassesRoot.OpenSubKey(urlAssociation, false))
            {
                // The command's default value is split on double quotes, so a value such as
                // "C:\x\b.exe" -- "%1" yields ["", C:\x\b.exe, " -- ", %1, ""] and index 1 is the
                // program. An unquoted command gives a single element, and the method returns
                // null.
                string[] command = browserPathKey == null ? new string[0] : Convert.ToString(browserPathKey.GetValue(null, "")).Split('"');
                return command.Length > 1 ? command[1] : null;
            }
        }

        /// <summary>
        /// Removes every auction, not just the visible ones, then redraws and recounts. The
        /// database is saved only when the local database setting is "true"; errors are ignored.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {

                MainForm.auctionList.Clear();


                MainForm.aukcjeHTML = MainForm.getAuctionHtml("htmlForPopup",template);


                webBrowser1.DocumentText = MainForm.aukcjeHTML;


                hiddenElementCount();

                if (about.uselocaldb == "true") AuctionHandler.saveDB();
            }
            catch (Exception)
            {

            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Gives keyboard focus to the page body after each document load.
            webBrowser1.Document.Body.Focus();
        }

        private void button2_Click(object sender, EventArgs e)
        {

          

            for (int i = 0; i < MainForm.auctionList.Count; i++)
            {
                CurrentAuction = (auctionObj)MainForm.auctionList[i];
              

               
                // An auction counts as shown when "a" followed by its id occurs in the current
                // page source at any index above 0. Every match is hidden and pushed onto
                // ukryteAukcje.
                if (webBrowser1.DocumentText.IndexOf("a" + CurrentAuction.AuctionId) > 0)
                {

                    CurrentAuction.visible = false;
                    MainForm.auctionList[i] = CurrentAuction;

                    MainForm.ukryteAukcje.Add(CurrentAuction);

                   
                }



            }

            hiddenElementCount();

            MainForm.aukcjeHTML = MainForm.getAuctionHtml("htmlForPopup", template);

            webBrowser1.DocumentText = MainForm.aukcjeHTML;

            if (about.uselocaldb == "true")  AuctionHandler.saveDB();

            // The window closes itself once nothing is left visible, and clears popupActive first
            // as the close button does.
            if (visibleElementCount() == 0)
            {
                  MainForm.popupActive = false;
                this.Close();
            }
                

        }

        private void Form4_ResizeBegin(object sender, EventArgs e)
        {
            reloadPosition();
        }

        private void Form4_ResizeEnd(object sender, EventArgs e)
        {
           reloadPosition();
        }

        /// <summary>
        /// Lays out the controls from the current window size. For example, at height 651 the
        /// browser is 511 tall, the buttons sit at y=549 and the labels at y=525. Compact mode
        /// hides the clear and close controls, centres the rest and centres label2's text. It falls
        /// back to the full layout once the window is wider than 980.
        /// </summary>
        public void reloadPosition()
        {
            webBrowser1.Height = this.Height - 140;



            button1.Location = new Point(button1.Location.X, this.Height - 102);
            uiButton1.Location = new Point((this.Width / 2) - (uiButton1.Width / 2), this.Height - 102);
            button2.Location = new Point(this.Width - 217, this.Height - 102);

            label2.Location = new Point(this.Width - 208, this.Height - 126);

            label1.Location = new Point(label1.Location.X, this.Height - 126);

            checkBox1.Location = new Point((this.Width / 2) - (checkBox1.Width / 2), this.Height - 126);

            if (popupType == "popup compact")
            {



                button1.Visible = false;
                label1.Visible = false;
                uiButton1.Visible = false;

                button2.Location = new Point((this.Width / 2) - (button2.Width / 2), this.Height - 115);

                checkBox1.Location = new Point((this.Width / 2) - (checkBox1.Width / 2), this.Height - 135);

                label2.Location = new Point((this.Width / 2) - (label2.Width / 2), this.Height - 80);

                label2.TextAlign = ContentAlignment.TopCenter;


                if (this.Width > 980)
                {
                    button1.Visible = true;
                    label1.Visible = true;
                    uiButton1.Visible = true;


                    webBrowser1.Height = this.Height - 140;



                    button1.Location = new Point(button1.Location.X, this.Height - 102);
                    uiButton1.Location = new Point((this.Width / 2) - (uiButton1.Width / 2), this.Height - 102);
                    button2.Location = new Point(this.Width - 217, this.Height - 102);

                    label2.Location = new Point(this.Width - 208, this.Height - 126);

                    label1.Location = new Point(label1.Location.X, this.Height - 126);

                    checkBox1.Location = new Point((this.Width / 2) - (checkBox1.Width / 2), this.Height - 126);
                }

            }

            if (popupType == "popup")
            {
                button1.Visible = true;
                label1.Visible = true;
                uiButton1.Visible = true;


                label2.TextAlign = ContentAlignment.TopRight;

            }
        }

        /// <summary>
        /// Switches between the two modes in place: it sets the template and minimum size, then
        /// rebuilds and shows the HTML. popupType is assigned before reloadPosition and
        /// restorePosition so both use the new mode. restorePosition may then replace the fixed
        /// size set here with the size saved for that mode.
        /// </summary>
        public void revalidateForm(string to)
        {
            //reset form and download new template
            if (to == "popup compact")
            {
                template = "div";
                this.MinimumSize = new Size(320, 305);

                this.Size = new Size(320, 580);

                MainForm.aukcjeHTML = MainForm.getAuctionHtml("htmlForPopup", "div");

            }

            if (to == "popup")
            {
                template = "table";
                this.MinimumSize = new Size(980, 651);

                this.Size = new Size(990, 699);

                MainForm.aukcjeHTML = MainForm.getAuctionHtml("htmlForPopup", "table");

            }


            webBrowser1.DocumentText = MainForm.aukcjeHTML;

            

            webBrowser1Text = MainForm.aukcjeHTML;


            
            popupType = to;
            reloadPosition();
            restorePosition();


        }


        private void Form4_Resize(object sender, EventArgs e)
        {
            reloadPosition();
        }

        /// <summary>
        /// Runs on the UI thread every five seconds while the timer runs. Each tick rebuilds
        /// MainForm.aukcjeHTML, even when the page is left untouched. The setting is checked again,
        /// so clearing about.autoreloadpopup elsewhere stops the redraws even if the timer keeps
        /// firing.
        /// </summary>
        public void autoReload(Object source, ElapsedEventArgs e)
        {
            try
            {
                 // if no changes there is no point refreshing browser view
                if (about.autoreloadpopup == "true"){

                    MainForm.aukcjeHTML = MainForm.getAuctionHtml("htmlForPopup", template);
                   
                   
                    if (webBrowser1Text !=  MainForm.aukcjeHTML)
                    {
                        webBrowser1.DocumentText = MainForm.aukcjeHTML;
                        webBrowser1Text = MainForm.aukcjeHTML;
                    }

                  
                }
            }
            catch (Exception)
            {

            }


           
        }

        /// <summary>
        /// Keeps the timer, the in-memory setting and the INI file in step; setINIDane runs on
        /// every change, including the programmatic one during Load.
        /// </summary>
        private void checkBox1_CheckStateChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                about.autoreloadpopup = "true";
                timer.Start();
            }
            else
            {
                about.autoreloadpopup = "false";
                timer.Stop();
            }

            about.setINIDane();
        }

      

       

        /// <summary>
        /// Undoes the latest hide. It takes the last ukryteAukcje entry, sets visible again on
        /// every auctionList entry with the same id and portal, and removes those entries and the
        /// taken one from ukryteAukcje. When either list is empty, nothing is restored or redrawn,
        /// but the counters are still refreshed.
        /// </summary>
        private void menuItem11_Click(object sender, EventArgs e)
        {
            if (MainForm.ukryteAukcje.Count > 0 && MainForm.auctionList.Count > 0)
            {
              

                CurrentAuction = (auctionObj)MainForm.ukryteAukcje[MainForm.ukryteAukcje.Count -1];

                for (int i = 0; i < MainForm.auctionList.Count; i++)
                {
                    MatchedAuction = (auctionObj)MainForm.auctionList[i];
                    if (CurrentAuction.AuctionId == MatchedAuction.AuctionId && CurrentAuction.portal.portal == MatchedAuction.portal.portal)
                    {
                        MatchedAuction.visible = true;
                        MainForm.auctionList[i] = MatchedAuction;

                        MainForm.ukryteAukcje.Remove(MatchedAuction);
                    }



                }
                MainForm.ukryteAukcje.Remove(CurrentAuction);
                MainForm.aukcjeHTML = MainForm.getAuctionHtml("htmlForPopup", template);

                webBrowser1.DocumentText = MainForm.aukcjeHTML;
            }

            hiddenElementCount();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            MainForm.clearDB();
            hiddenElementCount();
        }

        private void menuItem3_Click(object sender, EventArgs e)
        {
            // Opens the database file with whatever program the shell associates with it; this
            // does nothing unless the local database setting is "true".
            if (about.uselocaldb == "true") System.Diagnostics.Process.Start(MainForm.dbPath);
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            try
            {


                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

                string fileName = saveFileDialog1.FileName;

               
                string html = webBrowser1.DocumentText;

                // Iframes are removed from every export. The lazy, single-line pattern matches
                // each opening tag through the nearest closing tag, across line breaks.
                regex = new Regex(@"<iframe(.*?)</iframe>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                matches = regex.Matches(html);

                if (matches.Count > 0)
                {
                    foreach (Match m in matches)
                    {
                        html = html.Replace(m.Value, "");
                    }
                }


                // Any name containing ".xls" past its first character counts, so "a.xls.html" is
                // also treated as a spreadsheet export.
                if (fileName.IndexOf(".xls") > 0)
                {
                    regex = new Regex(@"<img(.*?)>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    matches = regex.Matches(html);
                    if (matches.Count > 0)
                    {
                        foreach (Match m in matches)
                        {
                            html = html.Replace(m.Value, "");
                        }
                    }

                    // Strips every tag starting with "<a" up to its first '>', plus each closing
                    // anchor, so <a href="x">Title</a> becomes just Title.
                    regex = new Regex(@"<a(.*?)>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    matches = regex.Matches(html);
                    if (matches.Count > 0)
                    {
                        foreach (Match m in matches)
                        {
                            html = html.Replace(m.Value, "");
                        }
                    }

                    html = html.Replace("</a>", "");

                }
             

                // An existing file is deleted first, so OpenWrite below starts from an empty file
                // and no old bytes remain past the new content.
                if (!File.Exists(fileName))
                {

                    // Create the file.
                    using (FileStream fs = File.Create(fileName))
                    {
                    }
                }
                else File.Delete(fileName);



                using (FileStream fs = File.OpenWrite(fileName))
                {

                    // The HTML is written as UTF-8 without a byte order mark; any failure in the
                    // save is shown in a message box rather than thrown.
                    byte[] info = new UTF8Encoding().GetBytes(html);

                    fs.Write(info, 0, info.Length);
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }




    }
}
