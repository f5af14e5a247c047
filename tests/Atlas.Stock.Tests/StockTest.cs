using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Atlas.Stock.Tests
{
    /// <summary>
    /// Each test gets a fresh database made from the shipped script, an update-file server on this
    /// machine, and the main window opened as the program opens it. All form work runs on one UI thread.
    /// </summary>
    public abstract class StockTest : IDisposable
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private static readonly List<Exception> uiErrors = new List<Exception>();
        private readonly HttpListener updates = new HttpListener();
        /// <summary>The text of the update file: by default it names the current version.</summary>
        protected string Objaveno = "Atlas " + My.MySettingsProperty.Settings.ProgramVerzija;
        protected readonly string Baza;

        static StockTest()
        {
            var t = new Thread(() =>
            {
                // An error that the window code lets through (as in a form's Load) fails the test.
                Application.ThreadException += (s, e) => uiErrors.Add(e.Exception);
                foreach (var a in queue.GetConsumingEnumerable()) a();
            }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        protected StockTest()
        {
            var folder = Path.Combine(Path.GetTempPath(), "atlas-stock-" + Guid.NewGuid().ToString("N"));
            Baza = Path.Combine(folder, "Atlas");
            modKonekcija.KonekcijaGlavna = "Data Source=127.0.0.1;Initial Catalog=" + Baza + ";Integrated Security=True";
            int port = FreePort();
            updates.Prefixes.Add("http://127.0.0.1:" + port + "/");
            updates.Start();
            updates.BeginGetContext(Serve, null);
            My.MySettingsProperty.Settings["UpdateAdresa"] = "http://127.0.0.1:" + port + "/Atlas/UpdateNov.txt";
            Ui(() => My.MyProject.Forms.frmGlavna.Show());
        }

        public void Dispose()
        {
            Ui(() => My.MyProject.Forms.frmGlavna.Close());
            updates.Close();
            try { Directory.Delete(Path.GetDirectoryName(Baza), true); } catch (IOException) { }
        }

        private void Serve(IAsyncResult ar)
        {
            try
            {
                var ctx = updates.EndGetContext(ar);
                updates.BeginGetContext(Serve, null);
                var body = System.Text.Encoding.ASCII.GetBytes(Objaveno + "\n");
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
        }

        private static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Texts of the message boxes shown during the last Ui call.</summary>
        protected static readonly List<string> Boxes = new List<string>();

        /// <summary>How the next message boxes are answered.</summary>
        protected static DialogResult Answer = DialogResult.OK;

        /// <summary>Runs the action on the UI thread and waits for it, answering each message box it shows.</summary>
        protected static void Ui(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                queue.Add(() =>
                {
                    Boxes.Clear();
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            Boxes.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                                .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                            f.DialogResult = Answer;
                        }
                    };
                    timer.Start();
                    uiErrors.Clear();
                    try
                    {
                        action();
                        Application.DoEvents();
                        if (uiErrors.Count > 0)
                            throw new AggregateException(uiErrors);
                    }
                    catch (Exception e) { error = e; }
                    finally { timer.Stop(); timer.Dispose(); Answer = DialogResult.OK; done.Set(); }
                });
                if (!done.Wait(TimeSpan.FromSeconds(60)))
                    throw new TimeoutException("The UI did not finish in time.");
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>A control of the form, found by its name.</summary>
        protected static T C<T>(Form form, string name)
        {
            var t = form.GetType();
            var p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (p != null)
                return (T)p.GetValue(form);
            return (T)t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        protected static frmGlavna Glavna
        {
            get { return My.MyProject.Forms.frmGlavna; }
        }

        /// <summary>Signs in as the shipped user and chooses the year, as a user does.</summary>
        protected static void SignIn(string user = "admin", string password = "admin")
        {
            var vlez = My.MyProject.Forms.frmVlez;
            vlez.txtKorisnikID.Text = user;
            vlez.txtKorisnikLozinka.Text = password;
            vlez.btnVlez.PerformClick();
        }

        protected static void ChooseYear()
        {
            My.MyProject.Forms.frmIzborGodina.btnIzberi.PerformClick();
        }

        /// <summary>Runs a statement straight on the test database (data a test starts from).</summary>
        protected void Execute(string sql)
        {
            // The program makes its database on first use; a lookup list load is such a use.
            if (!File.Exists(Baza + ".db"))
                Ui(() => modSifrarniciMater.SifrarnikMagacini());
            using (var c = new SqliteConnection("Data Source=" + Baza + ".db;Version=3;Journal Mode=WAL"))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>A value read straight from the test database.</summary>
        protected object Scalar(string sql)
        {
            using (var c = new SqliteConnection("Data Source=" + Baza + ".db;Version=3;Journal Mode=WAL"))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = sql;
                    return cmd.ExecuteScalar();
                }
            }
        }
    }
}
