// J8 check for updates and bug report, J4 automatic AFK: ISIM's own code against the update server and mail
// server stand-ins (ports 80 and 587 under updates.example and smtp.gmail.com, which /etc/hosts points at 127.0.0.1)
// and the X idle time GetLastInputInfo reports (stubs/win32).
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ISIM;
using Xunit;

namespace Tests
{
    [Collection("ISIM globals")]
    public class HostJobTests : IDisposable
    {
        /// <summary>
        /// The URL the updater is expected to get as its second argument; Updaters puts ISIM's
        /// version before it and, for the silent check, " s" after it.
        /// </summary>
        const string UpdateUrl = "http://updates.example/scripts/programs_version.php?uniqid=YOUR_APP_ID";
        /// <summary>
        /// Each test instance gets its own folder, made unique by a GUID. It holds the certificate,
        /// the key and the received mail, and it is the current directory during the update check.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "ihost-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Only one server process is tracked at a time, so Stop has to run before a second Start,
        /// as the update test does.
        /// </summary>
        Process server;
        /// <summary>
        /// The server's stderr is appended here from a reader thread. Tests reset it to "" between
        /// servers so that a request logged by the previous server cannot satisfy the next Logged
        /// check.
        /// </summary>
        string log = "";

        public HostJobTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Stop();
        }

