/*
 * Shows a borderless, top-most splash image at startup. It loads every setting from
 * auctionfinder.ini beside the executable into public string fields, and reads a language table
 * from lang/<lang>.txt. Main runs this form as the application's main form, and its Load handler
 * arms a timer whose first tick hides the splash and opens Form1, passing this instance along.
 * getINIDane reads the settings through PrivGetString, and setINIDane writes them back through
 * writeEntry, both using the Win32 private profile functions. The constructor has to call
 * getINIDane before it builds ver, because ver takes its label from the language table.
 */
namespace auctionfinder
{
  using System;
  using System.Text;
  using System.Threading;

  using System.Media;

  using System.IO;

  using System.Security.Cryptography;
  using System.Windows.Forms;

  using System.Drawing;
  using Microsoft.Win32;

  using System.Reflection;

  using System.Net.Mail;
  using System.Net.Mime;

  /// <summary>
  /// This form is the application's main form even while hidden, so closing it ends the message
  /// loop started in Main, and Form1 with it.
  /// </summary>
  public class About : Form
  {
    /// <summary>
    /// Set by the first timer tick to the Form1 created with this instance as its argument.
    /// </summary>
    public Form1 MainForm;
    /// <summary>
    /// Filled in Main before the form is constructed, so the command-line arguments can already be
    /// read during construction.
    /// </summary>
    public static string[] arguments;

    /// <summary>
    /// Every step runs inside one try that swallows exceptions, so a failure silently skips the
    /// rest. For example, if fewer than two assemblies are loaded, getINIDane is never reached, and
    /// every setting field and ver stay null.
    /// </summary>
    public About()
    {
      this.Visible = false;
      

      try
      {
        // Fixed numbers assigned before the designer setup; they do not depend on the INI file.
        this.noProLimit = 3;
        this.limitperRun = 150;

        // PRO chooses the branch taken in About_Load, and it is cleared here before the form
        // loads.
        this.PRO = false;
        InitializeComponent();

        // Index 1 depends on the order in which the domain has loaded its assemblies.
        this.myAssemblies = Thread.GetDomain().GetAssemblies();
        // Version.ToString gives the dotted form with every defined part, e.g. 1.2.0.0.
        string version = this.myAssemblies[1].GetName().Version.ToString();



        // Has to run before ver is built, because it fills jezyk. A missing language file leaves
        // jezyk[1] null, and a null string concatenates as empty.
        this.getINIDane();

        this.ver = this.jezyk[1] + " v.: " + version + " beta ";
      }
      catch (Exception)
      {
      }
      
      
    }

    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread for features such as the
    /// clipboard, drag-and-drop and common dialogs.
    /// </summary>
    [STAThread]
    public static void Main(string[] args)
    {
      // Has to come before any control is created, or those controls do not pick up visual styles.
      Application.EnableVisualStyles();
     
      About.arguments = args;

      // Blocks until the message loop ends.
      Application.Run(new About());
    }

    /// <summary>
    /// ANSI entry point, so strings are marshalled in the system code page, and text outside that
    /// code page does not survive a write and a later read.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
    private static extern int WritePrivateProfileStringA(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);

    /// <summary>
    /// Copies at most nSize - 1 characters plus a terminator into lpReturnedString, and returns the
    /// number copied without the terminator.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
    private static extern int GetPrivateProfileStringA(string lpApplicationName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedString, int nSize, string lpFileName);

    /// <summary>
    /// Disposing the container also disposes timer1, which stops it; the base Form disposes the
    /// picture box as a child control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();

      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // timer1
      // 
      this.timer1.Interval = 10;
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
      this.pictureBox1.Image = global::auctionfinder.resource.auction_finder;
      this.pictureBox1.Location = new System.Drawing.Point(0, 0);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(600, 360);
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
      // 
      // About
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(600, 360);
      this.Controls.Add(this.pictureBox1);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "About";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "About";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.About_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion


    private System.Windows.Forms.PictureBox pictureBox1;
    /// <summary>
    /// The designer creates it with Interval 10 and leaves it disabled; About_Load sets the real
    /// interval, attaches the tick handler and starts it.
    /// </summary>
    private System.Windows.Forms.Timer timer1;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The timer is disabled and stopped before Form1 is built, so each arming runs this body once
    /// and a later tick cannot create a second Form1.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
      this.Visible = false;
      this.timer1.Enabled = false;
      this.timer1.Stop();

