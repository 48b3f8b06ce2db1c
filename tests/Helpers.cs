using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using auctionfinder;
using Xunit;

// The tests share the files beside the exe: the tasks, the listings and the settings.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace auctionfinder.Tests
{
    /// <summary>
    /// Serves the pages a test sets, by path and query, on 127.0.0.1; any other address gets a 404.
    /// </summary>
    public sealed class Pages : IDisposable
    {
        public readonly Dictionary<string, string> Content = new Dictionary<string, string>();
        public readonly List<string> Requests = new List<string>();
        public readonly string Url;
        private readonly HttpListener listener = new HttpListener();

        public Pages()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            listener.BeginGetContext(Serve, null);
        }

        private void Serve(IAsyncResult result)
        {
            HttpListenerContext context;
            try { context = listener.EndGetContext(result); }
            catch (Exception) { return; }
            listener.BeginGetContext(Serve, null);
            string body;
            lock (Requests) Requests.Add(context.Request.RawUrl);
            if (Content.TryGetValue(context.Request.RawUrl, out body))
            {
                byte[] data = Encoding.UTF8.GetBytes(body);
                context.Response.OutputStream.Write(data, 0, data.Length);
            }
            else context.Response.StatusCode = 404;
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    public static class App
    {
        public static string Dir { get { return Application.StartupPath; } }

        /// <summary>
        /// A new About as the program makes it, with no tasks or listings left by another test.
        /// </summary>
        public static About Fresh()
        {
            File.Delete(Path.Combine(Dir, "operacje.txt"));
            File.Delete(Path.Combine(Dir, "db", "auctions.txt"));
            return new About();
        }

        internal static operacja Task(int portal, string url, string pages = "1", string from = "0", string to = "0", string notify = "none", string label = "task")
        {
            return new operacja(label, "0", "0", portal.ToString(), url, "rower", pages, from, to, notify, "", "0", "0");
        }

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Calls a form's event handler, as a click on its control does.
        /// </summary>
        public static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        public static string Log(Form1 f1)
        {
            return Get<TextBox>(f1, "textBox12").Text;
        }

        /// <summary>
        /// Start, then the window's messages until the run has stopped itself.
        /// </summary>
        public static void Run(Form1 f1)
        {
            Click(f1, "button4_Click");
            PumpUntil(() => !f1.searchThread.IsAlive, 30);
            Application.DoEvents();
            Assert.False(f1.searchThread.IsAlive);
        }

        /// <summary>
        /// The window's messages until done is true, or for at most the given seconds.
        /// </summary>
        public static void PumpUntil(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static string Article(string id, string title, string price)
        {
            return "<article id=\"o" + id + "\" data-id=\"" + id + "\">\n<h2><a href=\"/oferta-" + id + ".html\"><span>" + title + "</span></a></h2>\n"
                + "<div class=\"price\"><span>Kup Teraz</span> " + price + " <span>zł</span> 20,00 <span>z dostawą</span></div></article>\n";
        }

        /// <summary>
        /// An allegro.pl page of the articles, "z count" pages in all.
        /// </summary>
        public static string AllegroPage(int count, params string[] articles)
        {
            return String.Concat(articles) + "<li class=\"suffix\"><span>z</span></li><li><span>" + count + "</span></li>";
        }
    }
}
