/*
 * A scan ends in one of two ways, and both lead to ScanComplete. If the scanner sends Return, it
 * ends on that key. Otherwise timerScanComplete ends it once the text has not changed for
 * Program.FilterDelay ms. ScanComplete clears the box and passes the code to Evaluate, which acts
 * on it and logs the outcome through Report. _CurrentReader is state kept between scans, and
 * timerResetReader clears it after a pause in scanning.
 */
using System;
using System.Media;
using System.Windows.Forms;
using XmlDatabase;

namespace LiLA
{
    /// <summary>
    /// Barcode mode: a scanned reader's number makes that reader current, a lent book's number
    /// returns the book, an available book's number lends it to the current reader.
    /// </summary>
    internal partial class BarcodeDialog : AlterVerwalterForm
    {
        /// <summary>
        /// Reader from the last reader scan; while it is null, available books cannot be lent.
        /// </summary>
        private SingleData _CurrentReader;

        public BarcodeDialog()
        {
            InitializeComponent();
            Localization.ApplyLocalization(this);
            OwnKeyDown += BarcodeDialog_OwnKeyDown;
        }

        public override void SetStartFocus()
        {
            barcodeTextBox.Focus();
        }

        private void barcodeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Without a Return from the scanner, the scan is complete once the text has rested for
            // Program.FilterDelay ms.
            timerScanComplete.Stop();
            if (!AlterVerwalterDatabase.ScannerSendsReturn && barcodeTextBox.Text.Trim().Length > 0)
            {
                timerScanComplete.Interval = Program.FilterDelay;
                timerScanComplete.Start();
            }
        }

        private void timerScanComplete_Tick(object sender, EventArgs e)
        {
            timerScanComplete.Stop();
            ScanComplete();
        }

        private void BarcodeDialog_OwnKeyDown(object sender, KeyEventArgs e)
        {
            // Return counts as a scan end only when the scanner is set to send it; marking it
            // handled keeps the key from being processed further.
            if (e.KeyCode == Keys.Return && AlterVerwalterDatabase.ScannerSendsReturn)
            {
                e.Handled = true;
                ScanComplete();
            }
        }

        private void ScanComplete()
        {
            var code = barcodeTextBox.Text.Trim();
            // Clearing raises TextChanged, which stops timerScanComplete and leaves it stopped,
            // since the text is now empty.
            barcodeTextBox.Clear();
            if (code.Length == 0)
            {
                return;
            }
            Evaluate(code);
            // Any scan restarts the countdown when a reader is current, so the reader stays set
            // while scans keep coming; 30 seconds gives an Interval of 30000 ms.
            timerResetReader.Stop();
            if (_CurrentReader != null)
            {
                timerResetReader.Interval = AlterVerwalterDatabase.SecondsToResetScannedReader * 1000;
                timerResetReader.Start();
            }
        }

        private void Evaluate(string code)
        {
            string log;
            // The code is tried as a reader first, then as a lent book, then as an available book,
            // so a code that matches a reader never acts as a book.
            var reader = AVDB.GetReaderFromId(code);
            if (reader != null)
            {
                _CurrentReader = reader;
                ShowCurrentReader();
                Report(true, labelCurrentReader.Text);
                return;
            }
            var rent = AVDB.GetBookRentFromBookId(code);
            if (rent != null)
            {
                // ReturnBook fills log, which becomes the message shown.
                AVDB.ReturnBook(rent.Id, out log);
                Report(true, string.Format(Localization.Translation("L_BARCODE_RETURNED"), log));
                return;
            }
            var book = AVDB.GetAvailableBookFromId(code);
            if (book == null)
            {
                Report(false, string.Format(Localization.Translation("L_BARCODE_NOT_FOUND"), code) + " " + Localization.Translation("_SCANNED_BOOK_NOT_FOUND"));
            }
            else if (_CurrentReader == null)
            {
                // The book exists and is available, but no reader has been scanned, or the last
                // one was reset.
                Report(false, code + ": " + Localization.Translation("_SCANNED_READER_NOT_FOUND"));
            }
            else
            {
                AVDB.RentBook(book.Id, _CurrentReader.Id, out log);
                Report(true, string.Format(Localization.Translation("L_BARCODE_RENTED"), log));
            }
        }

        /// <summary>
        /// The newest message comes first, so it is seen without scrolling.
        /// </summary>
        private void Report(bool success, string message)
        {
            listBoxMessages.Items.Insert(0, message);
            if (success && AlterVerwalterDatabase.BarcodePlaySuccessSound)
            {
                SystemSounds.Asterisk.Play();
            }
            else if (!success && AlterVerwalterDatabase.BarcodePlayFailSound)
            {
                SystemSounds.Hand.Play();
            }
        }

        private void timerResetReader_Tick(object sender, EventArgs e)
        {
            timerResetReader.Stop();
            _CurrentReader = null;
            ShowCurrentReader();
        }

        private void ShowCurrentReader()
        {
            // The reader's name and number are joined in here rather than set through a
            // LanguageKey, so the text has to be rebuilt by hand.
            labelCurrentReader.Text = _CurrentReader == null
                ? string.Empty
                : Localization.Translation("L_CURRENT_READER") + " " + _CurrentReader["Name"] + " (" + _CurrentReader.Id + ")";
        }

        private void labelCurrentReader_LanguageChanged(object sender, EventArgs e)
        {
            // The label's key is empty, so a language change would not update the translated
            // prefix without this rebuild.
            ShowCurrentReader();
        }
    }
}
