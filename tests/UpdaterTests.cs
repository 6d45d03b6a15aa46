/*
 * Runs UniversalUpdater against a Python update server that each test starts on a free port,
 * serving a given version and file. MakeSetup compiles a tiny program that writes a ".ran" file
 * beside itself when run, so a test can tell whether the updater started what it downloaded.
 * RunForm shows UpdaterForm on the shared UI thread while a timer answers every message box and
 * collects the box titles; RunProgram runs the built executable under mono. The server's stderr is
 * gathered into requests so a test can check what was asked for.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using UniversalUpdater;
using Xunit;

// U1-U3 against stubs/update-server, through UpdaterFunctions and UpdaterForm as Program joins them.
public class UpdaterTests : IDisposable
{
    static readonly string Root = TestPaths.Root;
    /// <summary>
    /// A fresh temporary folder for each test instance holds the compiled programs and uu.ini.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "uutest-" + Guid.NewGuid().ToString("N"));
    Process server;
    string url;
    /// <summary>
    /// Appended from the server's stderr by the asynchronous reader's callbacks.
    /// </summary>
    string requests = "";

    public UpdaterTests()
    {
        Directory.CreateDirectory(dir);
        ServicePointManager.DefaultConnectionLimit = 8; // as UniversalUpdater.exe.config sets it
    }

    public void Dispose()
    {
        StopServer();
    }

    static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    void StartServer(string version, string file, int rate = 0)
    {
        int port = FreePort();
        server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1} \"{2}\" --port {3} --rate {4}",
            Path.Combine(Root, "stubs/update-server/update_server.py"), version, file, port, rate))
            { UseShellExecute = false, RedirectStandardError = true });
        server.ErrorDataReceived += (s, e) => requests += e.Data + "\n";
        server.BeginErrorReadLine();
        url = "http://127.0.0.1:" + port + "/scripts/programs_version.php?uniqid=test";
        // Up to 50 tries 100 ms apart, about 5 s, for the server to accept connections; if it
        // never does, the method returns anyway.
        for (int i = 0; i < 50; i++)
        {
            try { new TcpClient("127.0.0.1", port).Close(); return; } catch (SocketException) { Thread.Sleep(100); }
        }
    }

    void StopServer()
    {
        if (server != null && !server.HasExited) { server.Kill(); server.WaitForExit(); }
    }

    // A small program standing in for the downloaded installer: it writes a marker beside itself.
    string MakeSetup(string name)
    {
        string src = Path.Combine(dir, "src");
        Directory.CreateDirectory(src);
        // Compiled with CodeDom into dir/src under the given name.
        var p = new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(src, name) };
        var r = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(p,
            "class S { static void Main() { System.IO.File.WriteAllText(System.Reflection.Assembly.GetExecutingAssembly().Location + \".ran\", \"ok\"); } }");
        Assert.False(r.Errors.HasErrors);
        return p.OutputAssembly;
    }

    // Runs the updater's form on an STA thread; every message box is answered with `answer` (a box with OK alone
    // with OK), the progress window's Cancel button is pressed once the download has started when `cancel` is set,
    // and `beforeAnswer` runs once before the first answer.
    string RunForm(string installed, string answer, bool cancel, out string title, Action beforeAnswer = null)
    {
        // Written by the tick handler and read back after Application.Run returns.
        string messages = "", lastTitle = "";
        UiThread.Run(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            bool cancelled = false;
            timer.Tick += (s, e) =>
            {
                // Copied into a list, because clicking can close forms and change
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is UpdaterForm)
                    {
                        lastTitle = f.Text;
                        // Cancel waits until the title has moved past "0%", so it is pressed while
                        // the download is under way, and only once.
                        if (cancel && !cancelled && f.Visible && f.Text != "0%")
                        {
                            cancelled = true;
                            var cancelButton = f.Controls.OfType<Button>().First();
                            // Deferred through BeginInvoke so the tick handler returns before the
                            // confirmation box that the click opens starts its own modal loop.
                            f.BeginInvoke((Action)(() => cancelButton.PerformClick()));
                        }
                        continue;
                    }
                    // Button text is compared with '&' removed, since that character marks the
                    // access key; a box without the requested answer falls back to its single OK
                    // button.
                    var button = AllControls(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer)
                        ?? AllControls(f).OfType<Button>().SingleOrDefault(b => b.Text.Replace("&", "") == "OK");
                    if (button == null)
                        continue;
                    if (beforeAnswer != null)
                        beforeAnswer();
                    // Cleared after its first use, so it runs once however many boxes follow.
                    beforeAnswer = null;
                    messages += f.Text + "|";
                    button.PerformClick();
                }
            };
            timer.Start();
            // Application.Run returns only when UpdaterForm closes, and the timer keeps ticking
            // inside its message loop; the whole run is one UiThread work item.
            Application.Run(new UpdaterForm(new Version(installed), url, false));
            timer.Stop();
        });
        title = lastTitle;
        return messages;
    }

    static System.Collections.Generic.IEnumerable<Control> AllControls(Control c)
    {
        foreach (Control child in c.Controls)
        {
            yield return child;
            foreach (Control grandChild in AllControls(child))
                yield return grandChild;
        }
    }

    int RunProgram(string args, string workDir, int waitMs = 30000)
    {
        var p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(TestPaths.Build, "UniversalUpdater.exe") + "\" " + args)
            { UseShellExecute = false, WorkingDirectory = workDir });
        bool exited = p.WaitForExit(waitMs);
        if (!exited)
            p.Kill();
        // -1 marks a run that was killed after waitMs.
        return exited ? p.ExitCode : -1;
    }

    [Fact]
    public void CheckComparesTheServedVersionAndFailsWithoutServer()
    {
        StartServer("2.1", MakeSetup("ISIMSetup.exe"));
        // 2.0.9 is below the served 2.1, so only this check finds an update; equal and newer
        // versions do not.
        Assert.True(new UpdaterFunctions(null, new Version("2.0.9"), url).CheckForUpdate());
        Assert.False(new UpdaterFunctions(null, new Version("2.1"), url).CheckForUpdate());
        Assert.False(new UpdaterFunctions(null, new Version("3.0"), url).CheckForUpdate());
        StopServer();
        // With the server stopped, the check throws a plain Exception with this message.
        var ex = Assert.Throws<Exception>(() => new UpdaterFunctions(null, new Version("1.0"), url).CheckForUpdate());
        Assert.Equal("Cannot contact update server.", ex.Message);
    }

    [Fact]
    public void YesDownloadsUnderTheServedNameStartsItAndCloses()
    {
        string setup = MakeSetup("ISIMSetup-" + Guid.NewGuid().ToString("N") + ".exe");
        StartServer("2.0", setup);
        // The updater is expected to save into the temp folder under the served file name.
        string downloaded = Path.Combine(Path.GetTempPath(), Path.GetFileName(setup));
        string title;
        string messages = RunForm("1.0", "Yes", false, out title);
        Assert.Equal("New version|", messages);
        Assert.Equal(File.ReadAllBytes(setup), File.ReadAllBytes(downloaded));
        // The started program runs on its own; up to 100 checks 100 ms apart give it about 10 s to
        // write its marker.
        for (int i = 0; i < 100 && !File.Exists(downloaded + ".ran"); i++)
            Thread.Sleep(100);
        Assert.True(File.Exists(downloaded + ".ran"), "the downloaded file was not started");
        File.Delete(downloaded);
        File.Delete(downloaded + ".ran");
    }

    [Fact]
    public void FailedDownloadIsReportedAndNothingIsStarted()
    {
        string setup = MakeSetup("ISIMSetup-" + Guid.NewGuid().ToString("N") + ".exe");
        StartServer("2.0", setup);
        string downloaded = Path.Combine(Path.GetTempPath(), Path.GetFileName(setup));
        string title;
        // the server goes away while the user is asked
        string messages = RunForm("1.0", "Yes", false, out title, StopServer);
        // The failed download is expected to show an Error box, which is answered through its OK
        // button.
        Assert.Equal("New version|Error|", messages);
        Assert.False(File.Exists(downloaded + ".ran"));
    }

    [Fact]
    public void CancelAsksThenStopsTheDownloadAndCloses()
    {
        string big = Path.Combine(dir, "ISIMSetup-" + Guid.NewGuid().ToString("N") + ".exe");
        // 400000 zero bytes served with rate 40000 keep the transfer running long enough for
        // Cancel to land in the middle of it.
        File.WriteAllBytes(big, new byte[400000]);
        StartServer("2.0", big, 40000);
        string title;
        string messages = RunForm("1.0", "Yes", true, out title);
        // Cancel opens "Are you sure?", which is answered Yes, and the form then closes with a
        // percentage still in its title.
        Assert.Equal("New version|Are you sure?|", messages);
        Assert.EndsWith("%", title);
        Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), Path.GetFileName(big)) + ".ran"));
    }

    [Fact]
    public void SilentRunsExitWithoutAWindowAndUuIniGivesTheAddress()
    {
        StartServer("2.0", MakeSetup("ISIMSetup.exe"));
        // With s appended, the program must exit with 255 both when the installed version matches
        // the served one and when no server answers.
        Assert.Equal(255, RunProgram("2.0 \"" + url + "\" s", dir));
        StopServer();
        Assert.Equal(255, RunProgram("1.0 \"" + url + "\" s", dir));
        // no arguments: the two lines of uu.ini in the current folder are the version and the address asked
        StartServer("2.0", MakeSetup("ISIMSetup.exe"));
        File.WriteAllLines(Path.Combine(dir, "uu.ini"), new[] { "9.0", url.Replace("test", "from-ini") });
        // Only the request log is checked here, so the exit code is ignored and the run is cut off
        // after 8 s.
        RunProgram("", dir, 8000);
        Assert.Contains("uniqid=from-ini", requests);
    }
}