      // Passes this instance, so Form1 receives the object that holds the settings fields and the
      // language table.
      this.MainForm = new Form1(this);

      // Shown modelessly; the hidden About form stays the main form, which keeps the message loop
      // running.
      this.MainForm.Show();
      
    }

    /// <summary>
    /// Writes one key. If Value is null, the Win32 call deletes the key instead of writing it. The
    /// call's return value is discarded.
    /// </summary>
    public void writeEntry(string Section, string EntryName, string Value, string filename)
    {
      About.WritePrivateProfileStringA(Section, EntryName, Value, filename);
     
    }

    /// <summary>
    /// Returns "" both for a missing key and for a key with an empty value, because the call copies
    /// nothing and returns 0 in both cases. The 999999-character buffer bounds how much of a value
    /// is read.
    /// </summary>
    public string PrivGetString(string Section, string EntryName, string filename)
    {
      StringBuilder temp = new StringBuilder(999999);
      int i = About.GetPrivateProfileStringA(Section, EntryName, "", temp, temp.Capacity, filename);
      if (i != 0)
        return temp.ToString();
      else
        return "";
    }

    /// <summary>
    /// Each call re-reads every key and builds a new language table. Values changed in the file
    /// since startup take effect, and they overwrite any field changes not yet saved with
    /// setINIDane.
    /// </summary>
    public void getINIDane()
    {


      // Every read targets section auctionfinder in the INI file next to the executable. Missing
      // keys come back as "", not null, so callers can compare without null checks.
      this.czasod = this.PrivGetString("auctionfinder", "czasod", Application.StartupPath + "\\auctionfinder.ini");



      this.czasdo = this.PrivGetString("auctionfinder", "czasdo", Application.StartupPath + "\\auctionfinder.ini");

      this.cykli = this.PrivGetString("auctionfinder", "cykli", Application.StartupPath + "\\auctionfinder.ini");
      this.czasdzialaniaautomatu = this.PrivGetString("auctionfinder", "czasdzialaniaautomatu", Application.StartupPath + "\\auctionfinder.ini");
      this.operacjaczeka = this.PrivGetString("auctionfinder", "operacjaczeka", Application.StartupPath + "\\auctionfinder.ini");
      this.minimalizujdotraja = this.PrivGetString("auctionfinder", "minimalizujdotraja", Application.StartupPath + "\\auctionfinder.ini");
      this.czytajpliknastarcie = this.PrivGetString("auctionfinder", "czytajpliknastarcie", Application.StartupPath + "\\auctionfinder.ini");
      this.grajnakoniec = this.PrivGetString("auctionfinder", "grajnakoniec", Application.StartupPath + "\\auctionfinder.ini");


      this.uruchomoczasie = this.PrivGetString("auctionfinder", "uruchomoczasie", Application.StartupPath + "\\auctionfinder.ini");
      this.godzinauruchomienia = this.PrivGetString("auctionfinder", "godzinauruchomienia", Application.StartupPath + "\\auctionfinder.ini");
      this.minutauruchomienia = this.PrivGetString("auctionfinder", "minutauruchomienia", Application.StartupPath + "\\auctionfinder.ini");
      this.timeoutdlaklawiszy = this.PrivGetString("auctionfinder", "timeoutdlaklawiszy", Application.StartupPath + "\\auctionfinder.ini");
      this.timeoutdlaklawiszysek = this.PrivGetString("auctionfinder", "timeoutdlaklawiszysek", Application.StartupPath + "\\auctionfinder.ini");
      this.resetujco = this.PrivGetString("auctionfinder", "resetujco", Application.StartupPath + "\\auctionfinder.ini");
      this.resetujcomin = this.PrivGetString("auctionfinder", "resetujcomin", Application.StartupPath + "\\auctionfinder.ini");
      this.turnoff = this.PrivGetString("auctionfinder", "turnoff", Application.StartupPath + "\\auctionfinder.ini");
      this.turnoffh = this.PrivGetString("auctionfinder", "turnoffh", Application.StartupPath + "\\auctionfinder.ini");
      this.turnoffm = this.PrivGetString("auctionfinder", "turnoffm", Application.StartupPath + "\\auctionfinder.ini");
      this.restart = this.PrivGetString("auctionfinder", "restart", Application.StartupPath + "\\auctionfinder.ini");
      this.restarth = this.PrivGetString("auctionfinder", "restarth", Application.StartupPath + "\\auctionfinder.ini");
      this.restartm = this.PrivGetString("auctionfinder", "restartm", Application.StartupPath + "\\auctionfinder.ini");
      this.sekundauruchomienia = this.PrivGetString("auctionfinder", "sekundauruchomienia", Application.StartupPath + "\\auctionfinder.ini");
      this.restarts = this.PrivGetString("auctionfinder", "restarts", Application.StartupPath + "\\auctionfinder.ini");
      this.turnoffs = this.PrivGetString("auctionfinder", "turnoffs", Application.StartupPath + "\\auctionfinder.ini");
      // Also picks the language file loaded below. An empty value gives the path StartupPath +
      // "/lang/.txt".
      this.lang = this.PrivGetString("auctionfinder", "lang", Application.StartupPath + "\\auctionfinder.ini");
      this.autoStart = this.PrivGetString("auctionfinder", "autoStart", Application.StartupPath + "\\auctionfinder.ini");
      this.uruchomzminimalizowany = this.PrivGetString("auctionfinder", "uruchomzminimalizowany", Application.StartupPath + "\\auctionfinder.ini");
      this.pokazujwyjatkisystemowe = this.PrivGetString("auctionfinder", "pokazujwyjatkisystemowe", Application.StartupPath + "\\auctionfinder.ini");
      this.minimalizujpouruchomieniuautomatu = this.PrivGetString("auctionfinder", "minimalizujpouruchomieniuautomatu", Application.StartupPath + "\\auctionfinder.ini");
      this.useglobalhook = this.PrivGetString("auctionfinder", "useglobalhook", Application.StartupPath + "\\auctionfinder.ini");

      this.uselocaldb = this.PrivGetString("auctionfinder", "uselocaldb", Application.StartupPath + "\\auctionfinder.ini");

      this.autoreloadpopup = this.PrivGetString("auctionfinder", "autoreloadpopup", Application.StartupPath + "\\auctionfinder.ini");





      this.przypominaczh = this.PrivGetString("auctionfinder", "przypominaczh", Application.StartupPath + "\\auctionfinder.ini");
      this.przypominaczm = this.PrivGetString("auctionfinder", "przypominaczm", Application.StartupPath + "\\auctionfinder.ini");
      this.przypominaczs = this.PrivGetString("auctionfinder", "przypominaczs", Application.StartupPath + "\\auctionfinder.ini");
      this.przypominacztxt = this.PrivGetString("auctionfinder", "przypominacztxt", Application.StartupPath + "\\auctionfinder.ini");
      this.przypominaczurl = this.PrivGetString("auctionfinder", "przypominaczurl", Application.StartupPath + "\\auctionfinder.ini");
      this.przypominacz = this.PrivGetString("auctionfinder", "przypominacz", Application.StartupPath + "\\auctionfinder.ini");
      this.grajprzypomnienie = this.PrivGetString("auctionfinder", "grajprzypomnienie", Application.StartupPath + "\\auctionfinder.ini");

      this.httpwebrequesttimeout = this.PrivGetString("auctionfinder", "httpwebrequesttimeout", Application.StartupPath + "\\auctionfinder.ini");


      // Kept as raw strings like every other key, the password fields included.
      this.email_address = this.PrivGetString("auctionfinder", "email_address", Application.StartupPath + "\\auctionfinder.ini");
      this.email_smtp = this.PrivGetString("auctionfinder", "email_smtp", Application.StartupPath + "\\auctionfinder.ini");
      this.email_port = this.PrivGetString("auctionfinder", "email_port", Application.StartupPath + "\\auctionfinder.ini");
      this.email_ssl = this.PrivGetString("auctionfinder", "email_ssl", Application.StartupPath + "\\auctionfinder.ini");
      this.email_username = this.PrivGetString("auctionfinder", "email_username", Application.StartupPath + "\\auctionfinder.ini");
      this.email_password = this.PrivGetString("auctionfinder", "email_password", Application.StartupPath + "\\auctionfinder.ini");

      this.sms_url = this.PrivGetString("auctionfinder", "sms_url", Application.StartupPath + "\\auctionfinder.ini");
      this.sms_mobile = this.PrivGetString("auctionfinder", "sms_mobile", Application.StartupPath + "\\auctionfinder.ini");
      this.sms_username = this.PrivGetString("auctionfinder", "sms_username", Application.StartupPath + "\\auctionfinder.ini");
      this.sms_pass = this.PrivGetString("auctionfinder", "sms_pass", Application.StartupPath + "\\auctionfinder.ini");
      this.sms_message = this.PrivGetString("auctionfinder", "sms_message", Application.StartupPath + "\\auctionfinder.ini");

      this.report_columns_set = this.PrivGetString("auctionfinder", "report_columns_set", Application.StartupPath + "\\auctionfinder.ini");
      this.report_columns = this.PrivGetString("auctionfinder", "report_columns", Application.StartupPath + "\\auctionfinder.ini");


      // +-+-+-+-+-+-+-+ JEZYK START +-+-+-+-+-+-+-+
      string lang_txt = Application.StartupPath + "/lang/" + this.lang + ".txt";
      // A new 500-slot table on every call. Slot 0 stays null because storing starts at index 1,
      // so line n of the file lands in jezyk[n].
      this.jezyk = new string[500];

      try
      {
        // The file name comes from the "lang" setting, so a different language is picked by
        // changing that key.
        using (System.IO.StreamReader file = new System.IO.StreamReader(lang_txt))
        {
          string line = file.ReadLine();

          int i = 0;
          while (line != null)
          {
            // Incrementing before the store is what shifts the first line to index 1.
            i++;
            this.jezyk[i] = line;

            line = file.ReadLine();
          }
        }
      } catch(Exception ex)
      {
        // The error is shown but not rethrown, so getINIDane returns normally with the language
        // table empty or partly filled.
        MessageBox.Show(ex.ToString());
      }
      // +-+-+-+-+-+-+-+ JEZYK END +-+-+-+-+-+-+-+


    }

