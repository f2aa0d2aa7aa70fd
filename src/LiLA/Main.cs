/*
 * Runs the main window. The constructor builds and translates the controls and restores the stored
 * position. Load hooks three AVDB change events to the statistics label and hooks the version
 * checker's finish event; closing unhooks all four and stores the position. ShowVersionCheck
 * renders the check result in three cases: at load, when the check finishes (marshalled back with
 * BeginInvoke), and when the link label's language changes. The buttons open other windows through
 * Program, and the settings dialog is followed by a save.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ALVIMEX;
using XmlDatabase;

namespace LiLA
{
    /// <summary>
    /// The main window: opens the other windows, shows the statistics and the result of the
    /// version check.
    /// </summary>
    internal partial class Main : AlterVerwalterForm
    {
        /// <summary>
        /// Takes the place of the download link in the L_NEW_VERSION text until AddLink puts the
        /// link there.
        /// </summary>
        private const string DownloadLinkPlaceholder = "#DOWNLOAD#";

        public Main()
        {
            InitializeComponent();
            // Must run after InitializeComponent, so that controls with a LanguageKey get their
            // translated text in place of the designer's German texts.
            Localization.ApplyLocalization(this);

            var position = AlterVerwalterDatabase.MainDefaultPosition;
            if (position.HasValue)
            {
                Location = position.Value;
                // Without Manual, the default start position would override the restored Location
                // when the form is shown.
                StartPosition = FormStartPosition.Manual;
            }
        }

        private void Main_Load(object sender, EventArgs e)
        {
            // The scanner button exists only in barcode mode; ShowSettings rechecks this because
            // the dialog can change the mode.
            buttonScanner.Visible = AlterVerwalterDatabase.BarcodeMode;

            AVDB.BooksChanged += dataChangedEventHandler;
            AVDB.ReadersChanged += dataChangedEventHandler;
            AVDB.BookRentsChanged += dataChangedEventHandler;
            // Fills the label once at load; after that, only the three change events refresh it.
            UpdateStatistics();

            // Subscribed before the result is read, so a check that ends in between is still
            // shown; a check that had already ended is shown by the call below.
            Program.versionChecker.OnCheckFinished += versionChecker_OnCheckFinished;
            ShowVersionCheck();
        }

        private void Main_Shown(object sender, EventArgs e)
        {
            // Done in Shown rather than Load, so the message and the settings dialog appear over a
            // visible main window.
            if (AlterVerwalterDatabase.NoSettingsLoaded)
            {
                TranslationMessageBox.Show("_NO_SETTINGS", "_NO_SETTINGS_TITLE");
                ShowSettings();
            }
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A minimized form reports a far off-screen Location, and storing it would restore the
            // window out of sight.
            if (WindowState != FormWindowState.Minimized)
            {
                AlterVerwalterDatabase.MainDefaultPosition = Location;
            }
            // Removes the handlers added in Main_Load, so later events do not reach the closed
            // form.
            Program.versionChecker.OnCheckFinished -= versionChecker_OnCheckFinished;
            AVDB.BooksChanged -= dataChangedEventHandler;
            AVDB.ReadersChanged -= dataChangedEventHandler;
            AVDB.BookRentsChanged -= dataChangedEventHandler;
        }

        private void dataChangedEventHandler(object sender, DataChangedEventArgs e)
        {
            UpdateStatistics();
        }

        /// <summary>
        /// Shows the numbers of books, readers and open loans.
        /// </summary>
        internal void UpdateStatistics()
        {
            // The translated format receives the counts as arguments 0, 1 and 2: books, readers,
            // open loans.
            labelStatistics.Text = string.Format(Localization.Translation("L_STATISTICS"), AVDB.Books.Count, AVDB.Readers.Count, AVDB.ActualBookRents.Count);
        }

        /// <summary>
        /// Raised on the pool thread that ran the check.
        /// </summary>
        private void versionChecker_OnCheckFinished(VersionChecker checker)
        {
            BeginInvoke((MethodInvoker)ShowVersionCheck);
        }

        private void linkLabelVersion_LanguageChanged(object sender, EventArgs e)
        {
            // The version text is built from several translations and the link, not from one key,
            // so it is rebuilt rather than retranslated.
            ShowVersionCheck();
        }

        private void ShowVersionCheck()
        {
            var checker = Program.versionChecker;
            // Cleared first, because links left from an earlier call would otherwise point into
            // the new text.
            linkLabelVersion.Links.Clear();
            switch (checker.Result)
            {
                case VersionCheckerResult.Newer:
                    var link = checker.DownloadLinkFound;
                    // Without a link the placeholder argument is empty, and Trim drops the blanks
                    // the format leaves around it. With a link, the placeholder's position in
                    // L_NEW_VERSION decides where the link appears.
                    linkLabelVersion.Text = string.Format(Localization.Translation("L_NEW_VERSION"), checker.VersionFound, link == null ? string.Empty : DownloadLinkPlaceholder).Trim();
                    if (link != null)
                    {
                        linkLabelVersion.AddLink(DownloadLinkPlaceholder, Localization.Translation("_NEWER_VERSION"), link, true);
                    }
                    break;
                case VersionCheckerResult.NotNewer:
                    linkLabelVersion.Text = Localization.Translation("_UP_TO_DATE");
                    break;
                case VersionCheckerResult.Failed:
                    linkLabelVersion.Text = Localization.Translation("_FAILED_TO_CHECK");
                    break;
                // Covers any result not named above, such as a check still running, by showing
                // nothing.
                default:
                    linkLabelVersion.Text = string.Empty;
                    break;
            }
        }

        private void linkLabelVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start((string)e.Link.LinkData);
        }

        private void ShowSettings()
        {
            using (var settings = new Settings())
            {
                settings.ShowDialog(this);
            }
            buttonScanner.Visible = AlterVerwalterDatabase.BarcodeMode;
            // Saves after the dialog closes, whether it was confirmed or cancelled.
            AVDB.Save(false, false, false, true);
        }

        private void buttonData_Click(object sender, EventArgs e)
        {
            Program.openDatenView(true);
        }

        private void buttonRentBook_Click(object sender, EventArgs e)
        {
            Program.openRentBook(true);
        }

        private void buttonReturn_Click(object sender, EventArgs e)
        {
            Program.openUnrentBook(true);
        }

        private void buttonExtend_Click(object sender, EventArgs e)
        {
            Program.openProlongBook(true);
        }

        private void buttonReporting_Click(object sender, EventArgs e)
        {
            Program.openReportView(true);
        }

        private void buttonScanner_Click(object sender, EventArgs e)
        {
            Program.openBarcoding();
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            ShowSettings();
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            using (var about = new AboutDialog())
            {
                about.ShowDialog(this);
            }
        }
    }
}
