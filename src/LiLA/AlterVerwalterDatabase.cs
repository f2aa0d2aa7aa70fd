/*
 * Keeps a library's books, readers, loans and settings in four tables of an XmlDatabase instance,
 * loading them from a per-machine data folder and writing them back on every change. A lazily
 * created single instance loads the tables in its constructor, makes a backup if the settings ask
 * for one, and then removes loans whose book or reader no longer exists. Loans link the other two
 * tables by the text fields "Buchnummer" and "Lesernummer"; a loan with an empty "Rueckgabe"
 * counts as open. Settings are string fields in one "Settings" record, plus one record per window
 * name for position, size and reopen flags; the static properties read and write them through
 * Instance. Derived lists of open loans, loan history, overdue loans and available books are
 * cached and rebuilt only when a table's row count changes or ForceCacheUpdates resets the stored
 * counts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using XmlDatabase;
using ALVIMEX;
using System.IO;
using System.Drawing;

namespace LiLA
{
    /// <summary>
    /// Process-wide owner of the library tables. Its only constructor is private, so it is reached
    /// through Instance, and the constructor must finish before settings-based properties are used.
    /// </summary>
    class AlterVerwalterDatabase
    {
        /// <summary>
        /// Folder under the machine-wide application-data location named after
        /// Application.ProductName. It is the load and save location of all four tables and the
        /// base of the default backup and barcode folders.
        /// </summary>
        internal static string DataPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Application.ProductName);
            }
        }
        /// <summary>
        /// Set only at the very end of the constructor, so dataSaved makes no interval backup for
        /// saves done during startup, such as the orphan cleanup.
        /// </summary>
        private bool startup_done = false;
        /// <summary>
        /// The DB field initializer runs before this body, so Database.Instance is already
        /// available here. Each data table gets its default fields, data path and load, then a
        /// license check on the loaded file, then its change handlers.
        /// </summary>
        private AlterVerwalterDatabase()
        {
            var books = DB.RegisterDatabase("Books");
            books.AddDefaultField("Titel");
            books.AddDefaultField("Autor");
            books.AddDefaultField("Schlagworte");
            books.AddDefaultField("Info");
            books.DataPath = DataPath;
            // Loading happens before the change events are subscribed, so loaded rows do not raise
            // BooksChanged.
            books.Load("Books", true);
            Licensing.CheckHiddenLicenseData(books.LastLoadPath);
            books.DataAdded += callBooksChanged;
            books.DataChanged += callBooksChanged;
            books.DataDeleted += callBooksChanged;
            // Only the books table also forwards DataChangedMany, which AddMany can raise for a
            // bulk import.
            books.DataChangedMany += callBooksChanged;
            // Every table reports its saves to dataSaved, which counts them to decide when an
            // interval backup is due.
            books.DataSaved += dataSaved;

            books.SetShortField("Titel");
            books.SetShortField("Autor");
            books.SetLongField("Schlagworte");
            books.SetLongField("Info");

            Books = books;

            var readers = DB.RegisterDatabase("Readers");
            readers.AddDefaultField("Name");
            readers.AddDefaultField("Bemerkung");
            readers.DataAdded += callReadersChanged;
            readers.DataChanged += callReadersChanged;
            readers.DataDeleted += callReadersChanged;
            readers.DataPath = DataPath;
            readers.Load("Readers", true);
            Licensing.CheckHiddenLicenseData(readers.LastLoadPath);
            readers.DataSaved += dataSaved;

            readers.SetShortField("Name");
            readers.SetLongField("Bemerkung");

            Readers = readers;

            // Loans hold book and reader ids plus three dates stored as short date strings in the
            // current culture; an empty "Rueckgabe" marks a book that is still out.
            var brs = DB.RegisterDatabase("BookRents");
            brs.AddDefaultField("Buchnummer");
            brs.AddDefaultField("Lesernummer");
            brs.AddDefaultField("Verleihdatum");
            brs.AddDefaultField("Sollrueckgabe");
            brs.AddDefaultField("Rueckgabe");
            brs.DataPath = DataPath;
            brs.Load("BookRents", true);
            Licensing.CheckHiddenLicenseData(brs.LastLoadPath);
            brs.DataAdded += callBookRentsChanged;
            brs.DataChanged += callBookRentsChanged;
            brs.DataDeleted += callBookRentsChanged;
            brs.DataSaved += dataSaved;

            brs.SetShortField("Buchnummer");
            brs.SetShortField("Lesernummer");
            brs.SetShortField("Verleihdatum");
            brs.SetShortField("Sollrueckgabe");
            brs.SetShortField("Rueckgabe");

            BookRents = brs;

            // NoSettingsLoaded is static, so it stays readable after construction and tells the
            // rest of the program that defaults were just created.
            NoSettingsLoaded = false;
            Settings = DB.RegisterDatabase(STR_Settings);
            Settings.DataPath = DataPath;
            Settings.Load(STR_Settings, false);
            Licensing.CheckHiddenLicenseData(Settings.LastLoadPath);

            // The whole settings table is read by id; a missing main record means a first run or a
            // deleted settings file.
            if (Settings[STR_Settings] == null)
            {
                NoSettingsLoaded = true;
                SingleData sD = new SingleData(STR_Settings);
                // Default loan length of 14 days, stored as invariant text and read back by
                // DefaultRentLength.
                sD[STR_RentLengthDays] = "14";
                // The default language is the two-letter code of the current input language, for
                // example "de" for German, which UseOnlineServiceGetter compares against.
                sD[STR_Language] = Application.CurrentInputLanguage.Culture.TwoLetterISOLanguageName;
                Settings.Add(sD);
            }
            
            // From here on Instance is this object, so a text translated while the database loads
            // (the backup's error box) reads the stored language without constructing another.
            avdb = this;

            // BackupAtStartupInternal is true when the setting is empty, so a fresh installation
            // backs up at each start until the user turns it off.
            if(BackupAtStartupInternal)
            {
                doDataBackup();
            }

            // Ids are collected into sets first, so the tables are not changed while
            // BookRents.Values is being enumerated, and repeated ids are handled once.
            var bookRemoveList = new HashSet<string>();
            var readerRemoveList = new HashSet<string>();
            foreach(var rent in BookRents.Values)
            {
                // A loan whose reader is missing goes only into the reader list; the else means
                // its book is not checked, since removing all loans of that reader id already
                // drops the loan.
                if(Readers[rent["Lesernummer"]] == null)
                {
                    readerRemoveList.Add(rent["Lesernummer"]);
                }
                else if(Books[rent["Buchnummer"]] == null)
                {
                    bookRemoveList.Add(rent["Buchnummer"]);
                }
            }
            // Deleting by id removes every loan that names the id, which is how orphan loans
            // disappear; each helper saves only when its set is not empty.
            DeleteManyBooks(bookRemoveList);
            DeleteManyReaders(readerRemoveList);

            startup_done = true;
        }

        /// <summary>
        /// The four tables are assigned once in the constructor and never replaced, so callers may
        /// keep references to them.
        /// </summary>
        internal MultipleData Readers { get; }
        internal MultipleData Books { get; }
        internal MultipleData BookRents { get; }
        internal MultipleData Settings { get; }

        readonly Database DB = Database.Instance;

        /// <summary>
        /// Starts at construction time, so the first interval backup falls due one hour after
        /// startup unless 50 saves come first.
        /// </summary>
        private DateTime _LastTimeBackup = DateTime.Now;
        /// <summary>
        /// Counts saves since the last interval backup; it is only incremented when interval
        /// backups are enabled and startup is done, because of the short-circuit in dataSaved.
        /// </summary>
        int _SaveActionCounter = 0;

        void dataSaved(object sender, DataSavedEventArgs e)
        {
            // A backup is due on the 50th counted save, when the counter goes from 49 to 50, or on
            // the first save more than one hour after the last backup; both counters are reset
            // afterwards.
            if (BackupAtIntervalsInternal && startup_done && (++_SaveActionCounter > 49 || DateTime.Now > _LastTimeBackup + TimeSpan.FromHours(1)))
            {
                doDataBackup();
                _LastTimeBackup = DateTime.Now;
                _SaveActionCounter = 0;
            }
        }
        /// <summary>
        /// Deletes the oldest backup folders down to the configured limit, then copies the current
        /// books, readers and loans files into a new time-stamped folder. On any failure it asks
        /// the user whether to retry or cancel, and a retry runs the whole backup again.
        /// </summary>
        private void doDataBackup()
        {
            // Holds the path being worked on when an exception occurs, so the error message can
            // name the folder or file that failed.
            string fname = string.Empty;
            while (true)
            {
                try
                {
                    // Read inside the try, so an unparsable NumBackupsToKeep value also ends in
                    // the retry dialog instead of leaving the method.
                    var backupDirectory = BackupDirectoryInternal;
                    var backupsToKeep = NumBackupsToKeepInternal;
                    if (Directory.Exists(backupDirectory))
                    {
                        var subdirs = new List<string>(Directory.GetDirectories(backupDirectory));
                        subdirs.Sort(); // sub-folder names are date strings, so the oldest come first
                        int subDirCount = subdirs.Count;
                        foreach (var d in subdirs)
                        {
                            // Leaves room for the folder about to be made. With a limit of 5 and 7
                            // existing folders, it deletes the three oldest (7+1, 6+1 and 5+1 are
                            // above 5), stops at 4, and the new folder makes 5; a limit of 0
                            // deletes all existing folders.
                            if (subDirCount + 1 > backupsToKeep)
                            {
                                fname = d;
                                Directory.Delete(d, true);
                                subDirCount--;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    // The year-month-day_hour-minute-second format sorts as text in time order,
                    // which the pruning above depends on. CreateDirectory does nothing if the
                    // folder already exists.
                    var bckDir = System.IO.Path.Combine(backupDirectory, DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
                    fname = bckDir;
                    Directory.CreateDirectory(bckDir);
                    // Takes the path of the last save, or of the load if the table has not been
                    // saved in this session; a table without an existing file is skipped.
                    var lSP = Books.LastSavedPath ?? Books.LastLoadPath;
                    if (File.Exists(lSP))
                    {
                        // The copy's target path inside the new backup folder comes from
                        // Common.AdjustFileName with the table name.
                        fname = Common.AdjustFileName(bckDir, "Books");
                        File.Copy(lSP, fname);
                    }
                    lSP = Readers.LastSavedPath ?? Readers.LastLoadPath;
                    if (File.Exists(lSP))
                    {
                        fname = Common.AdjustFileName(bckDir, "Readers");
                        File.Copy(lSP, fname);
                    }
                    lSP = BookRents.LastSavedPath ?? BookRents.LastLoadPath;
                    if (File.Exists(lSP))
                    {
                        fname = Common.AdjustFileName(bckDir, "BookRents");
                        File.Copy(lSP, fname);
                    }
                }
                catch (Exception ex)
                {
                    // Cancel ends the loop with the backup possibly incomplete; Retry goes back to
                    // the top, so pruning and folder creation run again.
                    if (TranslationMessageBox.Show(string.Format(Localization.Translation("MSG_COULDNT_SAVE_TRY_AGAIN"), fname, ex.Message), "MSG_ERROR_ON_SAVING", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                    {
                        break;
                    }
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// True only when the constructor had to create the main settings record.
        /// </summary>
        internal static bool NoSettingsLoaded { get; set; }

        /// <summary>
        /// Field names inside the main "Settings" record; the same strings are the attribute names
        /// in the saved settings file, so renaming one orphans the stored value.
        /// </summary>
        const string STR_BackupAtIntervals = "BackupAtIntervals";
        const string STR_BackupAtStartup = "BackupAtStartup";
        const string STR_BackupDirectory = "BackupDirectory";
        const string STR_NumBackupsToKeep = "NumBackupsToKeep";

        /// <summary>
        /// Id of the main settings record and also the table name passed to Load and Save.
        /// </summary>
        const string STR_Settings = "Settings";

        const string STR_BarcodeDirectory = "BarcodeDirectory";
        const string STR_Language = "Language";
        const string STR_RentLengthDays = "RentLengthDays";

        /// <summary>
        /// Width, Height, "X", "Y" and ReOpen are stored in per-window records whose ids are the
        /// window names, not in the main record.
        /// </summary>
        const string STR_Width = "Width";
        const string STR_Height = "Height";

        const string STR_BarcodeMode = "BarcodeMode";
        const string STR_ReopenWorkspaceOnStartup = "ReopenWorkspaceOnStartup";

        const string STR_BookPrefix = "BookPrefix";
        const string STR_ReaderPrefix = "ReaderPrefix";

        const string STR_BarcodePlayFailSound = "BarcodePlayFailSound";
        const string STR_BarcodePlaySuccessSound = "BarcodePlaySuccessSound";
        const string STR_ScannerSendsReturn = "ScannerSendsReturn";
        /// <summary>
        /// Print sizes and column lists are stored in a window's record under the cleaned title
        /// plus PrintSize or Columns.
        /// </summary>
        const string STR_ReOpen = "ReOpen";

        const string STR_PrintSize = "PrintSize";

        const string STR_Columns = "Columns";

        const string STR_UseAntolin = "UseAntolin";
        const string STR_UseGoogle = "UseGoogle";
        const string STR_UseLibraryThing = "UseLibraryThing";
        const string STR_UseOpenLibrary = "UseOpenLibrary";
        const string STR_UseAmazon = "UseAmazon";

        /// <summary>
        /// Each window property maps to a settings record with a fixed id, here "Data". The getter
        /// returns null when the record or a coordinate is missing or unparsable; setting null
        /// stores nothing.
        /// </summary>
        internal static Point? DataViewDefaultPosition
        {
            get
            {
                return GetDefaultPosition("Data");
            }
            set
            {
                if (value.HasValue) SetDefaultPosition("Data", value.Value);
            }
        }
        internal static Size? DataViewDefaultSize
        {
            get
            {
                return GetDefaultSize("Data");
            }
            set
            {
                if (value.HasValue) SetDefaultSize("Data", value.Value);
            }
        }
        /// <summary>
        /// Reads the window's ReOpen field; a missing record or empty value means false.
        /// </summary>
        internal static bool ReopenDataViewOnStartup
        {
            get
            {
                return GetReopenOnStartup("Data");
            }
            set
            {
                SetReopenOnStartup("Data", value);
            }
        }
        
        internal static Point? RentBookDefaultPosition
        {
            get
            {
                return GetDefaultPosition("RentBook");
            }
            set
            {
                if (value.HasValue) SetDefaultPosition("RentBook", value.Value);
            }
        }
        internal static Size? RentBookDefaultSize
        {
            get
            {
                return GetDefaultSize("RentBook");
            }
            set
            {
                if (value.HasValue) SetDefaultSize("RentBook", value.Value);
            }
        }
        internal static bool ReopenRentBookOnStartup
        {
            get
            {
                return GetReopenOnStartup("RentBook");
            }
            set
            {
                SetReopenOnStartup("RentBook", value);
            }
        }

        internal static Point? ReturnBookDefaultPosition
        {
            get
            {
                return GetDefaultPosition("ReturnBook");
            }
            set
            {
                if (value.HasValue) SetDefaultPosition("ReturnBook", value.Value);
            }
        }
        internal static Size? ReturnBookDefaultSize
        {
            get
            {
                return GetDefaultSize("ReturnBook");
            }
            set
            {
                if (value.HasValue) SetDefaultSize("ReturnBook", value.Value);
            }
        }
        internal static bool ReopenReturnBookOnStartup
        {
            get
            {
                return GetReopenOnStartup("ReturnBook");
            }
            set
            {
                SetReopenOnStartup("ReturnBook", value);
            }
        }

        /// <summary>
        /// The prolong window's settings are kept under the record id "RenewBook", not
        /// "ProlongBook".
        /// </summary>
        internal static Point? ProlongBookDefaultPosition
        {
            get
            {
                return GetDefaultPosition("RenewBook");
            }
            set
            {
                if (value.HasValue) SetDefaultPosition("RenewBook", value.Value);
            }
        }
        internal static Size? ProlongBookDefaultSize
        {
            get
            {
                return GetDefaultSize("RenewBook");
            }
            set
            {
                if (value.HasValue) SetDefaultSize("RenewBook", value.Value);
            }
        }

        internal static bool ReopenProlongBookOnStartup
        {
            get
            {
                return GetReopenOnStartup("RenewBook");
            }
            set
            {
                SetReopenOnStartup("RenewBook", value);
            }
        }

        internal static Point? ReportViewDefaultPosition
        {
            get
            {
                return GetDefaultPosition("Report");
            }
            set
            {
                if (value.HasValue) SetDefaultPosition("Report", value.Value);
            }
        }
        internal static Size? ReportViewDefaultSize
        {
            get
            {
                return GetDefaultSize("Report");
            }
            set
            {
                if (value.HasValue) SetDefaultSize("Report", value.Value);
            }
        }
        internal static bool ReopenReportViewOnStartup
        {
            get
            {
                return GetReopenOnStartup("Report");
            }
            set
            {
                SetReopenOnStartup("Report", value);
            }
        }

        internal static Point? BarcodeDialogDefaultPosition
        {
            get
            {
                return GetDefaultPosition("BarcodeDialog");
            }
            set
            {
                if(value.HasValue) SetDefaultPosition("BarcodeDialog", value.Value);
            }
        }
        internal static Size? BarcodeDialogDefaultSize
        {
            get
            {
                return GetDefaultSize("BarcodeDialog");
            }
            set
            {
                if (value.HasValue) SetDefaultSize("BarcodeDialog", value.Value);
            }
        }
        internal static bool ReopenBarcodeDialogOnStartup
        {
            get
            {
                return GetReopenOnStartup("BarcodeDialog");
            }
            set
            {
                SetReopenOnStartup("BarcodeDialog", value);
            }
        }

        internal static Point? PrintDialogDefaultPosition
        {
            get
            {
                return GetDefaultPosition("PrintDialog");
            }
            set
            {
                if (value.HasValue) SetDefaultPosition("PrintDialog", value.Value);
            }
        }
        internal static Size? PrintDialogDefaultSize
        {
            get
            {
                return GetDefaultSize("PrintDialog");
            }
            set
            {
                if (value.HasValue) SetDefaultSize("PrintDialog", value.Value);
            }
        }

        internal static Point? MainDefaultPosition
        {
            get
            {
                return GetDefaultPosition("Main");
            }
            set
            {
                if (value.HasValue) SetDefaultPosition("Main", value.Value);
            }
        }
        /// <summary>
        /// Returns the settings record with the given id, creating an empty one and storing it in
        /// the Settings table when none exists. The setters use this; the getters use GetSettings
        /// and treat a missing record as "no value".
        /// </summary>
        static SingleData GetSettingsCreate(string callingType)
        {
            var retVal = GetSettings(callingType);
            if (retVal == null)
                Instance.Settings[callingType] = retVal = new SingleData(callingType);
            return retVal;
        }
        /// <summary>
        /// Returns null when no record with that id exists; the callers check for it.
        /// </summary>
        static SingleData GetSettings(string callingType)
        {
            return Instance.Settings[callingType];
        }
        /// <summary>
        /// Coordinates are stored as invariant integers in fields "X" and "Y". Any parse failure,
        /// including an empty field, is caught and gives null, so a damaged value falls back to the
        /// caller's default placement.
        /// </summary>
        static Point? GetDefaultPosition(string callingType)
        {
            var sd = GetSettings(callingType);
            if (sd != null)
            {
                try
                {
                    // Both values are read before parsing; if either fails, no partial point is
                    // returned.
                    string x = sd["X"], y = sd["Y"];
                    return new Point(int.Parse(x, System.Globalization.CultureInfo.InvariantCulture), int.Parse(y, System.Globalization.CultureInfo.InvariantCulture));
                }
                catch
                {
                }
            }
            return null;
        }
        /// <summary>
        /// Invariant formatting keeps the stored text independent of the user's culture, matching
        /// the invariant parse in the getter.
        /// </summary>
        static void SetDefaultPosition(string callingType, Point p)
        {
            var sd = GetSettingsCreate(callingType);
            sd["X"] = p.X.ToString(System.Globalization.CultureInfo.InvariantCulture);
            sd["Y"] = p.Y.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same scheme as GetDefaultPosition, with fields Width and Height; any missing or
        /// unparsable value gives null.
        /// </summary>
        static Size? GetDefaultSize(string callingType)
        {
            var sd = GetSettings(callingType);
            if (sd != null)
            {
                try
                {
                    string width = sd[STR_Width], height = sd[STR_Height];
                    return new Size(int.Parse(width, System.Globalization.CultureInfo.InvariantCulture), int.Parse(height, System.Globalization.CultureInfo.InvariantCulture));
                }
                catch
                {
                }
            }
            return null;
        }
        static void SetDefaultSize(string callingType, Size size)
        {
            var sd = GetSettingsCreate(callingType);
            sd[STR_Width] = size.Width.ToString(System.Globalization.CultureInfo.InvariantCulture);
            sd[STR_Height] = size.Height.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// An empty ReOpen field counts as false. Any other text goes to bool.Parse, which accepts
        /// "True" or "False" in any letter case and throws on anything else.
        /// </summary>
        static bool GetReopenOnStartup(string callingType)
        {
            var sd = GetSettings(callingType);
            if (sd != null)
                return bool.Parse(sd[STR_ReOpen].Length > 0 ? sd[STR_ReOpen] : bool.FalseString);
            return false;
        }
        /// <summary>
        /// Creates the window's record if needed; stores bool.TrueString or bool.FalseString.
        /// </summary>
        static void SetReopenOnStartup(string callingType, bool reopen)
        {
            GetSettingsCreate(callingType)[STR_ReOpen] = reopen ? bool.TrueString : bool.FalseString;
        }
        /// <summary>
        /// Loan length in whole days from the main settings record. The setter keeps only
        /// value.Days, so a length of 14 days and 12 hours is stored as "14".
        /// </summary>
        internal static TimeSpan DefaultRentLength
        {
            get
            {
                // Depends on the constructor having written the default "14" into a new settings
                // record; an empty or non-numeric value makes int.Parse throw here.
                return new TimeSpan(int.Parse(Instance.Settings[STR_Settings][STR_RentLengthDays], System.Globalization.CultureInfo.InvariantCulture), 0, 0, 0, 0);
            }
            set
            {
                Instance.Settings[STR_Settings][STR_RentLengthDays] = value.Days.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        internal static string LanguageCode
        {
            get
            {
                return Instance.Settings[STR_Settings][STR_Language];
            }
            set
            {
                Instance.Settings[STR_Settings][STR_Language] = value;
            }
        }
        /// <summary>
        /// Current time plus the loan length, recomputed on every read, including the time of day.
        /// </summary>
        internal static DateTime DefaultRentToDate
        {
            get
            {
                return DateTime.Now + DefaultRentLength;
            }
        }
        /// <summary>
        /// Cached by TodaysRentToDate; null until first read or set.
        /// </summary>
        DateTime? _TodaysRentToDate;
        /// <summary>
        /// Computed from DefaultRentToDate on first read and then kept for the life of the instance
        /// until set, so all loans made with the short RentBook overload share one due date. A
        /// change of DefaultRentLength afterwards does not alter it.
        /// </summary>
        internal DateTime TodaysRentToDate
        {
            get
            {
                if (!_TodaysRentToDate.HasValue)
                {
                    _TodaysRentToDate = DefaultRentToDate;
                }
                return _TodaysRentToDate.Value;
            }
            set
            {
                _TodaysRentToDate = value;
            }
        }

        /// <summary>
        /// Reads a print size for a given window and print title. Returns null when the record is
        /// missing or the field is empty; non-numeric text makes int.Parse throw.
        /// </summary>
        internal static int? GetPrintSize(string callingType, string title)
        {
            var sd = GetSettings(callingType);
            if (sd != null)
            {
                // The key is the title reduced to ASCII letters plus "PrintSize". For the title
                // "Bücher Liste" this gives "BcherListePrintSize", so titles that differ only in
                // other characters share a setting.
                var ps = sd[toAttributeName(title) + STR_PrintSize];
                if (ps != null && ps.Length > 0)
                {
                    return int.Parse(ps, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            return null;
        }
        internal static void SetPrintSize(string callingType, string title, int size)
        {
            GetSettingsCreate(callingType)[toAttributeName(title) + STR_PrintSize] = size.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the stored column list for a window and print title, or null when none is stored.
        /// </summary>
        internal static string[] GetPrintColumns(string callingType, string title)
        {
            var sd = GetSettings(callingType);
            if (sd != null)
            {
                var cols = sd[toAttributeName(title) + STR_Columns];
                if (cols != null && cols.Length > 0)
                {
                    // Columns are joined with ';' by SetPrintColumns, so a column name that itself
                    // contains ';' comes back as two entries.
                    return cols.Split(';');
                }
            }
            return null;
        }
        internal static void SetPrintColumns(string callingType, string title, string[] cols)
        {
            GetSettingsCreate(callingType)[toAttributeName(title) + STR_Columns] = string.Join(";", cols);
        }

        /// <summary>
        /// Drops every character that is not an ASCII letter, including digits, spaces and umlauts,
        /// so the result can be used as an attribute name; an all-symbol title becomes empty.
        /// </summary>
        static string toAttributeName(string s)
        {
            return Regex.Replace(s, @"[^a-zA-Z]", string.Empty);
        }

        /// <summary>
        /// An empty stored value means the default folder "backups" under DataPath. The setter
        /// stores the text as given, and an empty string restores the default.
        /// </summary>
        private string BackupDirectoryInternal
        {
            get
            {
                var retVal = Settings[STR_Settings][STR_BackupDirectory];

                if (retVal.Length == 0)
                {
                    retVal = Path.Combine(DataPath, "backups");
                }
                return retVal;
            }
            set
            {
                Settings[STR_Settings][STR_BackupDirectory] = value;
            }
        }
        /// <summary>
        /// Static access point for the settings dialog; it goes through Instance, so reading it can
        /// trigger the full constructor.
        /// </summary>
        internal static string BackupDirectory
        {
            get
            {
                return Instance.BackupDirectoryInternal;
            }
            set
            {
                Instance.BackupDirectoryInternal = value;
            }
        }

        /// <summary>
        /// Empty or "True" gives true, so interval backups are on until explicitly stored as
        /// "False".
        /// </summary>
        private bool BackupAtIntervalsInternal
        {
            get
            {
                var retVal = Settings[STR_Settings][STR_BackupAtIntervals];
                return retVal.Length == 0 || bool.TrueString == retVal;
            }
            set
            {
                Settings[STR_Settings][STR_BackupAtIntervals] = value ? bool.TrueString : bool.FalseString;
            }
        }
        internal static bool BackupAtIntervals
        {
            get
            {
                return Instance.BackupAtIntervalsInternal;
            }
            set
            {
                Instance.BackupAtIntervalsInternal = value;
            }
        }

        private bool BackupAtStartupInternal
        {
            get
            {
                var retVal = Settings[STR_Settings][STR_BackupAtStartup];
                return retVal.Length == 0 || bool.TrueString == retVal;
            }
            set
            {
                Settings[STR_Settings][STR_BackupAtStartup] = value ? bool.TrueString : bool.FalseString;
            }
        }
        internal static bool BackupAtStartup
        {
            get
            {
                return Instance.BackupAtStartupInternal;
            }
            set
            {
                Instance.BackupAtStartupInternal = value;
            }
        }

        /// <summary>
        /// Defaults to 5 when empty. It is a decimal and compared directly in doDataBackup, so a
        /// stored fraction such as 2.5 keeps two old folders before the new one.
        /// </summary>
        private decimal NumBackupsToKeepInternal
        {
            get
            {
                var retVal = Settings[STR_Settings][STR_NumBackupsToKeep];
                return retVal.Length == 0 ? 5 : decimal.Parse(retVal, System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                Settings[STR_Settings][STR_NumBackupsToKeep] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        internal static decimal NumBackupsToKeep
        {
            get
            {
                return Instance.NumBackupsToKeepInternal;
            }
            set
            {
                Instance.NumBackupsToKeepInternal = value;
            }
        }

        /// <summary>
        /// Folder for barcode output; an empty stored value falls back to "barcodes" under
        /// DataPath.
        /// </summary>
        internal static string BarcodeDirectory
        {
            get
            {
                var retVal = Instance.Settings[STR_Settings][STR_BarcodeDirectory];

                if (retVal.Length == 0)
                {
                    retVal = Path.Combine(DataPath, "barcodes");
                }
                return retVal;
            }
            set
            {
                Instance.Settings[STR_Settings][STR_BarcodeDirectory] = value;
            }
        }
        const string STR_EmptyBarcodeDirectoryBeforePrinting = "EmptyBarcodeDirectoryBeforePrinting";
        /// <summary>
        /// Defaults to true when the field is empty.
        /// </summary>
        internal static bool EmptyBarcodeDirectoryBeforePrinting
        {
            get
            {
                var retVal = Instance.Settings[STR_Settings][STR_EmptyBarcodeDirectoryBeforePrinting];
                return retVal.Length == 0 || bool.TrueString == retVal;
            }
            set
            {
                Instance.Settings[STR_Settings][STR_EmptyBarcodeDirectoryBeforePrinting] = value ? bool.TrueString : bool.FalseString;
            }
        }

        /// <summary>
        /// Defaults to false and is always false without a license, whatever is stored.
        /// </summary>
        internal static bool BarcodeMode
        {
            get
            {
                if (!Licensing.Licensed)
                {
                    return false;
                }
                var retVal = Instance.Settings[STR_Settings][STR_BarcodeMode];
                return retVal.Length != 0 && bool.TrueString == retVal;
            }
            set
            {
                // Turning the mode on without a license only shows the about dialog and leaves the
                // stored value unchanged; turning it off is always stored.
                if (value && !Licensing.Licensed)
                {
                    using (var ad = new AboutDialog())
                    {
                        ad.ShowDialog();
                    }
                    return;
                }
                Instance.Settings[STR_Settings][STR_BarcodeMode] = value ? bool.TrueString : bool.FalseString;
            }
        }

        internal static bool UseAntolin
        {
            get
            {
                return UseOnlineServiceGetter(STR_UseAntolin);
            }
            set
            {
                UseOnlineServiceSetter(value, STR_UseAntolin);
            }
        }
        internal static bool UseGoogle
        {
            get
            {
                return UseOnlineServiceGetter(STR_UseGoogle);
            }
            set
            {
                UseOnlineServiceSetter(value, STR_UseGoogle);
            }
        }
        internal static bool UseLibraryThing
        {
            get
            {
                return UseOnlineServiceGetter(STR_UseLibraryThing);
            }
            set
            {
                UseOnlineServiceSetter(value, STR_UseLibraryThing);
            }
        }
        internal static bool UseOpenLibrary
        {
            get
            {
                return UseOnlineServiceGetter(STR_UseOpenLibrary);
            }
            set
            {
                UseOnlineServiceSetter(value, STR_UseOpenLibrary);
            }
        }
        /// <summary>
        /// The getter returns false regardless of the stored value or license, while the setter
        /// still goes through UseOnlineServiceSetter and can store the field.
        /// </summary>
        internal static bool UseAmazon
        {
            get
            {
                return false;
            }
            set
            {
                UseOnlineServiceSetter(value, STR_UseAmazon);
            }
        }
        /// <summary>
        /// Shared setter for the online lookup flags. Enabling without a license shows the about
        /// dialog and stores nothing; disabling is stored as bool.FalseString.
        /// </summary>
        static void UseOnlineServiceSetter(bool value, string service_setting)
        {
            if (value && !Licensing.Licensed)
            {
                using (var ad = new AboutDialog())
                {
                    ad.ShowDialog();
                }
                return;
            }
            Instance.Settings[STR_Settings][service_setting] = value ? bool.TrueString : bool.FalseString;
        }
        /// <summary>
        /// Unlicensed always gives false. When licensed and the field is empty, the default is true
        /// only if LanguageCode is "de"; otherwise the stored text must equal bool.TrueString
        /// exactly.
        /// </summary>
        static bool UseOnlineServiceGetter(string service_setting)
        {
            if (!Licensing.Licensed)
            {
                return false;
            }
            var retVal = Instance.Settings[STR_Settings][service_setting];
            return retVal.Length == 0 ? (LanguageCode == "de" && Licensing.Licensed) : (bool.TrueString == retVal);
        }

        /// <summary>
        /// The two sound flags default to true when empty; ScannerSendsReturn below defaults to
        /// false.
        /// </summary>
        internal static bool BarcodePlayFailSound
        {
            get
            {
                var retVal = Instance.Settings[STR_Settings][STR_BarcodePlayFailSound];
                return retVal.Length == 0 || bool.TrueString == retVal;
            }
            set
            {
                Instance.Settings[STR_Settings][STR_BarcodePlayFailSound] = value ? bool.TrueString : bool.FalseString;
            }
        }
        internal static bool BarcodePlaySuccessSound
        {
            get
            {
                var retVal = Instance.Settings[STR_Settings][STR_BarcodePlaySuccessSound];
                return retVal.Length == 0 || bool.TrueString == retVal;
            }
            set
            {
                Instance.Settings[STR_Settings][STR_BarcodePlaySuccessSound] = value ? bool.TrueString : bool.FalseString;
            }
        }
        internal static bool ScannerSendsReturn
        {
            get
            {
                var retVal = Instance.Settings[STR_Settings][STR_ScannerSendsReturn];
                return retVal.Length != 0 && bool.TrueString == retVal;
            }
            set
            {
                Instance.Settings[STR_Settings][STR_ScannerSendsReturn] = value ? bool.TrueString : bool.FalseString;
            }
        }
        const string STR_SecondsToResetScannedReader = "SecondsToResetScannedReader";
        /// <summary>
        /// Defaults to 30 seconds when empty. It is public and per instance, while the static
        /// wrapper below converts to int.
        /// </summary>
        public decimal SecondsToResetScannedReaderInternal
        {
            get
            {
                var retVal = Instance.Settings[STR_Settings][STR_SecondsToResetScannedReader];
                return retVal.Length == 0 ? 30 : decimal.Parse(retVal, System.Globalization.CultureInfo.InvariantCulture);
            }
            set
            {
                Instance.Settings[STR_Settings][STR_SecondsToResetScannedReader] = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        internal static int SecondsToResetScannedReader
        {
            get
            {
                // The cast drops any fraction, so a stored 30.9 becomes 30.
                return (int)Instance.SecondsToResetScannedReaderInternal;
            }
            set
            {
                Instance.SecondsToResetScannedReaderInternal = value;
            }
        }

        /// <summary>
        /// Defaults to false when empty.
        /// </summary>
        internal static bool ReopenWorkspaceOnStartup
        {
            get
            {
                var retVal = Instance.Settings[STR_Settings][STR_ReopenWorkspaceOnStartup];
                return retVal.Length != 0 && bool.TrueString == retVal;
            }
            set
            {
                Instance.Settings[STR_Settings][STR_ReopenWorkspaceOnStartup] = value ? bool.TrueString : bool.FalseString;
            }
        }

        /// <summary>
        /// Prefix placed before the number in new book ids by NextFreeBookId; it is stored and
        /// returned as given, without trimming.
        /// </summary>
        internal static string BookPrefix
        {
            get
            {
                return Instance.Settings[STR_Settings][STR_BookPrefix];
            }
            set
            {
                Instance.Settings[STR_Settings][STR_BookPrefix] = value;
            }
        }
        internal static string ReaderPrefix
        {
            get
            {
                return Instance.Settings[STR_Settings][STR_ReaderPrefix];
            }
            set
            {
                Instance.Settings[STR_Settings][STR_ReaderPrefix] = value;
            }
        }

        /// <summary>
        /// Finds the first loan of the book whose return field is empty and returns that loan's
        /// reader. Returns null when the book is not out; the reader lookup itself can also be null
        /// if the reader id is unknown.
        /// </summary>
        internal SingleData GetRenterOf(string bookId)
        {
            var search_book = new FieldValuePair("Buchnummer", bookId);
            var not_returned = new FieldValuePair("Rueckgabe", string.Empty);
            var actual_rent = BookRents.SelectFirst(search_book, not_returned);

            if (actual_rent != null)
            {
                return Readers[actual_rent["Lesernummer"]];
            }
            return null;
        }
        /// <summary>
        /// Open loans only, matched on the exact reader id through the FieldValuePair filter.
        /// </summary>
        internal IEnumerable<SingleData> GetCurrentBookRentsOf(string readerId)
        {
            var search_reader = new FieldValuePair("Lesernummer", readerId);
            var not_returned = new FieldValuePair("Rueckgabe", string.Empty);
            return BookRents.Select(search_reader, not_returned);
        }

        /// <summary>
        /// All loans of a reader, returned or not; DeleteReader and DeleteManyReaders use it to
        /// remove the reader's whole history.
        /// </summary>
        internal IEnumerable<SingleData> GetAllRentsOfReader(string readerId)
        {
            var search_reader = new FieldValuePair("Lesernummer", readerId);
            return BookRents.Select(search_reader);
        }
        internal IEnumerable<SingleData> GetAllRentsOfBook(string bookId)
        {
            var search_book = new FieldValuePair("Buchnummer", bookId);
            return BookRents.Select(search_book);
        }

        /// <summary>
        /// Year of the first row in BookRents.Values, parsed with the current culture as RentBook
        /// wrote it. An empty table or unparsable date is caught and gives 0.
        /// </summary>
        internal int FirstRentsYear
        {
            get
            {
                try
                {
                    var t = DateTime.Parse(BookRents.Values[0]["Verleihdatum"], System.Globalization.CultureInfo.CurrentCulture);
                    return t.Year;
                }
                catch (Exception)
                {
                    
                }
                return 0;
            }
        }

        /// <summary>
        /// Shortest overload: due date from TodaysRentToDate and loan date now, via the two longer
        /// overloads.
        /// </summary>
        internal SingleData RentBook(string bookId, string readerId, out string log)
        {
            return RentBook(bookId, readerId, TodaysRentToDate, out log);
        }
        internal SingleData RentBook(string bookId, string readerId, DateTime rentUntilDate, out string log)
        {
            return RentBook(bookId, readerId, DateTime.Now, rentUntilDate, out log);
        }
        /// <summary>
        /// Creates one loan row with a new GUID id, saves only the loans table and builds a
        /// translated log line. It does not check whether the book is already out; callers are
        /// expected to use AvailableBooks or GetRenterOf for that.
        /// </summary>
        internal SingleData RentBook(string bookId, string readerId, DateTime rentDate, DateTime rentUntilDate, out string log)
        {
            // Ids come from the table's GenerateGuid, so loan ids never collide with book or
            // reader ids.
            var sd = new SingleData(Instance.BookRents.GenerateGuid());
            sd["Buchnummer"] = bookId.Trim();
            sd["Lesernummer"] = readerId.Trim();
            // Short date strings in the current culture; IsDateOverdue and FirstRentsYear parse
            // them back with the same culture, so a culture change between runs can make old dates
            // unreadable.
            sd["Verleihdatum"] = rentDate.ToShortDateString();
            sd["Sollrueckgabe"] = rentUntilDate.ToShortDateString();
            BookRents.Add(sd);
            // Adding a row changes BookRents.Count, which alone invalidates the caches, so no
            // ForceCacheUpdates call is needed here.
            Save(books: false, readers: false, rented: true);
            log = string.Format(System.Globalization.CultureInfo.CurrentCulture, Localization.Translation("L_RENT_LOG"), Readers[readerId]["Name"], readerId, Books[bookId]["Titel"], bookId, sd["Sollrueckgabe"]);
            return sd;
        }
        /// <summary>
        /// Marks a loan returned by writing today's short date into "Rueckgabe", saves the loans
        /// table and builds a log line from the book and reader rows.
        /// </summary>
        internal SingleData ReturnBook(string rentId, out string log)
        {
            var sd = Instance.BookRents[rentId];
            // The row count does not change when a loan is returned, so the count-based caches
            // would miss the change; resetting them makes the next read rebuild.
            ForceCacheUpdates();
            sd["Rueckgabe"] = DateTime.Now.ToShortDateString();
            Save(books: false, readers: false, rented: true);
            log = string.Format(System.Globalization.CultureInfo.CurrentCulture, Localization.Translation("L_RETURN_LOG"), Books[sd["Buchnummer"]]["Titel"], sd["Buchnummer"], sd["Verleihdatum"], Readers[sd["Lesernummer"]]["Name"], sd["Lesernummer"], sd["Rueckgabe"]);
            return sd;
        }
        /// <summary>
        /// Sets a new due date on an open loan, saves the loans table and returns the updated row
        /// with a log line.
        /// </summary>
        internal SingleData ProlongBook(string rentId, DateTime untilDate, out string log)
        {
            var sd = Instance.BookRents[rentId];
            // Changes only a field, so the caches are reset here for the same reason as in
            // ReturnBook.
            ForceCacheUpdates();
            sd["Sollrueckgabe"] = untilDate.ToShortDateString();
            Save(books: false, readers: false, rented: true);
            log = string.Format(System.Globalization.CultureInfo.CurrentCulture, Localization.Translation("L_EXTEND_LOG"), Books[sd["Buchnummer"]]["Titel"], sd["Buchnummer"], sd["Verleihdatum"], Readers[sd["Lesernummer"]]["Name"], sd["Lesernummer"], sd["Sollrueckgabe"]);
            return sd;
        }

        /// <summary>
        /// Builds a reader row from trimmed values and saves only the readers table.
        /// </summary>
        internal void AddReader(string id, string name, string note, bool overwrite)
        {
            var sd = new SingleData(id.Trim());
            sd["Name"] = name.Trim();
            sd["Bemerkung"] = note.Trim();
            // With overwrite the indexer replaces any row with the same id; without it the row
            // goes through Readers.Add.
            if (overwrite)
            {
                Readers[sd.Id] = sd;
            }
            else
            {
                Readers.Add(sd);
            }
            Save(readers: true);
        }
        /// <summary>
        /// Convenience overload that discards the number used.
        /// </summary>
        internal string NextFreeBookId(int startNumber = 1)
        {
            int dummy;
            return NextFreeBookId(startNumber, out dummy);
        }
        /// <summary>
        /// Probes prefix plus number upward from startNumber until no book has that id. With prefix
        /// "B" and books "B1" and "B2", starting at 1 gives "B3" and usedNumber 3. Gaps are reused,
        /// so after "B2" is deleted the next call from 1 returns "B2".
        /// </summary>
        internal string NextFreeBookId(int startNumber, out int usedNumber)
        {
            var pref = BookPrefix;
            while (Books[pref + startNumber] != null)
            {
                startNumber++;
            }
            usedNumber = startNumber;
            return pref + startNumber;
        }
        /// <summary>
        /// Trims all five values before building the book row; null arguments would throw on Trim.
        /// </summary>
        internal static SingleDataBook MakeBook(string id, string title, string author, string keywords, string info)
        {
            return new SingleDataBook(id.Trim(), title.Trim(), author.Trim(), keywords.Trim(), info.Trim());
        }
        /// <summary>
        /// Same overwrite rule as AddReader; saves only the books table and returns the stored row.
        /// </summary>
        internal SingleData AddBook(string id, string title, string author, string keywords, string info, bool overwrite)
        {
            var sd = MakeBook(id, title, author, keywords, info);
            if (overwrite)
            {
                Books[sd.Id] = sd;
            }
            else
            {
                Books.Add(sd);
            }
            Save(books: true);
            return sd;
        }
        /// <summary>
        /// Adds all books in one call and saves once, rather than once per book as AddBook does.
        /// </summary>
        public void AddManyBooks(IEnumerable<SingleDataBook> booksToAdd)
        {
            Books.AddMany(booksToAdd.Cast<SingleData>());
            Save(books: true);
        }

        /// <summary>
        /// Removes every loan of the reader, returned or open, then the reader, and saves readers
        /// and loans but not books.
        /// </summary>
        internal void DeleteReader(string readerId)
        {
            foreach (var br in GetAllRentsOfReader(readerId))
            {
                BookRents.Remove(br.Id);
            }
            Readers.Remove(readerId);
            Save(books: false, readers: true, rented: true);
        }

        /// <summary>
        /// Bulk form used by the constructor's orphan cleanup; an empty set changes nothing and
        /// saves nothing.
        /// </summary>
        internal void DeleteManyReaders(HashSet<string> readerIds)
        {
            if(readerIds.Count > 0)
            {
                foreach (var readerId in readerIds)
                {
                    foreach (var br in GetAllRentsOfReader(readerId))
                    {
                        BookRents.Remove(br.Id);
                    }
                    Readers.Remove(readerId);
                }
                Save(books: false, readers: true, rented: true);
            }
        }

        /// <summary>
        /// Removes every loan of the book, then the book, and saves books and loans.
        /// </summary>
        internal void DeleteBook(string bookId)
        {
            foreach (var br in GetAllRentsOfBook(bookId))
            {
                BookRents.Remove(br.Id);
            }
            Books.Remove(bookId);
            Save(books: true, readers: false, rented: true);
        }
        /// <summary>
        /// Bulk form of DeleteBook with one save at the end; an empty set does nothing.
        /// </summary>
        internal void DeleteManyBooks(HashSet<string> bookIds)
        {
            if(bookIds.Count > 0)
            {
                foreach (var bookId in bookIds)
                {
                    foreach (var br in GetAllRentsOfBook(bookId))
                    {
                        BookRents.Remove(br.Id);
                    }
                    Books.Remove(bookId);
                }
                Save(books: true, readers: false, rented: true);
            }
        }

        /// <summary>
        /// A loan is overdue only after the whole due day has passed: a due date of day D becomes
        /// overdue at midnight ending D, because the parsed date (midnight of D) is moved one day
        /// later before the comparison. Unparsable text throws.
        /// </summary>
        internal static bool IsDateOverdue(string date)
        {
            var retDef = DateTime.Parse(date, System.Globalization.CultureInfo.CurrentCulture).AddDays(1);
            return retDef < DateTime.Now;
        }
        /// <summary>
        /// Sets every stored count to -1 so the next read of each cached list rebuilds it, even
        /// though no table size changed.
        /// </summary>
        void ForceCacheUpdates()
        {
            _ActualBookRents_LastBookRents = -1; // -1 never equals BookRents.Count, so the caches are rebuilt
            _BookRentHistory_LastBookRents = -1;
            _AvailableBooks_LastBooks = -1;
            _AvailableBooks_LastBookRents = -1;
        }
        /// <summary>
        /// Open loans, each as a new row with book id, title, loan date and due date; rebuilt when
        /// BookRents.Count changes.
        /// </summary>
        readonly List<SingleData> _ActualBookRents = new List<SingleData>();
        int _ActualBookRents_LastBookRents = -1;
        /// <summary>
        /// Returns a read-only wrapper over the cached list itself, not a copy, so a later rebuild
        /// changes what a caller holding the wrapper sees.
        /// </summary>
        internal ReadOnlyCollection<SingleData> ActualBookRents
        {
            get
            {
                // Monitor locks are re-entrant, so the second lock on the same list inside
                // _updateActualBookRents does not block this thread.
                lock (_ActualBookRents)
                {
                    _updateActualBookRents();
                    return new ReadOnlyCollection<SingleData>(_ActualBookRents);
                }
            }
        }
        void _updateActualBookRents()
        {
            // Only the loan count is compared, so a changed book title shows up after the next
            // change in loan count or a ForceCacheUpdates call.
            if (_ActualBookRents_LastBookRents != BookRents.Count)
            {
                lock (_ActualBookRents)
                {
                    _ActualBookRents.Clear();
                    // Database logging is switched off while the temporary rows are built and
                    // switched back on afterwards.
                    Database.LoggingEnabled = false;
                    foreach (var sd1 in BookRents.Select(new FieldValuePair("Rueckgabe",  string.Empty)))
                    {
                        var sd = new SingleData(sd1.Id);
                        var buchnummer = sd1["Buchnummer"];
                        var book = Books[buchnummer];
                        // Open loans whose book no longer exists are left out of the list.
                        if (book != null)
                        {
                            sd["Buchnummer"] = buchnummer;
                            sd["Titel"] = book["Titel"];
                            sd["Verleihdatum"] = sd1["Verleihdatum"];
                            sd["Sollrueckgabe"] = sd1["Sollrueckgabe"];
                            _ActualBookRents.Add(sd);
                        }
                        
                    }
                    Database.LoggingEnabled = true;
                    // Stored after the rebuild, so an exception inside the loop leaves the old
                    // count and the next read tries again.
                    _ActualBookRents_LastBookRents = BookRents.Count;
                }
            }
        }
        /// <summary>
        /// The history and the overdue list are built in one pass and share _BookRentHistory as
        /// their lock and count; the overdue rows are the same objects as their history rows.
        /// </summary>
        readonly List<SingleData> _BookRentHistory = new List<SingleData>();
        readonly List<SingleData> _BookRentOverdue = new List<SingleData>();
        int _BookRentHistory_LastBookRents = -1;
        /// <summary>
        /// All loans with book title, author, reader name and dates, in BookRents.Values order,
        /// skipping loans whose book or reader is missing.
        /// </summary>
        internal ReadOnlyCollection<SingleData> BookRentHistory
        {
            get
            {
                lock (_BookRentHistory)
                {
                    _updateBookRentHistory();
                    return new ReadOnlyCollection<SingleData>(_BookRentHistory);
                }
            }
        }
        /// <summary>
        /// Open loans whose due date has passed, taken from the same rebuild as BookRentHistory.
        /// </summary>
        internal ReadOnlyCollection<SingleData> BookRentOverdue
        {
            get
            {
                lock (_BookRentHistory)
                {
                    _updateBookRentHistory();
                    return new ReadOnlyCollection<SingleData>(_BookRentOverdue);
                }
            }
        }
        /// <summary>
        /// Rebuilds both lists when BookRents.Count differs from the stored count.
        /// </summary>
        void _updateBookRentHistory()
        {
            if (_BookRentHistory_LastBookRents != BookRents.Count)
            {
                lock (_BookRentHistory)
                {
                    _BookRentHistory.Clear();
                    _BookRentOverdue.Clear();
                    Database.LoggingEnabled = false;
                    foreach (var sd1 in BookRents.Values)
                    {
                        var sd = new SingleData(sd1.Id);
                        var buchnummer = sd1["Buchnummer"];
                        var book = Books[buchnummer];
                        if (book != null)
                        {
                            var lesernummer = sd1["Lesernummer"];
                            var reader = Readers[lesernummer];
                            if (reader != null)
                            {
                                sd["Buchnummer"] = buchnummer;
                                sd["Titel"] = book["Titel"];
                                sd["Autor"] = book["Autor"];
                                sd["Verleihdatum"] = sd1["Verleihdatum"];
                                var rueckgabe = sd1["Rueckgabe"];
                                var sollrueckgabe = sd1["Sollrueckgabe"];
                                sd["Rueckgabe"] = rueckgabe;
                                sd["Sollrueckgabe"] = sollrueckgabe;
                                sd["Lesernummer"] = lesernummer;
                                sd["Leser"] = reader["Name"];

                                _BookRentHistory.Add(sd);
                                // A returned loan is never overdue; an open one is tested with
                                // IsDateOverdue, which throws on an unparsable due date.
                                if (rueckgabe.Length == 0 && IsDateOverdue(sollrueckgabe))
                                {
                                    _BookRentOverdue.Add(sd);
                                }
                            }
                        }
                    }
                    Database.LoggingEnabled = true;
                    _BookRentHistory_LastBookRents = BookRents.Count;
                }
            }
        }
        /// <summary>
        /// Books with no open loan; the same book row objects as in the Books table, not copies.
        /// </summary>
        readonly List<SingleData> _AvailableBooks = new List<SingleData>();
        int _AvailableBooks_LastBooks = -1;
        int _AvailableBooks_LastBookRents = -1;
        /// <summary>
        /// Rebuilt when either the book count or the loan count differs from the stored values, so
        /// adding or deleting books also refreshes it.
        /// </summary>
        internal ReadOnlyCollection<SingleData> AvailableBooks
        {
            get
            {
                lock (_AvailableBooks)
                {
                    _updateAvailableBooks();
                    return new ReadOnlyCollection<SingleData>(_AvailableBooks);
                }
            }
        }
        void _updateAvailableBooks()
        {
            // Field edits that keep both counts unchanged are only picked up after
            // ForceCacheUpdates.
            if (_AvailableBooks_LastBookRents != BookRents.Count || _AvailableBooks_LastBooks != Books.Count)
            {
                lock (_AvailableBooks)
                {
                    _AvailableBooks.Clear();
                    //Cache available books
                    var lentBookIds = new HashSet<string>();
                    // Collects ids of books that are currently out into a set, so each book check
                    // below is one hash lookup instead of a search of all loans.
                    foreach(var brsd in BookRents.Select(new FieldValuePair("Rueckgabe", string.Empty)))
                    {
                        lentBookIds.Add(brsd["Buchnummer"]);
                    }
                    // The comparison uses the book's Id exactly as stored, while loan book ids
                    // were trimmed by RentBook.
                    foreach(var book in Books.Values)
                    {
                        if (!lentBookIds.Contains(book.Id))
                        {
                                _AvailableBooks.Add(book);
                        }
                    }
                    _AvailableBooks_LastBookRents = BookRents.Count;
                    _AvailableBooks_LastBooks = Books.Count;
                }
            }
        }
        /// <summary>
        /// Looks up an open loan by book id without regard to letter case, using the cached
        /// ActualBookRents list; null when none matches.
        /// </summary>
        internal SingleData GetBookRentFromBookId(string id)
        {
            return MultipleData.SelectFirst(new FieldValuePair("Buchnummer", id) { Comparison = FieldValuePairComparisonMethod.EqualIgnoreCase }, ActualBookRents);
        }
        /// <summary>
        /// Case-insensitive id lookup among books not currently out; null when the book is unknown
        /// or lent.
        /// </summary>
        internal SingleData GetAvailableBookFromId(string id)
        {
            return MultipleData.SelectFirst(new FieldValuePair("id", id) { Comparison = FieldValuePairComparisonMethod.EqualIgnoreCase }, AvailableBooks);
        }
        /// <summary>
        /// Case-insensitive reader lookup, for example a scanned "r12" finds reader "R12"; the
        /// readers table object is used as the lock.
        /// </summary>
        internal SingleData GetReaderFromId(string id)
        {
            lock (Readers)
            {
                return Readers.SelectFirst(new FieldValuePair("id", id) { Comparison = FieldValuePairComparisonMethod.EqualIgnoreCase });
            }
        }

        /// <summary>
        /// Re-raised with this object as sender whenever the loans table reports an add, change or
        /// delete.
        /// </summary>
        internal event EventHandler<DataChangedEventArgs> BookRentsChanged;
        void callBookRentsChanged(object sender, DataChangedEventArgs args)
        {
            if (BookRentsChanged != null)
            {
                BookRentsChanged(this, args);
            }
        }

        /// <summary>
        /// Re-raised for the books table's add, change, delete and bulk-change events.
        /// </summary>
        internal event EventHandler<DataChangedEventArgs> BooksChanged;
        void callBooksChanged(object sender, DataChangedEventArgs args)
        {
            if (BooksChanged != null)
            {
                BooksChanged(this, args);
            }
        }

        /// <summary>
        /// Re-raised for the readers table's add, change and delete events.
        /// </summary>
        internal event EventHandler<DataChangedEventArgs> ReadersChanged;
        void callReadersChanged(object sender, DataChangedEventArgs args)
        {
            if (ReadersChanged != null)
            {
                ReadersChanged(this, args);
            }
        }

        /// <summary>
        /// Text filter for rows: the search text is split at spaces and the listed punctuation, and
        /// every piece must occur, ignoring letter case, in at least one field. "harry potter"
        /// matches a row with "Harry" in the title and "Potter" in the keywords; once one piece
        /// fails, the remaining pieces are skipped.
        /// </summary>
        internal static bool FilterSingleData(SingleData sd, string textSearch, bool addId)
        {
            bool retVal = true;
            // Consecutive separators produce empty pieces, and an empty piece is contained in any
            // field value, so it matches whenever the row has at least one field.
            foreach (var ts in textSearch.Split(new char[] { ' ', ',', '-', ';', '.', '/', '|' }))
            {
                if (retVal)
                {
                    var t = ts.Trim().ToLowerInvariant();

                    bool found = false;
                    // The field set is rebuilt for every search piece; with addId the name "ID" is
                    // added so the row's id can match too.
                    var fields = new HashSet<string>(sd.Fields);
                    if (addId)
                        fields.Add("ID");
                    foreach (var fld in fields)
                    {
                        // Each field value is lowered with the invariant culture, the same as the
                        // search piece, so the case-insensitive match does not depend on the
                        // user's culture.
                        found = sd[fld].ToLowerInvariant().Contains(t);
                        if (found)
                            break;
                    }
                    retVal = found;
                }
            }
            return retVal;
        }
       
        /// <summary>
        /// Saves the selected tables in the order books, readers, loans, settings, with a
        /// retry-or-cancel dialog on each failure. Returns false as soon as the user cancels, in
        /// which case later tables in the order are not saved; returns true when all selected
        /// tables were saved.
        /// </summary>
        internal bool Save(bool books = false, bool readers = false, bool rented = false, bool settings = false)
        {
            // Calling with no flags set saves all four tables.
            if (!books && !readers && !rented && !settings)
            {
                books = readers = rented = settings = true;
            }
            Exception exce;
            if (books)
            {
                // Save returns the exception instead of throwing; the loop repeats until it
                // returns null or the user chooses Cancel.
                do
                {
                    exce = Books.Save("Books");
                    if (exce != null)
                    {
                        if (TranslationMessageBox.Show(string.Format(Localization.Translation("MSG_COULDNT_SAVE_TRY_AGAIN"), "Books", exce.Message), "MSG_ERROR_ON_SAVING", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
                while (exce != null);
                // Runs only after a successful save and is passed the path that was just written.
                Licensing.SaveHiddenLicenseData(Books.LastSavedPath);
            }
            if (readers)
            {
                do
                {
                    exce = Readers.Save("Readers");
                    if (exce != null)
                    {
                        if (TranslationMessageBox.Show(string.Format(Localization.Translation("MSG_COULDNT_SAVE_TRY_AGAIN"), "Readers", exce.Message), "MSG_ERROR_ON_SAVING", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
                while (exce != null);
                Licensing.SaveHiddenLicenseData(Readers.LastSavedPath);
            }
            if (rented)
            {
                do
                {
                    exce = BookRents.Save("BookRents");
                    if (exce != null)
                    {
                        if (TranslationMessageBox.Show(string.Format(Localization.Translation("MSG_COULDNT_SAVE_TRY_AGAIN"), "BookRents", exce.Message), "MSG_ERROR_ON_SAVING", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
                while (exce != null);
                Licensing.SaveHiddenLicenseData(BookRents.LastSavedPath);
            }
            if (settings)
            {
                do
                {
                    exce = Settings.Save("Settings");
                    if (exce != null)
                    {
                        if (TranslationMessageBox.Show(string.Format(Localization.Translation("MSG_COULDNT_SAVE_TRY_AGAIN"), "Settings", exce.Message), "MSG_ERROR_ON_SAVING", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
                while (exce != null);
                Licensing.SaveHiddenLicenseData(Settings.LastSavedPath);
            }
            return true;
        }
        /// <summary>
        /// Backing field of Instance; the constructor assigns it early, before the startup backup,
        /// so nested Instance reads during construction return this object.
        /// </summary>
        static AlterVerwalterDatabase avdb = null;

        /// <summary>Static reference to the single AlterVerwalterDatabase instance.</summary>
        internal static AlterVerwalterDatabase Instance
        {
            // Creates the instance on first access, which loads all tables, may back them up and
            // may show dialogs; later reads return the same object.
            get
            {
                if (avdb == null)
                {
                    avdb = new AlterVerwalterDatabase();
                }
                return avdb;
            }
        }
    }
}
