/*
 * A settings dialog that writes each change straight into the static AlterVerwalterDatabase
 * properties as the user edits, with no separate save step. The constructor builds the controls,
 * applies localization, picks a language radio button and then fills every control from the stored
 * values through UpdateDialogWithSettings. Most change handlers store the new control value and
 * then call UpdateDialogWithSettings again, so that enabled states follow the settings. The
 * _updating flag stops those calls from nesting while the controls are being filled.
 */
using System;
using System.Windows.Forms;

namespace LiLA
{
    internal partial class Settings : LocalizationForm
    {
        /// <summary>
        /// True while UpdateDialogWithSettings is filling the controls. Setting Checked there
        /// raises the CheckedChanged handlers, and their own call back into it then returns at once
        /// instead of recursing.
        /// </summary>
        bool _updating;

        public Settings()
        {
            InitializeComponent();

            Localization.ApplyLocalization(this);

            // Checking a radio button here raises radioButtonLanguages_CheckedChanged, so the
            // language is applied again. Any code other than "en" or "de", for example "fr",
            // checks English and so switches the program to "en".
            switch (AlterVerwalterDatabase.LanguageCode)
            {
                case "en":
                    radioButtonLanguageEnglish.Checked = true;
                    break;
                case "de":
                    radioButtonLanguageGerman.Checked = true;
                    break;
                default:
                    radioButtonLanguageEnglish.Checked = true;
                    break;
            }

            UpdateDialogWithSettings();
        }

        /// <summary>
        /// Copies every stored setting into its control and derives the enabled states. The
        /// Checked, Text and Value setters raise the change handlers, which write the same values
        /// back: the prefix text boxes store their text trimmed, and the Antolin handler calls
        /// Program.DownloadAntolin whenever its box changes during this fill.
        /// </summary>
        void UpdateDialogWithSettings()
        {
            if (_updating) return;
            _updating = true;

            var barcodeMode = AlterVerwalterDatabase.BarcodeMode;
            checkBoxBarcodeMode.Checked = barcodeMode;
            textBoxBarcodeDirectory.Text = AlterVerwalterDatabase.BarcodeDirectory;
            checkBoxDeleteBarcodesBeforePrint.Checked = AlterVerwalterDatabase.EmptyBarcodeDirectoryBeforePrinting;
            checkBoxReopenWorkspace.Checked = AlterVerwalterDatabase.ReopenWorkspaceOnStartup;
            checkBoxPlayBarcodeSuccess.Checked = AlterVerwalterDatabase.BarcodePlaySuccessSound;
            checkBoxPlayFailSound.Checked = AlterVerwalterDatabase.BarcodePlayFailSound;
            checkBoxScannerSendsReturn.Checked = AlterVerwalterDatabase.ScannerSendsReturn;
            numericUpDownReaderResetSeconds.Value = AlterVerwalterDatabase.SecondsToResetScannedReader;
            // Both barcode subgroups can be used only while barcode mode is on.
            groupBoxBarcode.Enabled = barcodeMode;
            groupBoxBarcodeScanner.Enabled = barcodeMode;

            checkBoxUseAntolin.Checked = AlterVerwalterDatabase.UseAntolin;
            checkBoxUseGoogle.Checked = AlterVerwalterDatabase.UseGoogle;
            checkBoxUseLibraryThing.Checked = AlterVerwalterDatabase.UseLibraryThing;
            checkBoxUseAmazon.Checked = AlterVerwalterDatabase.UseAmazon;
            checkBoxUseOpenLibrary.Checked = AlterVerwalterDatabase.UseOpenLibrary;

            textBoxBookPrefix.Text = AlterVerwalterDatabase.BookPrefix;
            textBoxReaderPrefix.Text = AlterVerwalterDatabase.ReaderPrefix;

            var bkIntervals = AlterVerwalterDatabase.BackupAtIntervals;
            var bkStartup = AlterVerwalterDatabase.BackupAtStartup;
            checkBoxBackupAtIntervals.Checked = bkIntervals;
            checkBoxBackupAtStartup.Checked = bkStartup;
            textBoxBackupDirectory.Text = AlterVerwalterDatabase.BackupDirectory;
            numericUpDownNumBackups.Value = AlterVerwalterDatabase.NumBackupsToKeep;
            // The backup directory, its button, the count and its label are enabled when at least
            // one backup trigger is on. Startup off with intervals on gives true; both off gives
            // false.
            textBoxBackupDirectory.Enabled = buttonChangeBackupDir.Enabled = 
                numericUpDownNumBackups.Enabled = labelKeepBackups.Enabled = (bkIntervals || bkStartup);

            _updating = false;
        }

        void checkBoxBackupAtStartup_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.BackupAtStartup = checkBoxBackupAtStartup.Checked;
            UpdateDialogWithSettings();
        }