    // ###################################################################
    public void setINIDane()
    {

      // Writes back each key that getINIDane reads, one file write per key. A field that is still
      // null deletes its key from the file instead of writing an empty value.
      this.writeEntry("auctionfinder", "czasod", this.czasod, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "czasdo", this.czasdo, Application.StartupPath + "\\auctionfinder.ini");

      this.writeEntry("auctionfinder", "cykli", this.cykli, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "czasdzialaniaautomatu", this.czasdzialaniaautomatu, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "operacjaczeka", this.operacjaczeka, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "minimalizujdotraja", this.minimalizujdotraja, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "czytajpliknastarcie", this.czytajpliknastarcie, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "grajnakoniec", this.grajnakoniec, Application.StartupPath + "\\auctionfinder.ini");



      this.writeEntry("auctionfinder", "uruchomoczasie", this.uruchomoczasie, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "godzinauruchomienia", this.godzinauruchomienia, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "minutauruchomienia", this.minutauruchomienia, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "timeoutdlaklawiszy", this.timeoutdlaklawiszy, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "timeoutdlaklawiszysek", this.timeoutdlaklawiszysek, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "resetujcomin", this.resetujcomin, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "turnoff", this.turnoff, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "turnoffh", this.turnoffh, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "turnoffm", this.turnoffm, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "resetujco", this.resetujco, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "restart", this.restart, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "restarth", this.restarth, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "restartm", this.restartm, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "sekundauruchomienia", this.sekundauruchomienia, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "restarts", this.restarts, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "turnoffs", this.turnoffs, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "autoStart", this.autoStart, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "uruchomzminimalizowany", this.uruchomzminimalizowany, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "pokazujwyjatkisystemowe", this.pokazujwyjatkisystemowe, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "minimalizujpouruchomieniuautomatu", this.minimalizujpouruchomieniuautomatu, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "useglobalhook", this.useglobalhook, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "uselocaldb", uselocaldb, Application.StartupPath + "\\auctionfinder.ini");

      this.writeEntry("auctionfinder", "autoreloadpopup", this.autoreloadpopup, Application.StartupPath + "\\auctionfinder.ini");



      this.writeEntry("auctionfinder", "przypominaczh", this.przypominaczh, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "przypominaczm", this.przypominaczm, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "przypominaczs", this.przypominaczs, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "przypominacztxt", this.przypominacztxt, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "przypominaczurl", this.przypominaczurl, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "przypominacz", this.przypominacz, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "grajprzypomnienie", this.grajprzypomnienie, Application.StartupPath + "\\auctionfinder.ini");

      // Saving lang makes the next getINIDane call load lang/<value>.txt.
      this.writeEntry("auctionfinder", "lang", this.lang, Application.StartupPath + "\\auctionfinder.ini");



      this.writeEntry("auctionfinder", "httpwebrequesttimeout", this.httpwebrequesttimeout, Application.StartupPath + "\\auctionfinder.ini");

      this.writeEntry("auctionfinder", "email_address", this.email_address, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "email_smtp", this.email_smtp, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "email_port", this.email_port, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "email_ssl", this.email_ssl, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "email_username", this.email_username, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "email_password", this.email_password, Application.StartupPath + "\\auctionfinder.ini");


      this.writeEntry("auctionfinder", "sms_url", this.sms_url, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "sms_mobile", this.sms_mobile, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "sms_username", this.sms_username, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "sms_pass", this.sms_pass, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "sms_message", this.sms_message, Application.StartupPath + "\\auctionfinder.ini");


      this.writeEntry("auctionfinder", "report_columns_set", this.report_columns_set, Application.StartupPath + "\\auctionfinder.ini");
      this.writeEntry("auctionfinder", "report_columns", this.report_columns, Application.StartupPath + "\\auctionfinder.ini");
    }