        void Start(int port, string script, string args)
        {
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(TestPaths.Root, script) + "\" " + args)
                { UseShellExecute = false, RedirectStandardError = true });
            // Locked because ErrorDataReceived fires on a thread other than the test thread that
            // reads log. At end of stream e.Data is null, which adds just a newline.
            server.ErrorDataReceived += (s, e) => { lock (this) log += e.Data + "\n"; };
            server.BeginErrorReadLine();
            // Tries up to 50 times, 100 ms apart, for about 5 s. If the port never opens it
            // returns anyway, and the following assertions report the failure.
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); return; } catch (SocketException) { Thread.Sleep(100); }
            }
        }

        void Stop()
        {
            // Does nothing when no server was started or it has already exited. WaitForExit lets
            // the port be released before the next Start binds it.
            if (server != null && !server.HasExited) { server.Kill(); server.WaitForExit(); }
        }

        /// <summary>
        /// Runs a command-line tool and returns its standard output, trimmed.
        /// </summary>
        static string Run(string file, string args)
        {
            Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Stderr is drained asynchronously and discarded, so a full stderr pipe cannot stall
            // the tool while stdout is read to the end.
            p.ErrorDataReceived += (s, e) => { };
            p.BeginErrorReadLine();
            string output = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return output;
        }

        // Ids of the running updaters started with exactly these arguments (their /proc command lines).
        static int[] Updaters(string args)
        {
            // Takes the numeric entries of /proc, which are process ids, and reads each one's
            // NUL-separated command line. A line ends with NUL, the updater path, NUL, the
            // arguments with spaces turned into NULs, and NUL. For example, "V URL s" matches
            // "...\0UniversalUpdater.exe\0V\0URL\0s\0". A pattern without " s" therefore cannot
            // match a silent updater.
            return Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(d => d.All(char.IsDigit)).Where(d =>
            {
                // A process can exit between the directory listing and this read; that process is
                // simply skipped.
                try { return File.ReadAllText("/proc/" + d + "/cmdline").EndsWith("\0" + Path.Combine(TestPaths.Build, "UniversalUpdater.exe") + "\0" + args.Replace(' ', '\0') + "\0"); }
                catch (IOException) { return false; }
            }).Select(int.Parse).ToArray();
        }

        /// <summary>
        /// Polls the server log for up to 300 × 100 ms (about 30 s), then returns whether the
        /// request text appeared.
        /// </summary>
        bool Logged(string request)
        {
            for (int i = 0; i < 300 && !log.Contains(request); i++)
                Thread.Sleep(100);
            return log.Contains(request);
        }

        [Fact]
        public void UpdateCheckStartsTheUpdaterWithISIMsVersionSilentOrAsking()
        {
            // Version.ToString() gives all four components. The server is started with this same
            // string, and it is also the updater's first argument.
            string version = typeof(Global).Assembly.GetName().Version.ToString();
            // The trailing space ends the request target, so extra query parameters after the id
            // would not match.
            string request = "GET /scripts/programs_version.php?uniqid=YOUR_APP_ID ";
            // Saved so the finally block can restore them. Global is shared by every test in the
            // "ISIM globals" collection.
            string cwd = Environment.CurrentDirectory, runPath = Global.appRunPath;
            Environment.CurrentDirectory = dir; // as at login: the updater is found beside ISIM, not in the current folder
            Global.appRunPath = TestPaths.Build + Path.DirectorySeparatorChar;
            try
            {
                // the check after a login: the server has ISIM's version, the updater exits without a word
                Start(80, "stubs/update-server/update_server.py", version + " \"" + Path.Combine(TestPaths.Build, "ISIM.exe") + "\" --port 80");
                // The silent check (true): the server reports the same version, so the updater
                // started with " s" is expected to exit on its own.
                Global.InternetConnection.CheckForUpdates(true);
                Assert.True(Logged(request), "the update check did not reach the server");
                // Waits up to 200 × 100 ms (about 20 s) for every silent updater with these
                // arguments to go away.
                for (int i = 0; i < 200 && Updaters(version + " " + UpdateUrl + " s").Length > 0; i++)
                    Thread.Sleep(100);
                Assert.Empty(Updaters(version + " " + UpdateUrl + " s"));
                // Stopping and clearing the log makes the next Logged see only the second server's
                // request.
                Stop();
                log = "";
                // Help > Check for updates with a newer version served: the updater stays, asking to download it
                Start(80, "stubs/update-server/update_server.py", "99.0 \"" + Path.Combine(TestPaths.Build, "ISIM.exe") + "\" --port 80");
                // The interactive check (false): version 99.0 is served, so the updater should
                // keep running and ask.
                Global.InternetConnection.CheckForUpdates(false);
                Assert.True(Logged(request), "the update check did not reach the server");
                // A fixed 3 s wait gives the updater time to start. Whatever is still running
                // afterwards is counted.
                Thread.Sleep(3000);
                int[] asking = Updaters(version + " " + UpdateUrl);
                // The updaters are killed before the count is asserted, so a failed assertion does
                // not leave processes behind.
                foreach (int id in asking)
                    Process.GetProcessById(id).Kill();
                Assert.Single(asking);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Global.appRunPath = runPath;
            }
        }

        // Answers the bug questions in the wizard; message boxes are closed with OK. Returns the box text at the end.
        static string Report(string[] answers, out bool closed, out bool navigationEnabled)
        {
            // Locals are used because out parameters cannot be captured by the lambda. They are
            // copied out only after UiThread.Run has returned.
            string text = null;
            bool formClosed = false, enabled = true;
            UiThread.Run(() =>
            {
                BugReport form = new BugReport();
                form.Show();
                Func<string, Control> find = name => form.Controls.Find(name, true)[0];
                // Every 200 ms the timer clicks OK on any open form other than the wizard. It
                // keeps ticking inside the modal loops that the wizard's clicks start.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because clicking OK closes forms and would
                    // otherwise change OpenForms during the enumeration.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is BugReport)).ToList())
                        {
                        Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                        if (ok != null)
                            ok.PerformClick();
                    }
                };
                timer.Start();
                ((Button)find("ReportBug")).PerformClick();
                // Each answer is typed into the box and followed by Continue; after the last
                // answer, Continue finishes the report.
                foreach (string answer in answers)
                {
                    find("BugReportMessageBox").Text = answer;
                    ((Button)find("BugReportContinue")).PerformClick();
                }
                timer.Stop();
                // After a successful mailing the wizard is expected to have disposed itself. Only
                // when it is still open is there text to read.
                formClosed = form.IsDisposed;
                if (!formClosed)
                {
                    text = find("BugReportMessageBox").Text;
                    // True if either button can still be used. The failure case expects both to be
                    // disabled.
                    enabled = find("BugReportContinue").Enabled || find("BugReportBack").Enabled;
                    // Closed so that a later Report call starts with a new wizard.
                    form.Close();
                }
            });
            closed = formClosed;
            navigationEnabled = enabled;
            return text;
        }

        [Fact]
        public void BugReportIsMailedOrShownForCopying()
        {
            // Three answers, one for each bug question in the wizard.
            string[] answers = { "The chat window froze", "Sending a long message", "Every time I send one" };
            string pem = Path.Combine(dir, "smtp.pem"), key = Path.Combine(dir, "smtp.key"), mail = Path.Combine(dir, "mail");
            // a certificate for smtp.gmail.com in Mono's user trust store (one PEM per subject hash), as the start command does
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -days 1 -subj \"/O=ISIM tests/CN=smtp.gmail.com\" -addext subjectAltName=DNS:smtp.gmail.com -keyout \"" + key + "\" -out \"" + pem + "\"");
            // Certificates are stored in the trust folder under their OpenSSL subject hash plus
            // ".0"; the hash is read from openssl's output.
            string trust = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono/new-certs/Trust");
            Directory.CreateDirectory(trust);
            File.Copy(pem, Path.Combine(trust, Run("openssl", "x509 -hash -noout -in \"" + pem + "\"") + ".0"), true);
            // The SMTP server saves each mail it receives into the mail folder; the first one is
            // checked as 0.eml.
            Start(587, "stubs/smtp/smtp_server.py", "\"" + pem + "\" \"" + key + "\" \"" + mail + "\" --port 587");
            bool closed, navigation;

            Report(answers, out closed, out navigation);
            // The server's stderr goes into the failure message to show why no mail arrived.
            Assert.True(File.Exists(Path.Combine(mail, "0.eml")), "no mail: " + log);
            string sent = File.ReadAllText(Path.Combine(mail, "0.eml"));
            Assert.True(closed, "the wizard stayed open after mailing");
            Assert.Contains("X-To: <" + Global.developerEmail + ">", sent);
            Assert.Contains("is reporting a BUG", sent);
            // Each answer appears as "n) question :\r\n >> \"answer\"". For i = 0 that is "1) " +
            // the translation of bugQuestion1 + " :\r\n >> \"The chat window froze\"".
            for (int i = 0; i < 3; i++)
                Assert.Contains((i + 1) + ") " + Global.LangManager.Translate("bugQuestion" + (i + 1)) + " :\r\n >> \"" + answers[i] + "\"", sent);

            // With the server stopped the mailing fails. The wizard then stays open with the
            // report in its box and both navigation buttons disabled.
            Stop();
            string shown = Report(answers, out closed, out navigation);
            Assert.False(closed);
            Assert.StartsWith("Mail to: \"" + Global.developerEmail + "\"", shown);
            Assert.Contains(" >> \"" + answers[2] + "\"", shown);
            Assert.False(navigation, "Continue or Back still enabled under the report");
        }

        [Fact]
        public void IdleTurnsOnlineToAfkAndInputBackToOnline()
        {
            UiThread.Run(() =>
            {
                // The main form and the disconnected flag are global, so they are saved here and
                // restored in finally.
                MainForm saved = Global.OpenForms.mainForm;
                bool disconnected = Global.disconnected;
                MainForm form = new MainForm();
                // Reading Handle creates the window, which the form's controls need before the
                // tick runs.
                IntPtr handle = form.Handle;
                ComboBox availability = (ComboBox)form.Controls.Find("availabilityCB", true)[0];
                // The private timer handler is called through reflection, so the test does not
                // have to wait for the timer's own interval.
                MethodInfo tick = typeof(MainForm).GetMethod("availabilityTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                try
                {
                    Global.OpenForms.mainForm = form;
                    Global.disconnected = false;
                    // Index 0 is Online and index 1 is AFK, as the assertions below expect.
                    availability.SelectedIndex = 0;
                    // afk_time is counted in minutes, so 1/60 is one second. The 1.5 s sleep
                    // without input goes past it; the finally block restores 5.
                    Global.UserActivity.afk_time = 1.0 / 60; // one second without input instead of five minutes
                    Thread.Sleep(1500);
                    tick.Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.Equal(1, availability.SelectedIndex);
                    Assert.True(Global.away && Global.awayAuto, "AFK not sent");

                    // The pointer alternates between x = 10 and x = 20, so it always actually
                    // moves and the idle time is reset.
                    Cursor.Position = new Point(Cursor.Position.X == 10 ? 20 : 10, 10); // input on the X display
                    // 300 ms of idle time stays under the one-second threshold, so this tick sees
                    // recent input.
                    Thread.Sleep(300);
                    tick.Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.Equal(0, availability.SelectedIndex);
                    Assert.False(Global.away || Global.awayAuto, "Online not sent");
                }
                finally
                {
                    Global.UserActivity.afk_time = 5;
                    Global.OpenForms.mainForm = saved;
                    Global.disconnected = disconnected;
                    form.Dispose();
                }
            });
        }
    }
}
