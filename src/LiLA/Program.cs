/*
 * Starts the library application and manages its top-level windows from one static class. Main
 * moves or creates the data folder and refuses a second instance, detected by process name or by a
 * byte lock on a file in that folder. It then shows a splash screen, starts the version and
 * Antolin downloads, binds F-keys, reopens the windows remembered from the last session and runs
 * the message loop with the main window. Each kind of child window is tracked in its own list, and
 * the barcode dialog in a single field; open methods place the first window of a kind, and closing
 * handlers store its bounds and drop it. After the loop, Main records which kinds were open, runs
 * the closing handlers for what remains and saves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

namespace LiLA
{
    static class Program
    {
        /// <summary>
        /// Created when the class is first used; Main starts its check without waiting for the
        /// result.
        /// </summary>
        internal static readonly ALVIMEX.VersionChecker versionChecker = new ALVIMEX.VersionChecker("https://assets.versioncheck.example/static/versionLiLA.txt");

		/// <summary>
		/// Shorthand for the database singleton. Stored settings are read through static members of
		/// the type instead, so this instance is used only for the final Save in Main.
		/// </summary>
		private static AlterVerwalterDatabase AVDB { get { return AlterVerwalterDatabase.Instance; } }
        /// <summary>
        /// Holds the open DatenView forms in the order they were opened. The last entry is the one
        /// reused when an open call asks for reuse. The count decides whether a new form gets the
        /// stored bounds, and on exit a non-empty list sets the matching reopen flag. The four
        /// lists below follow the same rules.
        /// </summary>
        private static readonly List<Control> _ListDatenView = new List<Control>();
        private static readonly List<Control> _ListRentBook = new List<Control>();
        private static readonly List<Control> _ListUnrentBook = new List<Control>();
        private static readonly List<Control> _ListProlongBook = new List<Control>();
        private static readonly List<Control> _ListReportView = new List<Control>();
        /// <summary>
        /// Print/export dialogs are never reused, so this list can hold several at once. Unlike the
        /// other lists, it feeds no reopen flag.
        /// </summary>
        private static readonly List<Control> _ListPrintDialog = new List<Control>();
        private static Main mainWindow;
        /// <summary>
        /// The single barcode dialog, or null when it is not open; BarcodeDialog_FormClosing sets
        /// it back to null.
        /// </summary>
        private static BarcodeDialog _BarcodeDialog;
        /// <summary>
        /// Held in a static field so the stream stays alive until the process ends, and with it the
        /// byte lock taken in LockDataFolder.
        /// </summary>
        private static FileStream _DataFolderLock;

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The first argument can switch off licence enforcement before anything reads
            // Licensed.
            if ((args.Length > 0) && (args[0] == "ignorelicense"))
            {
                ALVIMEX.Licensing.IgnoreLicense = true;
            }
            if ((args.Length > 0) && (args[0] == "checklicense"))
            {
                ALVIMEX.Licensing.IgnoreLicense = true;
            }

            // Where earlier runs kept their data: a folder named after the product under the
            // user's local application data. It is only used to migrate into DataPath.
            string AppFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.ProductName);
            if (!Directory.Exists(AlterVerwalterDatabase.DataPath))
            {
                // Data folder not found: Check if old AppData location exists
                if (Directory.Exists(AppFolderPath))
                {
                    // Data folder found in old place: Move it to new DataPath
                    Directory.Move(AppFolderPath, AlterVerwalterDatabase.DataPath);

                    // The translated text holds #OLDLOC# and #NEWLOC# placeholders, which are
                    // filled with the old and new folder paths.
                    MessageBox.Show(Localization.Translation("_DATA_LOCATION_CHANGED").Replace("#OLDLOC#", AppFolderPath).Replace("#NEWLOC#", AlterVerwalterDatabase.DataPath), Localization.Translation("_DATA_LOCATION_CHANGED_TITLE"), MessageBoxButtons.OK);
                }
                else
                {
                    // Neither old nor new data location found: Create new folder
                    Directory.CreateDirectory(AlterVerwalterDatabase.DataPath);
                }
            }            

            // The running process counts itself, so a second instance sees more than one match.
            // The lookup uses the lower-cased product name as the process name. Under Mono other
            // Mono processes are named after the runtime, so there the lock on the data folder
            // finds the running instance.
            if (Process.GetProcessesByName(Application.ProductName.ToLowerInvariant()).Length > 1 || !LockDataFolder())
            {
                // There is already one instance of LiLA running
                MessageBox.Show("LiLA läuft schon. Bitte starten Sie nur eine Instanz." + Environment.NewLine + Environment.NewLine + "LiLA is already running. Please start only one instance.", "Doppelt gemoppelt? / Better safe than sorry?");
                // Leaves before any window is shown and before Save is called, so this process
                // writes nothing to the data folder.
                return;
            }

            // Setup splash screen
            Splash splash = new Splash();
            splash.Show();
            // Application.Run has not started yet, so DoEvents is needed to let the splash paint
            // before the blocking work and sleep below.
            Application.DoEvents();

            // Not awaited: the version check runs in the background while startup continues.
            versionChecker.CheckAsync();

            // Starts the Antolin download in the background when UseAntolin is set.
            DownloadAntolin();

            // Each F-key handler opens its window with reuse=true, so pressing a key again focuses
            // the existing window instead of adding another.
            AcceleratorKeys.Accelerators[Keys.F10] = Accelerator_ReportView;
            AcceleratorKeys.Accelerators[Keys.F6] = Accelerator_Prolong;
            AcceleratorKeys.Accelerators[Keys.F4] = Accelerator_Unrent;
            AcceleratorKeys.Accelerators[Keys.F3] = Accelerator_Rent;
            AcceleratorKeys.Accelerators[Keys.F2] = Accelerator_Data;
            // The F5 handler checks BarcodeMode when the key is pressed, not here.
            AcceleratorKeys.Accelerators[Keys.F5] = Accelerator_Barcoding;
            AcceleratorKeys.Accelerators[Keys.F1] = Accelerator_MainWindow;

            //Disable some functions if not licensed
            if (!ALVIMEX.Licensing.Licensed)
            {
                // Cleared before the workspace is reopened below, so an unlicensed start never
                // reopens the barcode dialog and F5 does nothing.
                AlterVerwalterDatabase.BarcodeMode = false;
                AlterVerwalterDatabase.ReopenBarcodeDialogOnStartup = false;
                AlterVerwalterDatabase.UseAntolin = false;
            }

            // Blocks the UI thread while the splash is up: 1.5 seconds when licensed, 8 seconds
            // otherwise.
            Thread.Sleep(ALVIMEX.Licensing.Licensed ? 1500 : 8000);
            splash.Close();

            // Created first: the reopened windows without a stored place are placed beside it.
            mainWindow = new Main();

            // Each window kind is reopened with reuse=false as a fresh form. It gets its stored
            // bounds because its list is still empty at this point.
            if (AlterVerwalterDatabase.ReopenWorkspaceOnStartup)
            {
                if (AlterVerwalterDatabase.ReopenDataViewOnStartup)
                {
                    openDatenView(false);
                }
                if (AlterVerwalterDatabase.ReopenReportViewOnStartup)
                {
                    openReportView(false);
                }
                if (AlterVerwalterDatabase.ReopenRentBookOnStartup)
                {
                    openRentBook(false);
                }
                if (AlterVerwalterDatabase.ReopenReturnBookOnStartup)
                {
                    openUnrentBook(false);
                }
                if (AlterVerwalterDatabase.ReopenProlongBookOnStartup)
                {
                    openProlongBook(false);
                }

                if (AlterVerwalterDatabase.ReopenBarcodeDialogOnStartup)
                {
                    openBarcoding();
                }
            }

            // Blocks until the main window closes; everything below runs after the message loop
            // has ended.
            Application.Run(mainWindow);

            // Store the state of the open forms before attempting to close them (esp. to persist that _ListPrintDialog is empty)
            AlterVerwalterDatabase.ReopenDataViewOnStartup = _ListDatenView.Count > 0;
            AlterVerwalterDatabase.ReopenReportViewOnStartup = _ListReportView.Count > 0;
            AlterVerwalterDatabase.ReopenRentBookOnStartup = _ListRentBook.Count > 0;
            AlterVerwalterDatabase.ReopenReturnBookOnStartup = _ListUnrentBook.Count > 0;
            AlterVerwalterDatabase.ReopenProlongBookOnStartup = _ListProlongBook.Count > 0;
            // The barcode dialog is open exactly when this field is non-null.
            AlterVerwalterDatabase.ReopenBarcodeDialogOnStartup = (_BarcodeDialog != null);

            // Manually close all forms that could have unsaved data
            while (_ListDatenView.Count > 0)
            {
                // The handlers are called directly with a null event argument, which none of them
                // reads. Each handler removes its form from the list, so taking the last entry
                // each time ends the loop. The first-opened form is handled last, when the count
                // is 1, so its bounds are the ones stored.
                DatenView_FormClosing(_ListDatenView[_ListDatenView.Count - 1], null);
            }
            while (_ListReportView.Count > 0)
            {
                ReportView_FormClosing(_ListReportView[_ListReportView.Count - 1], null);
            }
            while (_ListRentBook.Count > 0)
            {
                RentBook_FormClosing(_ListRentBook[_ListRentBook.Count - 1], null);
            }
            while (_ListUnrentBook.Count > 0)
            {
                UnrentBook_FormClosing(_ListUnrentBook[_ListUnrentBook.Count - 1], null);
            }
            while (_ListProlongBook.Count > 0)
            {
                ProlongBook_FormClosing(_ListProlongBook[_ListProlongBook.Count - 1], null);
            }
            while (_ListPrintDialog.Count > 0)
            {
                PrintDialog_FormClosing(_ListPrintDialog[_ListPrintDialog.Count - 1], null);
            }

            if (_BarcodeDialog != null)
            {
                // Stores the dialog's bounds and clears the field.
                BarcodeDialog_FormClosing(_BarcodeDialog, null);
            }

            // Called last so the reopen flags and window bounds set above are in place before
            // saving.
            AVDB.Save(false, false, false, false);
        }

        /// <summary>
        /// Locks a file in the data folder until the process ends; false when another instance
        /// holds the lock.
        /// </summary>
        private static bool LockDataFolder()
        {
            // FileShare.ReadWrite lets a second instance open the same file, so the conflict shows
            // up only at the byte lock below.
            _DataFolderLock = new FileStream(Path.Combine(AlterVerwalterDatabase.DataPath, "LiLA.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                // Locks the first byte of the file. If another process holds that range, Lock
                // throws IOException, which becomes false.
                _DataFolderLock.Lock(0, 1);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        internal static void DownloadAntolin()
        {
            if (AlterVerwalterDatabase.UseAntolin)
            {
                Antolin.DownloadAsync();
            }
        }

        /// <summary>
        /// Returns the maximum delay time for a Main TextBox.TextChanged event
        /// </summary>
        public static int FilterDelay { get { return 250; } }

        #region Language Switch

        /// <summary>
        /// Moves to the next language in Localization's order, then relabels every open window.
        /// </summary>
        internal static void SwitchLanguage()
        {
            Localization.NextLanguage();
            UpdateLanguageInForms();
        }

        /// <summary>
        /// Sets an explicit culture instead of cycling, then relabels the same windows as
        /// SwitchLanguage.
        /// </summary>
        internal static void SetLanguage(string languageCode)
        {
            Localization.SetCulture(languageCode);
            UpdateLanguageInForms();
        }

        /// <summary>
        /// Relabels the main window first and refreshes its statistics, then each list of child
        /// forms and the barcode dialog.
        /// </summary>
        private static void UpdateLanguageInForms()
        {
            Localization.ApplyLocalization(mainWindow);
            mainWindow.UpdateStatistics();
            Localization.ApplyLocalization(_ListDatenView);
            Localization.ApplyLocalization(_ListReportView);
            Localization.ApplyLocalization(_ListRentBook);
            Localization.ApplyLocalization(_ListUnrentBook);
            Localization.ApplyLocalization(_ListProlongBook);
            Localization.ApplyLocalization(_ListPrintDialog);
            Localization.ApplyLocalization(_BarcodeDialog);
        }

        #endregion

        #region Window Behaviour

        /// <summary>
        /// Raises the main window first and the barcode dialog last. Child windows therefore end up
        /// above the main window, and the barcode dialog above all of them.
        /// </summary>
        internal static void BringOpenWindowsToFront()
        {
            mainWindow.BringToFront();

            foreach (Control winForm in _ListDatenView)
            {
                winForm.BringToFront();
            }

            foreach (Control winForm in _ListReportView)
            {
                winForm.BringToFront();
            }

            foreach (Control winForm in _ListRentBook)
            {
                winForm.BringToFront();
            }

            foreach (Control winForm in _ListUnrentBook)
            {
                winForm.BringToFront();
            }

            foreach (Control winForm in _ListProlongBook)
            {
                winForm.BringToFront();
            }

            foreach (Control winForm in _ListPrintDialog)
            {
                winForm.BringToFront();
            }

            if (_BarcodeDialog != null)
            {
                _BarcodeDialog.BringToFront();
            }
        }

        #endregion

        #region Keyboard Shortcuts

        private static void Accelerator_ReportView(object sender, EventArgs e)
        {
            openReportView(true);
        }

        private static void Accelerator_Prolong(object sender, EventArgs e)
        {
            openProlongBook(true);
        }

        private static void Accelerator_Unrent(object sender, EventArgs e)
        {
            openUnrentBook(true);
        }

        private static void Accelerator_Rent(object sender, EventArgs e)
        {
            openRentBook(true);
        }

        private static void Accelerator_Data(object sender, EventArgs e)
        {
            openDatenView(true);
        }

        private static void Accelerator_Barcoding(object sender, EventArgs e)
        {
            // F5 does nothing unless barcode mode is on, which startup switches off for an
            // unlicensed copy.
            if (AlterVerwalterDatabase.BarcodeMode)
            {
                openBarcoding();
            }
        }

        private static void Accelerator_MainWindow(object sender, EventArgs e)
        {
            mainWindow.BringToFront();
        }

        #endregion

        #region TextBox <-> Multiline

        /// <summary>
        /// Converts text with bare '\n' breaks into text box form. p must not be null, since Split
        /// is called on it.
        /// </summary>
        public static string multilineStringToTextbox(string p)
        {
            string res = string.Empty;

            // Trimming each piece also drops a '\r' left over from a \r\n break. A separator is
            // added only once res holds text, so leading empty lines vanish: "\na \n b" becomes
            // "a" + NewLine + "b", while empty lines after the first text are kept.
            foreach (string s in p.Split('\n'))
            {
                res += (res.Length > 0 ? Environment.NewLine : string.Empty) + s.Trim();
            }

            return res;
        }

        /// <summary>
        /// Inverse of multilineStringToTextbox: turns text box contents into lines joined by '\n'.
        /// </summary>
        public static string MultilineTextboxToString(string p)
        {
            string res = string.Empty;

            // Platform breaks become '\n' first, so on Windows "x\r\ny" splits into "x" and "y".
            // The pieces are then trimmed and joined with '\n', with leading empty lines dropped
            // as above.
            p = p.Replace(Environment.NewLine, "\n");

            foreach (string s in p.Split('\n'))
            {
                res += (res.Length > 0 ? "\n" : string.Empty) + s.Trim();
            }

            return res;
        }

        #endregion

        #region DatenView

        /// <summary>
        /// With bReUse and at least one open DatenView, raises the most recently opened one;
        /// otherwise creates another. Only the first of its kind gets stored bounds or, lacking a
        /// stored place, sits right of the main window at its top edge. Later forms keep their own
        /// start position. SetStartFocus runs on either path.
        /// </summary>
        public static DatenView openDatenView(bool bReUse)
        {
            DatenView winForm;

            if (!bReUse || _ListDatenView.Count == 0)
            {
                winForm = new DatenView();
                if (_ListDatenView.Count == 0)
                {
                    // Example: a main window at (100, 50) and 400 wide gives (500, 50).
                    winForm.Location = AlterVerwalterDatabase.DataViewDefaultPosition ?? new Point(mainWindow.Location.X + mainWindow.Size.Width, mainWindow.Location.Y);
                    winForm.StartPosition = FormStartPosition.Manual;

                    if (AlterVerwalterDatabase.DataViewDefaultSize.HasValue)
                    {
                        winForm.Size = AlterVerwalterDatabase.DataViewDefaultSize.Value;
                    }
                }
                // Subscribed before Show, so closing always removes the form from the list and can
                // store its bounds.
                winForm.FormClosing += DatenView_FormClosing;
                _ListDatenView.Add(winForm);
                winForm.Show();
            }
            else
            {
                // The cast holds because only DatenView forms are ever added to this list.
                winForm = (DatenView)_ListDatenView[_ListDatenView.Count - 1];
                winForm.BringToFront();
            }
            winForm.SetStartFocus();

            return winForm;
        }

        private static void DatenView_FormClosing(object sender, FormClosingEventArgs e)
        {
            DatenView winForm = (DatenView)sender;
            // Bounds are stored only from the last open form of its kind, and not while it is
            // minimized, when its location and size are not its normal ones.
            if ((_ListDatenView.Count == 1) && (winForm.WindowState != FormWindowState.Minimized))
            {
                AlterVerwalterDatabase.DataViewDefaultPosition = winForm.Location;
                AlterVerwalterDatabase.DataViewDefaultSize = winForm.Size;
                
            }
            _ListDatenView.Remove(winForm);
        }

        #endregion

        #region RentBook

        public static RentBook openRentBook(bool bReUse)
        {
            return openRentBook(bReUse, null, null);
        }
        /// <summary>
        /// The ids go to the constructor for a new form, or to SetFilter when an existing one is
        /// reused. Either may be null, which is what the one-argument overload passes.
        /// </summary>
        public static RentBook openRentBook(bool bReUse, string sReaderId, string sBookId)
        {
            RentBook winForm;

            if (!bReUse || _ListRentBook.Count == 0)
            {
                winForm = new RentBook(sReaderId, sBookId);
                if (_ListRentBook.Count == 0)
                {
                    winForm.Location = AlterVerwalterDatabase.RentBookDefaultPosition ?? new Point(mainWindow.Location.X + mainWindow.Size.Width, mainWindow.Location.Y);
                    winForm.StartPosition = FormStartPosition.Manual;

                    if (AlterVerwalterDatabase.RentBookDefaultSize.HasValue)
                    {
                        winForm.Size = AlterVerwalterDatabase.RentBookDefaultSize.Value;
                    }
                }
                winForm.FormClosing += RentBook_FormClosing;
                _ListRentBook.Add(winForm);
                winForm.Show();
            }
            else
            {
                winForm = (RentBook)_ListRentBook[_ListRentBook.Count - 1];
                winForm.SetFilter(sReaderId, sBookId);
                winForm.BringToFront();
            }
            winForm.SetStartFocus();

            return winForm;
        }

        private static void RentBook_FormClosing(object sender, FormClosingEventArgs e)
        {
            RentBook winForm = (RentBook)sender;
            if ((_ListRentBook.Count == 1) && (winForm.WindowState != FormWindowState.Minimized))
            {
                AlterVerwalterDatabase.RentBookDefaultPosition = winForm.Location;
                AlterVerwalterDatabase.RentBookDefaultSize = winForm.Size;
            }
            _ListRentBook.Remove(winForm);
        }

        #endregion

        #region UnrentBook

        public static UnrentBook openUnrentBook(bool bReUse)
        {
            return openUnrentBook(bReUse, null);
        }
        public static UnrentBook openUnrentBook(bool bReUse, string sBookId)
        {
            UnrentBook winForm;

            if (!bReUse || _ListUnrentBook.Count == 0)
            {
                winForm = new UnrentBook(sBookId);
                if (_ListUnrentBook.Count == 0)
                {
                    // Width must be initialized before getting the default Location (because depends on Width)
                    if (AlterVerwalterDatabase.ReturnBookDefaultSize.HasValue)
                    {
                        winForm.Size = AlterVerwalterDatabase.ReturnBookDefaultSize.Value;
                    }

                    // Bottom-aligned with the main window. With the main window at (100, 50) and
                    // sized 400×600, a 200-high form is placed at (500, 450).
                    winForm.Location = AlterVerwalterDatabase.ReturnBookDefaultPosition ?? new Point(mainWindow.Location.X + mainWindow.Size.Width, mainWindow.Location.Y + mainWindow.Size.Height - winForm.Size.Height);
                    winForm.StartPosition = FormStartPosition.Manual;

                }
                winForm.FormClosing += UnrentBook_FormClosing;
                _ListUnrentBook.Add(winForm);
                winForm.Show();
            }
            else
            {
                winForm = (UnrentBook)_ListUnrentBook[_ListUnrentBook.Count - 1];
                // A reused form gets the new book id as its filter, even when it is null.
                winForm.SetFilter(sBookId);
                winForm.BringToFront();
            }
            winForm.SetStartFocus();

            return winForm;
        }

        private static void UnrentBook_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnrentBook winForm = (UnrentBook)sender;
            if ((_ListUnrentBook.Count == 1) && (winForm.WindowState != FormWindowState.Minimized))
            {
                AlterVerwalterDatabase.ReturnBookDefaultPosition = winForm.Location;
                AlterVerwalterDatabase.ReturnBookDefaultSize = winForm.Size;
            }
            _ListUnrentBook.Remove(winForm);
        }

        #endregion

        #region ProlongBook

        public static ProlongBook openProlongBook(bool bReUse)
        {
            return openProlongBook(bReUse, null);
        }
        public static ProlongBook openProlongBook(bool bReUse, string sBookId)
        {
            ProlongBook winForm;

            if (!bReUse || _ListProlongBook.Count == 0)
            {
                winForm = new ProlongBook(sBookId);
                if (_ListProlongBook.Count == 0)
                {
                    // Width must be initialized before getting the default Location (because it depends on Width)
                    if (AlterVerwalterDatabase.ProlongBookDefaultSize.HasValue)
                    {
                        winForm.Size = AlterVerwalterDatabase.ProlongBookDefaultSize.Value;
                    }

                    // Centred vertically beside the main window: with the same numbers as above,
                    // (500, 50 + (600 - 200) / 2) = (500, 250).
                    winForm.Location = AlterVerwalterDatabase.ProlongBookDefaultPosition ?? new Point(mainWindow.Location.X + mainWindow.Size.Width, mainWindow.Location.Y + (mainWindow.Size.Height - winForm.Size.Height) / 2);
                    winForm.StartPosition = FormStartPosition.Manual;

                }
                winForm.FormClosing += ProlongBook_FormClosing;
                _ListProlongBook.Add(winForm);
                winForm.Show();
            }
            else
            {
                winForm = (ProlongBook)_ListProlongBook[_ListProlongBook.Count - 1];
                winForm.SetFilter(sBookId);
                winForm.BringToFront();
            }
            winForm.SetStartFocus();

            return winForm;
        }

        private static void ProlongBook_FormClosing(object sender, FormClosingEventArgs e)
        {
            ProlongBook winForm = (ProlongBook)sender;
            if ((_ListProlongBook.Count == 1) && (winForm.WindowState != FormWindowState.Minimized))
            {
                AlterVerwalterDatabase.ProlongBookDefaultPosition = winForm.Location;
                AlterVerwalterDatabase.ProlongBookDefaultSize = winForm.Size;
            }
            _ListProlongBook.Remove(winForm);
        }

        #endregion

        #region ReportView

        public static ReportView openReportView(bool bReUse)
        {
            ReportView winForm;

            if (!bReUse || _ListReportView.Count == 0)
            {
                winForm = new ReportView();
                if (_ListReportView.Count == 0)
                {
                    winForm.Location = AlterVerwalterDatabase.ReportViewDefaultPosition ?? new Point(mainWindow.Location.X + mainWindow.Size.Width, mainWindow.Location.Y);
                    winForm.StartPosition = FormStartPosition.Manual;

                    if (AlterVerwalterDatabase.ReportViewDefaultSize.HasValue)
                    {
                        winForm.Size = AlterVerwalterDatabase.ReportViewDefaultSize.Value;
                    }
                }
                winForm.FormClosing += ReportView_FormClosing;
                _ListReportView.Add(winForm);
                winForm.Show();
            }
            else
            {
                winForm = (ReportView)_ListReportView[_ListReportView.Count - 1];
                winForm.BringToFront();
            }
            winForm.SetStartFocus();

            return winForm;
        }

        private static void ReportView_FormClosing(object sender, FormClosingEventArgs e)
        {
            ReportView winForm = (ReportView)sender;
            if ((_ListReportView.Count == 1) && (winForm.WindowState != FormWindowState.Minimized))
            {
                AlterVerwalterDatabase.ReportViewDefaultPosition = winForm.Location;
                AlterVerwalterDatabase.ReportViewDefaultSize = winForm.Size;
            }
            _ListReportView.Remove(winForm);
        }

        #endregion

        #region Barcoding

        /// <summary>
        /// At most one barcode dialog exists. Calls while it is open only raise and focus it.
        /// </summary>
        public static BarcodeDialog openBarcoding()
        {
            if (_BarcodeDialog == null)
            {
                _BarcodeDialog = new BarcodeDialog
                {
                    Location = AlterVerwalterDatabase.BarcodeDialogDefaultPosition ?? new Point(mainWindow.Location.X + mainWindow.Size.Width, mainWindow.Location.Y),
                    StartPosition = FormStartPosition.Manual
                };
                // Without a stored size, the dialog keeps its own width and takes the main
                // window's height.
                _BarcodeDialog.Size = AlterVerwalterDatabase.BarcodeDialogDefaultSize ?? new Size(_BarcodeDialog.Size.Width, mainWindow.Size.Height);

                _BarcodeDialog.FormClosing += BarcodeDialog_FormClosing;
                _BarcodeDialog.Show();
            }
            _BarcodeDialog.BringToFront();
            _BarcodeDialog.SetStartFocus();
            return _BarcodeDialog;
        }

        private static void BarcodeDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reads the field rather than sender and stores the bounds on every close, then clears
            // the field so the next openBarcoding creates a new dialog.
            AlterVerwalterDatabase.BarcodeDialogDefaultPosition = _BarcodeDialog.Location;
            AlterVerwalterDatabase.BarcodeDialogDefaultSize = _BarcodeDialog.Size;
            _BarcodeDialog = null;
        }

        public static void CloseBarcoding()
        {
            if (_BarcodeDialog != null)
            {
                // Close raises FormClosing, whose handler clears the field.
                _BarcodeDialog.Close();
            }
        }

        #endregion

        #region PrintDialog

        /// <summary>
        /// Always creates a new dialog; print dialogs are never reused. Only the first one open
        /// gets stored bounds. StartPosition becomes Manual only when a position was stored,
        /// otherwise the form's own start position applies.
        /// </summary>
        public static PrintExportDialog openPrintExportDialog(string callingType, ListView view, string title, bool selectionOnly)
        {
            PrintExportDialog winForm = new PrintExportDialog(callingType, view, title, selectionOnly);

            if (_ListPrintDialog.Count == 0)
            {
                if (AlterVerwalterDatabase.PrintDialogDefaultPosition.HasValue)
                {
                    winForm.Location = AlterVerwalterDatabase.PrintDialogDefaultPosition.Value;
                    winForm.StartPosition = FormStartPosition.Manual;
                }

                if (AlterVerwalterDatabase.PrintDialogDefaultSize.HasValue)
                {
                    winForm.Size = AlterVerwalterDatabase.PrintDialogDefaultSize.Value;
                }
            }

            winForm.FormClosing += PrintDialog_FormClosing;
            _ListPrintDialog.Add(winForm);
            winForm.Show();
            winForm.SetStartFocus();

            return winForm;
        }

        private static void PrintDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            PrintExportDialog winForm = (PrintExportDialog)sender;
            // Same rule as the other kinds: only the last open dialog, when not minimized, updates
            // the stored bounds.
            if ((_ListPrintDialog.Count == 1) && (winForm.WindowState != FormWindowState.Minimized))
            {
                AlterVerwalterDatabase.PrintDialogDefaultPosition = winForm.Location;
                AlterVerwalterDatabase.PrintDialogDefaultSize = winForm.Size;
            }
            _ListPrintDialog.Remove(winForm);
        }

        #endregion
    }
}