        void checkBoxBackupAtIntervals_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.BackupAtIntervals = checkBoxBackupAtIntervals.Checked;
            UpdateDialogWithSettings();
        }

        void buttonChangeBackupDir_Click(object sender, EventArgs e)
        {
            // The browser opens at the current backup directory. The setting changes only when the
            // user confirms with OK, and the refill then shows the new path in the read-only box.
            using (var fb = new FolderBrowserDialog())
            {
                fb.SelectedPath = AlterVerwalterDatabase.BackupDirectory;
                if (fb.ShowDialog() == DialogResult.OK)
                {
                    AlterVerwalterDatabase.BackupDirectory = fb.SelectedPath;
                    UpdateDialogWithSettings();
                }
            }
        }

        void numericUpDownNumBackups_ValueChanged(object sender, EventArgs e)
        {
            decimal val = numericUpDownNumBackups.Value;
            // The count is stored only when it lies within the control's range, whose minimum the
            // designer sets to 3. It is kept as a decimal.
            if (val <= numericUpDownNumBackups.Maximum && val >= numericUpDownNumBackups.Minimum)
                AlterVerwalterDatabase.NumBackupsToKeep = val;
        }

        void numericUpDownReaderResetSeconds_ValueChanged(object sender, EventArgs e)
        {
            decimal val = numericUpDownReaderResetSeconds.Value;
            // The designer limits this control to 1 to 120 seconds. The decimal is cast to int, so
            // 45 is stored as 45.
            if (val <= numericUpDownReaderResetSeconds.Maximum && val >= numericUpDownReaderResetSeconds.Minimum)
                AlterVerwalterDatabase.SecondsToResetScannedReader = (int)val;
        }

        void radioButtonLanguages_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for both radio buttons, including the one being unchecked. The code passed
            // depends only on whether German is checked, so both calls pass the same code.
            Program.SetLanguage(radioButtonLanguageGerman.Checked ? "de" : "en");
            Localization.ApplyLocalization(this);                   // update layout
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            // The handlers have already stored every setting, so OK only closes the dialog with
            // DialogResult.OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        void buttonChangeBarcodeDir_Click(object sender, EventArgs e)
        {
            // Same flow as for the backup directory: the browser starts at the current barcode
            // directory, and the setting is replaced only on OK.
            using (var fb = new FolderBrowserDialog())
            {
                fb.SelectedPath = AlterVerwalterDatabase.BarcodeDirectory;
                if (fb.ShowDialog() == DialogResult.OK)
                {
                    AlterVerwalterDatabase.BarcodeDirectory = fb.SelectedPath;
                    UpdateDialogWithSettings();
                }
            }
        }

        void checkBoxDeleteBarcodesBeforePrint_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.EmptyBarcodeDirectoryBeforePrinting = checkBoxDeleteBarcodesBeforePrint.Checked;
            UpdateDialogWithSettings();
        }

        void checkBoxBarcodeMode_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.BarcodeMode = checkBoxBarcodeMode.Checked;
            UpdateDialogWithSettings();
        }

        void checkBoxReopenWorkspace_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.ReopenWorkspaceOnStartup = checkBoxReopenWorkspace.Checked;
            UpdateDialogWithSettings();
        }

        void checkBoxPlayBarcodeSuccess_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.BarcodePlaySuccessSound = checkBoxPlayBarcodeSuccess.Checked;
            UpdateDialogWithSettings();
        }

        void checkBoxPlayFailSound_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.BarcodePlayFailSound = checkBoxPlayFailSound.Checked;
            UpdateDialogWithSettings();
        }

        void textBoxReaderPrefix_TextChanged(object sender, EventArgs e)
        {
            // Trimmed on each keystroke: typing " AB " stores "AB", while the box keeps showing
            // the spaces until the controls are refilled.
            AlterVerwalterDatabase.ReaderPrefix = textBoxReaderPrefix.Text.Trim();
        }

        void textBoxBookPrefix_TextChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.BookPrefix = textBoxBookPrefix.Text.Trim();
        }

        void checkBoxUseAntolin_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.UseAntolin = checkBoxUseAntolin.Checked;
            // Called on every toggle, whether the box is turned on or off.
            Program.DownloadAntolin();
            UpdateDialogWithSettings();
        }

        void checkBoxUseGoogle_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.UseGoogle = checkBoxUseGoogle.Checked;
            UpdateDialogWithSettings();
        }

        void checkBoxUseLibraryThing_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.UseLibraryThing = checkBoxUseLibraryThing.Checked;
            UpdateDialogWithSettings();
        }

        void checkBoxUseOpenLibrary_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.UseOpenLibrary = checkBoxUseOpenLibrary.Checked;
            UpdateDialogWithSettings();
        }

        void checkBoxUseAmazon_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.UseAmazon = checkBoxUseAmazon.Checked;
            UpdateDialogWithSettings();
        }

        void buttonImport_Click(object sender, EventArgs e)
        {
            // Opens the import dialog modally and disposes it after it closes. Its result is not
            // read.
            using (var importDialog = new ImportDialog())
            {
                importDialog.ShowDialog();
            }
        }

        void checkBoxScannerSendsReturn_CheckedChanged(object sender, EventArgs e)
        {
            AlterVerwalterDatabase.ScannerSendsReturn = checkBoxScannerSendsReturn.Checked;
            UpdateDialogWithSettings();
        }
    }
}
