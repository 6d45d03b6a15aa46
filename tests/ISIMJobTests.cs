// The ISIM jobs J1-J3 and J7-J9 as a user meets them: MainForm started as Program starts it, its menus clicked, the
// dialogs it opens (ProtocolsForm, PreferencesForm, message boxes, the font dialog) answered from a UI timer.
// They start from an empty app data folder and leave it empty; no network login is made except ICQ's in J2,
// which fails at once here (no ICQ server).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ISIM;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The shared collection keeps these tests from running in parallel with HostJobTests, which
    /// also change Global.
    /// </summary>
    [Collection("ISIM globals")]
    public class ISIMJobTests : IDisposable
    {
        /// <summary>
        /// The per-user autostart key; J3 checks that runOnStartUp puts the executable path there
        /// under Global.appName.
        /// </summary>
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// File names are appended to this path directly, as in data + "login.dat".
        /// </summary>
        static readonly string data = Global.appDataFolder;
        // The key stubs/win32/seed-registry.sh seeds; Global.RegistryManager opens it at first use. Kept open: Mono shares
        // one handler per key path, and closing this handle would close Global.RegistryManager's too.
        static readonly RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey);
        readonly List<string> seen = new List<string>();   // the dialogs met, in order (type names)
        /// <summary>
        /// Forms already passed to the answer action. The timer sees a form on every tick, but each
        /// form is answered only once.
        /// </summary>
        readonly HashSet<Form> answered = new HashSet<Form>();
        /// <summary>
        /// Replaced on each Start and stopped in Dispose.
        /// </summary>
        System.Windows.Forms.Timer answering;

        public ISIMJobTests()
        {
            // xUnit creates a new instance for each test, so every test starts from the
            // first-start state.
            Fresh();
        }

        public void Dispose()
        {
            UiThread.Run(() => { if (answering != null) answering.Stop(); });
            Fresh();
        }

        // A new user's first start: no app data, no logins, English, the default chat font.
        static void Fresh()
        {
            // File.Delete does not throw for a missing file, so a partly empty folder is fine.
            foreach (string f in new[] { "login.dat", "lang.ini", "ISIMsettings.ini", "bannedList.ini", "contactNames.ini", "remindWhenAvailable.ini", "favouriteList.ini" })
                File.Delete(data + f);
            if (Directory.Exists(data + "conversations"))
                Directory.Delete(data + "conversations", true);
            ForgetLogins();
            // ToArray is used because replacing values while enumerating Keys would invalidate the
            // enumerator.
            foreach (string key in Global.settingsDictionary.Keys.ToArray())
                Global.settingsDictionary[key] = new Dictionary<string, string>();
            foreach (string key in Global.userSpecialList.Keys.ToArray())
                Global.userSpecialList[key] = new List<string>();
            Global.LangManager.SetLanguage(null);
            Global.chatFont = new Font("Arial", 8.25f);
            Global.OpenForms.chatForm = null;
            // disconnected starts as true; J2 sets it to false for its own reason.
            Global.disconnected = true;
        }

        // What a new process knows before MainForm loads login.dat.
        static void ForgetLogins()
        {
            Login.Cyvotra.username = Login.Cyvotra.password = Login.Facebook.userJid = Login.Facebook.password = "";
            Login.GoogleTalk.userJid = Login.GoogleTalk.password = Login.Icq.uin = Login.Icq.password = "";
        }

        // Program.Main: Global.OpenForms.mainForm = new MainForm(), shown. Every other form that shows up is handed
        // once to `answer` on the UI thread (its clicks go through BeginInvoke, so nested dialogs get answered too).
        MainForm Start(Action<Form> answer)
        {
            MainForm main = null;
            UiThread.Run(() =>
            {
                // The previous timer is stopped so that two timers never answer the same forms.
                if (answering != null)
                    answering.Stop();
                answered.Clear();
                answering = new System.Windows.Forms.Timer { Interval = 100 };
                answering.Tick += (s, e) =>
                {
                    // A snapshot is taken because answering a form can close it. Invisible forms
                    // are skipped until they are shown, and answered.Add returns false for forms
                    // seen before.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (!(f is MainForm) && f.Visible && answered.Add(f))
                        {
                            lock (seen)
                                seen.Add(f.GetType().Name);
                            answer(f);
                        }
                };
                answering.Start();
                // The language file is read before MainForm is built, so a lang.ini saved by an
                // earlier start (J3's Czech menu) takes effect.
                Global.LangManager.SetLangFromFile();
                main = Global.OpenForms.mainForm = new MainForm();
                main.Show();
            });
            return main;
        }

        // Waits on the test thread (the UI thread may sit in a modal dialog meanwhile).
        static void WaitFor(Func<bool> done, string what)
        {
            // Polls up to 300 × 100 ms (about 30 s), then asserts once more so the message names
            // what was awaited.
            for (int i = 0; i < 300 && !done(); i++)
                Thread.Sleep(100);
            Assert.True(done(), "timed out waiting for " + what);
        }

        string Seen()
        {
            lock (seen)
                return string.Join(" ", seen);
        }

        // The first start's pair of dialogs, closed unanswered; anything else is left to `other`.
        static Action<Form> CloseFirstDialogs(Action<Form> other = null)
        {
            return f =>
            {
                // The message dialog is closed along with the two first-start forms.
                if (f is ProtocolsForm || f is PreferencesForm || f is ShowDialogs.MessageDialog)
                    f.Close();
                else if (other != null)
                    other(f);
            };
        }

        // Main > Exit (or the tray's Exit); a later start is a new process, which knows no login until it reads login.dat.
        void Exit(MainForm main, string item = "closeISIM")
        {
            // ForgetLogins afterwards resets the login fields, as a new process would have them. A
            // ThreadExceptionDialog would mean an unhandled exception was raised on the UI thread.
            UiThread.Run(() => Item(main, item).PerformClick());
            ForgetLogins();
            Assert.DoesNotContain("ThreadExceptionDialog", Seen());
        }

        static ToolStripMenuItem Item(MainForm main, string name)
        {
            // The tray items sit in MainForm's private notifyIconMenu, read through reflection and
            // indexed by item name.
            if (name == "showGuiItem" || name == "closeISIMItem")   // the tray icon's menu
                return (ToolStripMenuItem)((ContextMenuStrip)typeof(MainForm).GetField("notifyIconMenu", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(main)).Items[name];
            return Find(((MenuStrip)main.Controls.Find("mainMenu", true)[0]).Items, name);
        }

        static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                // Depth-first search through the submenus that returns the first match, or null.
                // OfType skips separators and other non-menu items.
                ToolStripMenuItem found = item.Name == name ? item : Find(item.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        static T Get<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Click(Form f, Control c)
        {
            // BeginInvoke defers the click until the current tick has returned. A modal dialog
            // opened by the click then runs its own loop, in which the timer still ticks.
            f.BeginInvoke((Action)(() => ((IButtonControl)c).PerformClick()));
        }

        // A message box (Mono shows only its title to a reader) or a common dialog: press the button.
        static bool Press(Form f, string button)
        {
            // "&" is removed because it marks a mnemonic, so "&Yes" matches "Yes". Returning false
            // lets callers try another button or close the form.
            Button b = AllControls(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == button);
            if (b != null)
                Click(f, b);
            return b != null;
        }

        static IEnumerable<Control> AllControls(Control c)
        {
            foreach (Control child in c.Controls)
            {
                // Yields controls in pre-order: each control first, then everything beneath it.
                yield return child;
                foreach (Control grandChild in AllControls(child))
                    yield return grandChild;
            }
        }

        [Fact]
        public void J1_FirstStartAsksForLoginsThenPreferencesAndALaterStartRestoresTheWindow()
        {
            MainForm main = Start(CloseFirstDialogs());
            // Exactly these two dialogs in this order, with no error dialog between them.
            WaitFor(() => Seen() == "ProtocolsForm PreferencesForm", "the Protocols dialog, then Preferences");
            UiThread.Run(() =>
            {
                Assert.Equal(new[] { "favouriteListViewGroup", "onlineListViewGroup", "offlineListViewGroup" },
                    main.contactListView.Groups.Cast<ListViewGroup>().Select(g => g.Name));
                Assert.Equal(Global.LangManager.Translate("main"), Item(main, "mainMenuItem").Text);
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                // On a first start the window is put in the top right corner. For example, a
                // 1280-wide work area and a 250-wide window give x = 1030 and y = 0.
                Assert.Equal(new Point(area.Width - main.Width, 0), main.Location);   // top right the first time
                // Bounds that differ from the default, to check that the second start restores
                // them.
                main.SetBounds(100, 50, 300, 600);
            });
            Exit(main);

            // Cleared so the next WaitFor compares only the second start's dialogs.
            lock (seen)
                seen.Clear();
            main = Start(CloseFirstDialogs());
            WaitFor(() => Seen() == "ProtocolsForm PreferencesForm", "the dialogs again (still no login)");
            UiThread.Run(() => Assert.Equal(new Rectangle(100, 50, 300, 600), main.Bounds));
            Exit(main);
        }

        [Fact]
        public void J2_LoginsAreKeptEncryptedInLoginDatOnlyWhileRememberIsOn()
        {
            // The 30 s reconnect timer that the first connection starts would outlive the window in a test process.
            Global.disconnected = false;
            Global.appRunPath = TestPaths.Build + Path.DirectorySeparatorChar; // the contacts' icons
            string shownUin = null;
            MainForm main = Start(f =>
            {
                if (f is ProtocolsForm && shownUin == null)
                {
                    // the list holds two contacts of the ICQ account that changes and one of Facebook's
                    foreach (ISIMContact c in new ISIMContact[] { new IcqContact(new IcqSharp.Base.Contact("111")), new IcqContact(new IcqSharp.Base.Contact("222")),
                        new XmppContact("carol@chat.facebook.com", "Carol", new XmppContact.ContactObject("facebook"), "facebook", "") })
                        Global.OpenForms.mainForm.contactListView.Items.Add(new ContactListViewItem(c));
                    Get<TextBox>(f, "icqUin").Text = "123456";
                    // A password with spaces and non-ASCII letters, to check that it comes back
                    // unchanged from login.dat.
                    Get<TextBox>(f, "icqPassword").Text = "pä ss wörd";
                    Click(f, Get<Button>(f, "connectButton"));
                }
                else if (!(f is ProtocolsForm))
                    f.Close();
            });
            WaitFor(() => Seen().StartsWith("ProtocolsForm PreferencesForm"), "the first start's dialogs");
            // No ICQ server answers, so the login thread ends quickly with a failure.
            WaitFor(() => main.icqThread != null && !main.icqThread.IsAlive, "the ICQ login attempt");
            UiThread.Run(() => Assert.Equal(new[] { "carol@chat.facebook.com" }, main.contactListView.Items.Cast<ListViewItem>().Select(i => i.Name)));
            // login.dat must hold neither the UIN nor the password in plain text.
            string saved = File.ReadAllText(data + "login.dat");
            Assert.DoesNotContain("123456", saved);
            Assert.DoesNotContain("wörd", saved);
            Exit(main);

            // Restart: the logins come back from login.dat; the Protocols dialog shows them; remember off deletes the file.
            main = Start(f =>
            {
                if (f is ProtocolsForm)
                {
                    // Records what the dialog shows as "uin|password" before the remember box is
                    // cleared.
                    shownUin = Get<TextBox>(f, "icqUin").Text + "|" + Get<TextBox>(f, "icqPassword").Text;
                    Get<CheckBox>(f, "rememberLoginCheckBox").Checked = false;
                    Click(f, Get<Button>(f, "connectButton"));
                }
                else
                    f.Close();
            });
            // Start returns after MainForm is shown, so the UIN must already have been loaded from
            // login.dat by then.
            Assert.Equal("123456", Login.Icq.uin);
            WaitFor(() => main.icqThread != null && !main.icqThread.IsAlive, "the ICQ login attempt");
            // Clicked through BeginInvoke so that UiThread.Run returns without waiting for the
            // modal Protocols dialog.
            UiThread.Run(() => main.BeginInvoke((Action)(() => Item(main, "protocolsLogin").PerformClick())));
            // Waits until the dialog has been read and, with remember off, login.dat has been
            // deleted.
            WaitFor(() => shownUin != null && !File.Exists(data + "login.dat"), "the Protocols dialog answered");
            Assert.Equal("123456|pä ss wörd", shownUin);
            Exit(main);

            shownUin = null;
            main = Start(f =>
            {
                if (f is ProtocolsForm)
                    shownUin = Get<TextBox>(f, "icqUin").Text;
                f.Close();
            });
            WaitFor(() => shownUin != null, "the Protocols dialog of a start without logins");
            // Without login.dat the dialog shows an empty UIN.
            Assert.Equal("", shownUin);
            Exit(main);
        }

        [Fact]
        public void J3_EveryPreferenceIsSavedAndShownAgainAfterARestart()
        {
            Global.chatFont = new Font("DejaVu Sans", 11, FontStyle.Bold);   // the font dialog starts from it; OK keeps it
            string conversation = data + "conversations" + Path.DirectorySeparatorChar + "bob.txt";
            // Starts with no autostart value; false means a missing value does not throw.
            run.DeleteValue(Global.appName, false);
            MainForm main = Start(f =>
            {
                if (f is PreferencesForm)
                    f.BeginInvoke((Action)(() =>
                    {
                        Get<TextBox>(f, "myNickTextBox").Text = "Ondra";
                        Get<CheckBox>(f, "autoRespondCheckBox").Checked = true;
                        Get<TextBox>(f, "awayReason").Text = "out for lunch";
                        Get<CheckBox>(f, "enableEmoticons").Checked = false;
                        Get<CheckBox>(f, "muteSounds").Checked = true;
                        Get<CheckBox>(f, "dontActivateChatWindow").Checked = true;
                        Get<CheckBox>(f, "runOnStartUp").Checked = true;
                        // Index 1 is Czech, which the menu check "Hlavní" below relies on.
                        Get<ComboBox>(f, "languageSelector").SelectedIndex = 1;   // Česky
                        Get<Button>(f, "changeFont").PerformClick();
                        Get<Button>(f, "deleteConversations").PerformClick();     // no history was ever saved
                        Get<Button>(f, "saveButton").PerformClick();
                    }));
                else if (!(Press(f, "Yes") || Press(f, "OK")))
                    f.Close();
            });
            // Save writes lang.ini, which marks the first pass as done.
            WaitFor(() => File.Exists(data + "lang.ini"), "Save");
            UiThread.Run(() => Assert.Equal("Hlavní", Item(main, "mainMenuItem").Text));
            Assert.Equal(Application.ExecutablePath, run.GetValue(Global.appName));
            Exit(main);

            // The font is reset, so the 11 pt bold asserted later must have been read back from
            // the saved settings.
            Global.chatFont = new Font("Arial", 8.25f);
            string shown = null;
            main = Start(f =>
            {
                if (f is PreferencesForm)
                    f.BeginInvoke((Action)(() =>
                    {
                        // The joined values follow the order of the expected string
                        // "Ondra|True|...|1".
                        shown = string.Join("|", Get<TextBox>(f, "myNickTextBox").Text, Get<CheckBox>(f, "autoRespondCheckBox").Checked,
                            Get<TextBox>(f, "awayReason").Text, Get<CheckBox>(f, "enableEmoticons").Checked, Get<CheckBox>(f, "muteSounds").Checked,
                            Get<CheckBox>(f, "dontActivateChatWindow").Checked, Get<CheckBox>(f, "runOnStartUp").Checked,
                            Get<ComboBox>(f, "languageSelector").SelectedIndex);
                        // A conversation is written first so that deleteConversations has a file
                        // to remove.
                        Global.ISIMFunctions.SaveConversation("bob", "hi");
                        Get<Button>(f, "deleteConversations").PerformClick();
                        Get<CheckBox>(f, "runOnStartUp").Checked = false;
                        Get<ComboBox>(f, "languageSelector").SelectedIndex = 0;   // English
                        Get<Button>(f, "saveButton").PerformClick();
                    }));
                else if (!(Press(f, "Yes") || Press(f, "OK")))
                    f.Close();
            });
            // The second Save switches lang.ini back to English (en-GB); waiting for it means that
            // Save has finished.
            WaitFor(() => shown != null && File.ReadAllText(data + "lang.ini").Contains("en-GB"), "Save");
            Assert.Equal("Ondra|True|out for lunch|False|True|True|True|1", shown);
            Assert.Equal("Ondra", Global.myNick);
            Assert.Equal(11, Global.chatFont.Size);
            Assert.True(Global.chatFont.Bold);
            Assert.False(File.Exists(conversation));
            UiThread.Run(() => Assert.Equal("Main", Item(main, "mainMenuItem").Text));
            Assert.Null(run.GetValue(Global.appName));
            Exit(main);
        }

        [Fact]
        public void J7_AlwaysOnTopHoldsForTheMainWindowAndWhatItOpens()
        {
            MainForm main = Start(CloseFirstDialogs());
            WaitFor(() => Seen() == "ProtocolsForm PreferencesForm", "the first start's dialogs");
            UiThread.Run(() =>
            {
                // Toggles always-on-top on here; the second click below turns it off again.
                Item(main, "topMost").PerformClick();
                Assert.True(main.TopMost);
                // Preferences is opened while the main window is topmost, so it has to be topmost
                // as well.
                Item(main, "preferencesItem").PerformClick();   // a window opened from it stays over it
                Assert.True(Global.OpenForms.preferencesForm.TopMost);
                Global.OpenForms.preferencesForm.Close();
                Item(main, "topMost").PerformClick();
                Assert.False(main.TopMost);
            });
            Exit(main);
        }

        [Fact]
        public void J8_AboutAndTheBugReportWhoseReportIsShownForCopyingWhenMailFails()
        {
            // OK answers the message box that reports the failed mailing.
            MainForm main = Start(CloseFirstDialogs(f => Press(f, "OK")));   // the mail failure box
            WaitFor(() => Seen() == "ProtocolsForm PreferencesForm", "the first start's dialogs");
            BugReport report = null;
            UiThread.Run(() =>
            {
                // Two clicks must still leave a single About window.
                Item(main, "aboutISIM").PerformClick();
                Item(main, "aboutISIM").PerformClick();
                Assert.Single(Application.OpenForms.OfType<AboutISIM>());
                // The first control text containing "@" must include the developer's address.
                Assert.Contains(Global.developerEmail, AllControls(Application.OpenForms.OfType<AboutISIM>().First()).Select(c => c.Text).First(t => t.Contains("@")));
                Application.OpenForms.OfType<AboutISIM>().First().Close();

                Item(main, "bugReportItem").PerformClick();
                report = Application.OpenForms.OfType<BugReport>().Single();
                Get<Button>(report, "ReportBug").PerformClick();
                TextBox box = Get<TextBox>(report, "BugReportMessageBox");
                Button next = Get<Button>(report, "BugReportContinue"), back = Get<Button>(report, "BugReportBack");
                box.Text = "The window froze";
                next.PerformClick();
                box.Text = "Opening preferences";
                // Back restores the first answer, and Next then restores the second, so each
                // answer is kept per question.
                back.PerformClick();
                Assert.Equal("The window froze", box.Text);
                next.PerformClick();
                Assert.Equal("Opening preferences", box.Text);
                next.PerformClick();
                box.Text = "Every time";
                // The third page's button reads the translated "finish".
                Assert.Equal(Global.LangManager.Translate("finish"), next.Text);
                // BeginInvoke is used because the failed mailing opens a modal box, which would
                // otherwise keep UiThread.Run from returning.
                report.BeginInvoke((Action)(() => next.PerformClick()));   // mails it: nothing serves smtp here
            });
            WaitFor(() => Seen().EndsWith("MessageBoxForm"), "the mail failure message");
            string copied = null;
            bool stuck = true;
            // The wizard is read on the UI thread until its box shows the report starting with
            // "Mail to:".
            WaitFor(() =>
            {
                UiThread.Run(() => { copied = Get<TextBox>(report, "BugReportMessageBox").Text; stuck = !Get<Button>(report, "BugReportContinue").Enabled && !Get<Button>(report, "BugReportBack").Enabled; });
                return copied.StartsWith("Mail to:");
            }, "the report in the box");
            Assert.StartsWith("Mail to: \"" + Global.developerEmail + "\"", copied);
            Assert.Contains("reporting a BUG", copied);
            Assert.Contains("\"The window froze\"", copied);
            Assert.Contains("\"Opening preferences\"", copied);
            Assert.Contains("\"Every time\"", copied);
            // Both navigation buttons must be disabled while the report is shown for copying.
            Assert.True(stuck);
            Exit(main);
        }

        [Fact]
        public void J9_ClosingHidesToTheTrayShowRaisesAndExitWritesEverything()
        {
            MainForm main = Start(CloseFirstDialogs());
            WaitFor(() => Seen() == "ProtocolsForm PreferencesForm", "the first start's dialogs");
            UiThread.Run(() =>
            {
                // Closing hides the window to the tray without disposing it.
                main.Close();
                Assert.False(main.Visible);
                Assert.False(main.IsDisposed);
                Item(main, "showGuiItem").PerformClick();
                Assert.True(main.Visible);
                main.SetBounds(120, 40, 260, 500);
                // Adds a favourite so that Exit has a non-empty list to write.
                Global.userSpecialList["favouriteList"].Add("42");
            });
            // Exit is taken from the tray menu this time.
            Exit(main, "closeISIMItem");
            UiThread.Run(() => Assert.True(main.IsDisposed));
            // The window's size and position are written in this order, each as "name:=value".
            Assert.Equal(new[] { "mainFormWidth:=260", "mainFormHeight:=500", "mainFormPosX:=120", "mainFormPosY:=40" },
                File.ReadAllLines(data + "ISIMsettings.ini").Where(l => l.StartsWith("mainForm")));
            Assert.Equal(new[] { "42" }, File.ReadAllLines(data + "favouriteList.ini"));
            // The other lists are written as files even though they are empty.
            foreach (string list in new[] { "bannedList", "contactNames", "remindWhenAvailable" })
                Assert.True(File.Exists(data + list + ".ini"), list);
        }
    }
}