    // ###################################################################

    // ###################################################################

    private void pictureBox1_Click(object sender, EventArgs e)
    {
      // Re-reads the settings and hides the splash. The timer keeps running, so Form1 still opens
      // at the next tick.
      this.getINIDane();

      this.Visible = false;

    }
    // ###################################################################
    public int noProLimit;
    public int limitperRun;

    /// <summary>
    /// True selects the hidden path in About_Load, with a 5 ms delay; false keeps the splash
    /// visible for about 3000 ms.
    /// </summary>
    public bool PRO;

    /// <summary>
    /// The setting fields from here down hold the raw INI text, unparsed, and are "" when the key
    /// is missing.
    /// </summary>
    public  string czasod;
    public  string czasdo;
    public  string cykli;
    public  string lang;
    public string[] jezyk;
    public string czasdzialaniaautomatu;
    public string operacjaczeka;
    public string minimalizujdotraja;
    public string czytajpliknastarcie;
    public string grajnakoniec;


    public string[] parametry_tab;



    public string uruchomoczasie;
    public string godzinauruchomienia;
    public string uselocaldb;
    public string autoreloadpopup;

    public string report_columns_set;
    public string report_columns;

    public string minutauruchomienia;
    public string timeoutdlaklawiszy;
    public string timeoutdlaklawiszysek;
    public string resetujco;
    public string resetujcomin;
    public string turnoff;
    public string turnoffh;
    public string turnoffm;
    public string restart;
    public string restarth;
    public string restartm;
    public string sekundauruchomienia;
    public string restarts;
    public string turnoffs;
    public string autoStart;
    public string uruchomzminimalizowany;
    public string pokazujwyjatkisystemowe;
    public string minimalizujpouruchomieniuautomatu;
    public string useglobalhook;

