/*
 * Tests the program start, the main window and the settings it stores by driving real forms on the
 * test thread. RunProgram invokes the private Program.Main and runs a check once its main window
 * shows, while WithMain shows a fresh Main stored in Program's private mainWindow field; both
 * close the forms opened meanwhile and clear that field. Press and Click send a key or a button
 * click and pump messages, so the windows they open exist before the next assertion.
 * SettingsSnapshot copies the settings records and writes them back, so tests that change settings
 * leave the shared database and Settings.xml as found. VersionServer answers version requests on a
 * loopback HTTP port registered for the check's URL prefix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using XmlDatabase;
using Xunit;

namespace LiLA.Tests
{
    /// <summary>
    /// The start (Program.Main), the main window and the settings it keeps.
    /// </summary>
    public class StartTests : LiLATest
    {
        /// <summary>
        /// Both static and instance members are needed: Program's static fields and Main,
        /// Localization's culture, and the database's private backup method.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        /// <summary>
        /// Set by WithMain and cleared after each run, so no test sees a main window left by
        /// another.
        /// </summary>
        static readonly FieldInfo MainWindowField = typeof(Program).GetField("mainWindow", Private);

        /// <summary>
        /// The data folder starts empty, which the database takes for a first start when it
        /// loads; the main window would then show the first-start notice.
        /// </summary>
        public StartTests()
        {
            // Reading AVDB makes the database load here, so the first-start flag it sets is
            // cleared before any test shows the main window.
            _ = AVDB;
            AlterVerwalterDatabase.NoSettingsLoaded = false;
        }

        [Fact]
        public void StartedProgramOpensWindowsByKeyReopensThemWhereTheyWereAndStaysUnlicensed()
        {
            // The ignorelicense argument sets this static flag, so its value is kept and put back
            // at the end.
            bool ignoreLicense = ALVIMEX.Licensing.IgnoreLicense;
            using (new SettingsSnapshot())
            {
                AlterVerwalterDatabase.ReopenWorkspaceOnStartup = true;
                // Distinct places for the main and rent windows, so each stored position can be
                // told apart.
                var mainPlace = new Point(40, 30);
                var rentPlace = new Point(500, 60);

                RunProgram(new[] { "ignorelicense" }, main =>
                {
                    Press(main, Keys.F2);
                    Assert.Single(Open<DatenView>());
                    Press(main, Keys.F10);
                    Assert.Single(Open<ReportView>());
                    Press(main, Keys.F3);
                    // A second F3 still leaves a single rent window open.
                    Press(main, Keys.F3);
                    Assert.Single(Open<RentBook>());
                    Press(main, Keys.F4);
                    Assert.Single(Open<UnrentBook>());
                    Press(main, Keys.F6);
                    Assert.Single(Open<ProlongBook>());
                    // Barcode mode is locked, so F5 opens nothing.
                    Press(main, Keys.F5);
                    Assert.Empty(Open<BarcodeDialog>());

                    // The windows are moved before the program closes, so the places stored on
                    // closing are these.
                    Open<RentBook>().Single().Location = rentPlace;
                    main.Location = mainPlace;
                });
                Assert.True(ALVIMEX.Licensing.IgnoreLicense);
                Assert.False(ALVIMEX.Licensing.Licensed);

                // Closing the program with the windows open stored a reopen flag for each; the
                // barcode dialog never opened, so its flag is false.
                Assert.True(AlterVerwalterDatabase.ReopenDataViewOnStartup);
                Assert.True(AlterVerwalterDatabase.ReopenReportViewOnStartup);
                Assert.True(AlterVerwalterDatabase.ReopenRentBookOnStartup);
                Assert.True(AlterVerwalterDatabase.ReopenReturnBookOnStartup);
                Assert.False(AlterVerwalterDatabase.ReopenBarcodeDialogOnStartup);
                Assert.Equal(rentPlace, AlterVerwalterDatabase.RentBookDefaultPosition);
                Assert.Equal(mainPlace, AlterVerwalterDatabase.MainDefaultPosition);
                // Settings.xml holds one item element per window, with id, reopen and x
                // attributes; RentBook's x of 500 comes from rentPlace.
                var stored = XDocument.Load(Path.Combine(AlterVerwalterDatabase.DataPath, "Settings.xml")).Root.Elements("item").Single(item => (string)item.Attribute("id") == "RentBook");
                Assert.Equal("True", (string)stored.Attribute("reopen"));
                Assert.Equal("500", (string)stored.Attribute("x"));

                // A window to reopen with no stored place goes beside the main window.
                AVDB.Settings.Remove("ReturnBook");
                // Only the reopen flag is set again, so ReturnBook has no stored place when the
                // program starts below.
                AlterVerwalterDatabase.ReopenReturnBookOnStartup = true;

                // The checklicense start reopens every flagged window, and Licensed stays false
                // afterwards.
                RunProgram(new[] { "checklicense" }, main =>
                {
                    Assert.Equal(mainPlace, main.Location);
                    Assert.Equal(rentPlace, Open<RentBook>().Single().Location);
                    // The return window without a stored place starts at the main window's right
                    // edge.
                    Assert.Equal(main.Location.X + main.Width, Open<UnrentBook>().Single().Location.X);
                    Assert.Single(Open<ProlongBook>());
                    Assert.Single(Open<DatenView>());
                    Assert.Single(Open<ReportView>());
                });
                Assert.False(ALVIMEX.Licensing.Licensed);

                // A window whose place is stored but whose reopen flag is not yet is not reopened.
                AVDB.Settings["RenewBook"].DeleteField("ReOpen");
                // The ProlongBook flag is read from the record with id RenewBook, so deleting its
                // ReOpen field turns the flag off.
                Assert.False(AlterVerwalterDatabase.ReopenProlongBookOnStartup);
            }
            ALVIMEX.Licensing.IgnoreLicense = ignoreLicense;
        }

        [Fact]
        public void MainButtonsOpenTheirWindows()
        {
            // Each button opens exactly one window of its kind, and the scanner button stays
            // hidden.
            WithMain(main =>
            {
                Click(main, "buttonData");
                Assert.Single(Open<DatenView>());
                Click(main, "buttonReporting");
                Assert.Single(Open<ReportView>());
                Click(main, "buttonRentBook");
                Assert.Single(Open<RentBook>());
                Click(main, "buttonReturn");
                Assert.Single(Open<UnrentBook>());
                Click(main, "buttonExtend");
                Assert.Single(Open<ProlongBook>());
                Assert.False(main.Controls.Find("buttonScanner", true)[0].Visible);

                bool aboutShown = false;
                // The About dialog is recorded and closed as soon as it shows, so no About window
                // stays open after the click.
                Ui.WhenShown<AboutDialog>(about => { aboutShown = true; about.Close(); });
                Click(main, "buttonAbout");
                Assert.True(aboutShown);
            });
        }

        [Fact]
        public void StatisticsFollowAddedBooksReadersAndLoans()
        {
            WithMain(main =>
            {
                var label = main.Controls.Find("labelStatistics", true)[0];
                // A local function, so each assertion compares the label with the counts after the
                // latest change; no pumping is needed, so the label changes during the add and
                // rent calls.
                string expected() => string.Format(Localization.Translation("L_STATISTICS"), AVDB.Books.Count, AVDB.Readers.Count, AVDB.ActualBookRents.Count);

                AVDB.AddBook("T9-S-B1", "Titel", "Autor", "", "", true);
                Assert.Equal(expected(), label.Text);
                AVDB.AddReader("T9-S-R1", "Name", "", true);
                Assert.Equal(expected(), label.Text);
                AVDB.RentBook("T9-S-B1", "T9-S-R1", out _);
                Assert.Equal(expected(), label.Text);
            });
        }

        [Fact]
        public void FirstStartShowsTheNoticeThenTheSettingsWhoseChangeIsStoredInTheFile()
        {
            using (new SettingsSnapshot())
            {
                // With this flag set, showing the main window behaves as a first start.
                AlterVerwalterDatabase.NoSettingsLoaded = true;
                string notice = null;
                bool settingsShown = false;
                // The notice box is answered with OK and its text kept.
                Ui.AnswerMessageBox(DialogResult.OK, text => notice = text);
                Ui.WhenShown<Settings>(settings =>
                {
                    // True only if the notice came before the Settings window.
                    settingsShown = notice != null;
                    settings.Controls.Find("textBoxBookPrefix", true)[0].Text = "T9-";
                    ((Button)settings.Controls.Find("buttonOK", true)[0]).PerformClick();
                });
                // Showing the main window is enough to bring up the notice and then the settings.
                WithMain(main => { });
                AlterVerwalterDatabase.NoSettingsLoaded = false;

                Assert.Contains(Localization.Translation("_NO_SETTINGS"), notice);
                Assert.True(settingsShown);
                var stored = File.ReadAllText(Path.Combine(AlterVerwalterDatabase.DataPath, "Settings.xml"));
                Assert.Contains("bookprefix=\"T9-\"", stored);
            }
        }

        /// <summary>
        /// The print dialog from the data view and the modal import dialog from the settings each
        /// close once the About dialog is answered. A dialog still open after five seconds is
        /// closed by force, so that a failure ends the modal loops.
        /// </summary>
        [Fact]
        public void LockedDialogsCloseAfterTheAboutDialog()
        {
            // Counts the About dialogs shown, across both parts of the test.
            int about = 0;
            bool stuck = false, importShown = false;
            // The guard ticks only while messages are pumped; after five seconds it closes any
            // print or import dialog still open and marks the test as stuck.
            var guard = new System.Windows.Forms.Timer { Interval = 5000 };
            guard.Tick += (s, e) =>
            {
                guard.Stop();
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f is PrintExportDialog || f is ImportDialog).ToList())
                {
                    stuck = true;
                    form.Enabled = true;
                    form.Close();
                }
            };
            // Program keeps the open print dialogs in this static list; the loop below waits for
            // it to empty.
            var printDialogs = (System.Collections.IList)typeof(Program).GetField("_ListPrintDialog", Private).GetValue(null);
            WithMain(main =>
            {
                // The locked dialogs show the About dialog on a pool thread: it is closed there.
                Ui.WhenShown<AboutDialog>(a => { about++; a.BeginInvoke(new MethodInvoker(a.Close)); });
                guard.Start();
                Click(main, "buttonData");
                var dataView = Open<DatenView>().Single();
                Click(dataView, "buttonPrint");
                Click(dataView, "buttonPrintAll");
                // Ends once an About dialog has shown and no print dialog is left, or when the
                // guard has fired; sleeping and pumping lets the pool thread's work and the guard
                // timer run.
                while (guard.Enabled && (about == 0 || printDialogs.Count > 0))
                {
                    Thread.Sleep(20);
                    Ui.Pump();
                }
                guard.Stop();
                Assert.False(stuck);
                // Both print buttons together bring up the About dialog only once.
                Assert.Equal(1, about);
                Assert.Empty(printDialogs);
                Assert.Empty(Open<PrintExportDialog>());

                // The import part runs from within the Settings handler; the click on buttonImport
                // returns only after the modal import dialog has closed, and then the guard is
                // stopped.
                Ui.WhenShown<Settings>(settings =>
                {
                    // Records whether the import dialog was the one open when its About dialog
                    // appeared.
                    Ui.WhenShown<AboutDialog>(a => { importShown = Open<ImportDialog>().Count == 1; about++; a.BeginInvoke(new MethodInvoker(a.Close)); });
                    guard.Start();
                    Click(settings, "buttonImport");
                    guard.Stop();
                    settings.Close();
                });
                Click(main, "buttonSettings");
                Assert.False(stuck);
                Assert.Equal(2, about);
                Assert.True(importShown);
                Assert.Empty(Open<ImportDialog>());
            });
            // The guard is freed only after WithMain has closed every window it could act on.
            guard.Dispose();
        }

        [Fact]
        public void OnlyTheLastOpenWindowOfAKindStoresItsPlace()
        {
            using (new SettingsSnapshot())
            {
                var stored = new Point(111, 122);
                // A known stored place that the first rent window must take.
                AlterVerwalterDatabase.RentBookDefaultPosition = stored;
                WithMain(main =>
                {
                    // Two rent windows opened directly while the main window is shown.
                    var first = Program.openRentBook(false);
                    var second = Program.openRentBook(false);
                    Assert.Equal(stored, first.Location);
                    second.Location = new Point(333, 344);
                    second.Close();
                    // Closing the second window while the first is still open leaves the stored
                    // place unchanged.
                    Assert.Equal(stored, AlterVerwalterDatabase.RentBookDefaultPosition);
                    first.Location = new Point(155, 166);
                    first.Close();
                    // Closing the last open rent window stores its place.
                    Assert.Equal(new Point(155, 166), AlterVerwalterDatabase.RentBookDefaultPosition);
                });
            }
        }

        [Fact]
        public void BackupWritesADatedFolderAndKeepsNoMoreThanTheSetNumber()
        {
            using (new SettingsSnapshot())
            {
                var dir = Path.Combine(AlterVerwalterDatabase.DataPath, "T9-backups");
                // Four dated folders whose names sort oldest first.
                var old = new[] { "2001-01-01_00-00-00", "2002-01-01_00-00-00", "2003-01-01_00-00-00", "2004-01-01_00-00-00" };
                foreach (var name in old)
                    Directory.CreateDirectory(Path.Combine(dir, name));
                // Off, so no save starts an interval backup that adds a folder of its own.
                AlterVerwalterDatabase.BackupAtIntervals = false;
                AlterVerwalterDatabase.BackupDirectory = dir;
                // With four old folders and one new backup the limit of 3 must remove two folders.
                AlterVerwalterDatabase.NumBackupsToKeep = 3;
                AVDB.AddBook("T9-K-B1", "Titel", "Autor", "", "", true);
                // The book is saved so that it has to appear in the backup's Books.xml.
                AVDB.Save(true, true, true, false);

                // The private backup method is called directly instead of waiting for a save to
                // start it.
                typeof(AlterVerwalterDatabase).GetMethod("doDataBackup", Private).Invoke(AVDB, null);

                var kept = Directory.GetDirectories(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray();
                Assert.Equal(3, kept.Length);
                // Sorted, the kept folders are 2003, 2004 and the new one, so 2001 and 2002 were
                // the ones deleted.
                Assert.Equal(old.Skip(2), kept.Take(2));
                Assert.Matches(@"^\d{4}-\d{2}-\d{2}_\d{2}-\d{2}-\d{2}$", kept[2]);
                // The new folder's name is the local time of the backup, within a minute of now.
                Assert.True(DateTime.Now - DateTime.ParseExact(kept[2], "yyyy-MM-dd_HH-mm-ss", null) < TimeSpan.FromMinutes(1));
                Assert.Contains("T9-K-B1", File.ReadAllText(Path.Combine(dir, kept[2], "Books.xml")));
                Assert.True(File.Exists(Path.Combine(dir, kept[2], "Readers.xml")));
                Assert.True(File.Exists(Path.Combine(dir, kept[2], "BookRents.xml")));
                // The folder is removed here, and the settings it changed are restored by the
                // snapshot.
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The database started as the program starts it, with the language not yet read and a
        /// backup folder that is a file: the error box shows once in the stored language, and
        /// Retry runs the backup again.
        /// </summary>
        [Fact]
        public void BackupErrorWhileTheDatabaseLoadsShowsOnceInTheStoredLanguage()
        {
            // The static database instance and the culture are cleared below and put back in the
            // finally block.
            var instance = typeof(AlterVerwalterDatabase).GetField("avdb", Private);
            var culture = typeof(Localization).GetField("_Culture", Private);
            var original = instance.GetValue(null);
            var originalCulture = culture.GetValue(null);
            var file = Path.Combine(AlterVerwalterDatabase.DataPath, "T14-no-folder");
            // A file where the backup folder should be makes every backup attempt fail.
            File.WriteAllText(file, "");
            var titles = new List<string>();
            using (new SettingsSnapshot())
            using (var answer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                try
                {
                    AlterVerwalterDatabase.LanguageCode = "de";
                    // Off, so no save of the running database starts an interval backup into the file.
                    AlterVerwalterDatabase.BackupAtIntervals = false;
                    AlterVerwalterDatabase.BackupAtStartup = true;
                    AlterVerwalterDatabase.BackupDirectory = file;
                    // Written like the snapshot's own save of the settings, so the database loaded
                    // below reads German, the startup backup and the file as its folder.
                    AVDB.Save(true, true, true, true);
                    // With both fields null, the next Instance access loads a new database as at
                    // program start, before the language is known.
                    instance.SetValue(null, null);
                    culture.SetValue(null, null);
                    // Retry the first box, cancel every later one.
                    answer.Tick += (s, e) =>
                    {
                        // Takes the newest visible MessageBoxForm that is not yet answered; the
                        // timer keeps looking until one shows.
                        var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None);
                        if (box == null)
                            return;
                        titles.Add(box.Text);
                        // The first box gets Retry, which runs the backup again; it fails once
                        // more and its box gets Cancel, so two titles are recorded.
                        box.DialogResult = titles.Count == 1 ? DialogResult.Retry : DialogResult.Cancel;
                    };
                    answer.Start();
                    // The Instance getter does the load, and the timer answers the error boxes
                    // during it; afterwards the static field holds that new instance.
                    Assert.Same(AlterVerwalterDatabase.Instance, instance.GetValue(null));
                }
                finally
                {
                    instance.SetValue(null, original);
                    // The second database's handlers come off the shared tables, so later saves count toward one interval backup only.
                    foreach (var table in new[] { AVDB.Books, AVDB.Readers, AVDB.BookRents })
                        foreach (var field in typeof(MultipleData).GetFields(Private).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                            field.SetValue(table, Delegate.Combine(((Delegate)field.GetValue(table))?.GetInvocationList().Where(h => !(h.Target is AlterVerwalterDatabase) || h.Target == original).ToArray() ?? new Delegate[0]));
                    culture.SetValue(null, originalCulture);
                    File.Delete(file);
                }
            }
            var german = Properties.Resources.ResourceManager.GetString("MSG_ERROR_ON_SAVING", new System.Globalization.CultureInfo("de"));
            // Both box titles are the German resource string, though the culture was null when
            // they showed.
            Assert.Equal(new[] { german, german }, titles);
        }

        [Fact]
        public void VersionNoticeShowsACheckEndingOnAPoolThreadAndOneAlreadyEnded()
        {
            // A check still running from the start is awaited, so CheckAsync below starts a new
            // one.
            var checker = Program.versionChecker;
            WaitFor(() => checker.Result != ALVIMEX.VersionCheckerResult.Running);
            using (var server = new VersionServer("0.0.1"))
            {
                // Requests to this prefix go through VersionServer.Create and reach the loopback
                // server, whose answer of 0.0.1 the check reports as up to date.
                WebRequest.RegisterPrefix("https://assets.versioncheck.example/", server);
                WithMain(main =>
                {
                    var label = main.Controls.Find("linkLabelVersion", true)[0];
                    var threads = new HashSet<int>();
                    // Records the thread of every text change of the version label.
                    label.TextChanged += (sender, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
                    checker.CheckAsync();
                    WaitFor(() => label.Text == Localization.Translation("_UP_TO_DATE"));
                    // Only the test thread changed the label, so the ending check's result was
                    // passed to the UI thread.
                    Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads);
                });
                // A main window shown after the check has ended shows its result at once.
                WithMain(main => Assert.Equal(Localization.Translation("_UP_TO_DATE"), main.Controls.Find("linkLabelVersion", true)[0].Text));
            }
        }

        /// <summary>
        /// Runs Program.Main with the arguments; check runs once the main window is shown, which is
        /// closed after it. Windows the start leaves open are closed afterwards.
        /// </summary>
        static void RunProgram(string[] args, Action<Main> check)
        {
            // Forms open before the run are left alone; only newer ones are closed afterwards.
            var before = Application.OpenForms.Cast<Form>().ToList();
            Exception failure = null;
            var closer = Ui.WhenShown<Main>(main =>
            {
                try
                {
                    // Pumping first lets the windows that the start opens appear before check
                    // looks for them.
                    Ui.Pump();
                    check(main);
                }
                catch (Exception ex)
                {
                    // An exception here would surface inside the program's message loop, so it is
                    // kept and rethrown after Main returns.
                    failure = ex;
                }
                // The main window is closed even when check fails.
                main.Close();
            });
            try
            {
                // Main is private and static; args is wrapped in an object array because it is
                // Main's single parameter.
                typeof(Program).GetMethod("Main", Private).Invoke(null, new object[] { args });
            }
            finally
            {
                closer.Stop();
                foreach (var form in Application.OpenForms.Cast<Form>().Except(before).ToList())
                    form.Close();
                // Program's main window field is cleared so the next test starts without one.
                MainWindowField.SetValue(null, null);
            }
            if (failure != null)
                throw new Exception("Check in the started program failed", failure);
        }

        /// <summary>
        /// Shows a main window as Program's, runs use on it, then closes it and every window
        /// opened meanwhile.
        /// </summary>
        static void WithMain(Action<Main> use)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var main = new Main();
            // Program's code that reaches its main window through this field finds this instance.
            MainWindowField.SetValue(null, main);
            try
            {
                main.Show();
                Ui.Pump();
                use(main);
            }
            finally
            {
                // The other new windows close first, then the main window itself.
                foreach (var form in Application.OpenForms.Cast<Form>().Except(before).Where(f => f != main).ToList())
                    form.Close();
                main.Close();
                MainWindowField.SetValue(null, null);
            }
        }

        static List<T> Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().ToList();
        }

        static void Press(Form form, Keys key)
        {
            // A WM_KEYDOWN message for the key goes through the form's key preprocessing as a real
            // key press would.
            var msg = Message.Create(form.Handle, NativeMethods.WM_KEYDOWN, (IntPtr)key, IntPtr.Zero);
            form.PreProcessMessage(ref msg);
            Ui.Pump();
        }

        static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
            // Pumping lets the window the click opens appear before the caller checks for it.
            Ui.Pump();
        }

        static void WaitFor(Func<bool> condition) => Ui.WaitFor(condition, 30);

        /// <summary>
        /// Keeps the settings records and puts them back, in memory and in the settings file.
        /// </summary>
        sealed class SettingsSnapshot : IDisposable
        {
            /// <summary>
            /// Copies of every settings record at the time the snapshot is taken.
            /// </summary>
            readonly List<SingleData> _Records;

            public SettingsSnapshot()
            {
                _Records = AVDB.Settings.Values.Select(Copy).ToList();
            }

            static SingleData Copy(SingleData sd)
            {
                // The record is copied field by field, so later changes to the live records do not
                // touch the copy.
                var copy = new SingleData(sd.Id);
                foreach (var field in sd.Fields)
                    copy[field] = sd[field];
                return copy;
            }

            public void Dispose()
            {
                // Clearing first also drops records the test added, such as a recreated
                // ReturnBook.
                AVDB.Settings.Clear();
                foreach (var sd in _Records)
                    AVDB.Settings.Add(sd);
                // Writes the restored records to the settings file as well.
                AVDB.Save(false, false, false, true);
            }
        }

        /// <summary>
        /// Answers the version check on loopback with the given text.
        /// </summary>
        sealed class VersionServer : IWebRequestCreate, IDisposable
        {
            readonly HttpListener _Listener = new HttpListener();
            readonly int _Port;

            public VersionServer(string answer)
            {
                // Port 0 lets the system pick a free port; the probe is stopped so the HTTP
                // listener can bind that port.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                _Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                _Listener.Prefixes.Add("http://127.0.0.1:" + _Port + "/");
                _Listener.Start();
                // The background thread answers every request with the same text; once the
                // listener is closed GetContext throws, and the loop ends without a report.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            var context = _Listener.GetContext();
                            var bytes = Encoding.UTF8.GetBytes(answer);
                            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            public WebRequest Create(Uri uri)
            {
                // The request keeps the original path but goes to the loopback port.
                return WebRequest.CreateHttp("http://127.0.0.1:" + _Port + uri.AbsolutePath);
            }

            public void Dispose()
            {
                // Closing the listener stops it and ends the answering thread.
                _Listener.Close();
            }
        }
    }
}