    public string przypominaczh;
    public string przypominaczm;
    public string przypominaczs;
    public string przypominacztxt;
    public string przypominaczurl;
    public string przypominacz;
    public string grajprzypomnienie;

    public string httpwebrequesttimeout;

    public string email_address;
    public string email_smtp;
    public string email_port;
    public string email_ssl;
    public string email_username;
    public string email_password;

    public string sms_url;
    public string sms_mobile;
    public string sms_username;
    public string sms_pass;
    public string sms_message;






    /// <summary>
    /// The assemblies loaded in the current domain at construction time; the constructor takes its
    /// version from index 1.
    /// </summary>
    public System.Reflection.Assembly[] myAssemblies;
    public string ver;


    // ###################################################################


    private void About_Load(object sender, EventArgs e)
    {
        // Load runs when Application.Run first shows the form, after the constructor. Both
        // branches attach the same tick handler and start the timer; they differ only in
        // visibility and delay.
        if (this.PRO)
        {
          this.Visible = false;
          // Opacity 0 makes the form fully transparent, so nothing flashes before the 5 ms tick
          // hides it.
          this.Opacity = 0;

          this.timer1.Enabled = true;
          this.timer1.Interval = 5;
          // The handler is attached here rather than in the designer code. Load normally runs once
          // per form, so it is attached once.
          this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        } else
        {
          this.Visible = true;
          this.Opacity = 100;

          this.timer1.Enabled = true;
          // The splash stays up for about 3000 ms before the first tick opens Form1. Windows Forms
          // timers tick no faster than the system timer resolution, so the 5 ms delay is also
          // approximate.
          this.timer1.Interval = 3000;
          this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        }

    }


    // ###################################################################
    
  }
}
