/*
 * Tests the barcode dialog by typing codes into its box and pumping the message loop. The
 * constructor saves four static scanner settings, switches off Return-terminated scanning and both
 * sounds, then shows the dialog. Dispose closes it and restores all four settings, including the
 * reset time that one test lowers. Controls are found by type, and PumpUntil polls conditions
 * against a deadline.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LiLA.Tests
{
    /// <summary>
    /// Barcode mode is licensed, so Program never opens the dialog here; the tests create it
    /// directly and scan by typing into its box.
    /// </summary>
    public class BarcodeDialogTests : LiLATest, IDisposable
    {
        // Set in the constructor, after LiLATest has emptied the data folder.
        readonly bool _SendsReturn, _SuccessSound, _FailSound;
        readonly int _ResetSeconds;
        readonly BarcodeDialog _Dialog;

        public BarcodeDialogTests()
        {
            _SendsReturn = AlterVerwalterDatabase.ScannerSendsReturn;
            _ResetSeconds = AlterVerwalterDatabase.SecondsToResetScannedReader;
            _SuccessSound = AlterVerwalterDatabase.BarcodePlaySuccessSound;
            _FailSound = AlterVerwalterDatabase.BarcodePlayFailSound;
            _Dialog = new BarcodeDialog();
            AlterVerwalterDatabase.ScannerSendsReturn = false;
            AlterVerwalterDatabase.BarcodePlaySuccessSound = false;
            AlterVerwalterDatabase.BarcodePlayFailSound = false;
            _Dialog.Show();
            _Dialog.SetStartFocus();
            Ui.Pump();
        }

        public void Dispose()
        {
            _Dialog.Close();
            AlterVerwalterDatabase.ScannerSendsReturn = _SendsReturn;
            AlterVerwalterDatabase.SecondsToResetScannedReader = _ResetSeconds;
            AlterVerwalterDatabase.BarcodePlaySuccessSound = _SuccessSound;
            AlterVerwalterDatabase.BarcodePlayFailSound = _FailSound;
        }

        /// <summary>
        /// Each lookup throws unless the dialog holds exactly one control of that type;
        /// LatestMessage takes the list's first item as the newest message.
        /// </summary>
        BarcodeTextBox Box => _Dialog.Controls.OfType<BarcodeTextBox>().Single();
        string LatestMessage => (string)_Dialog.Controls.OfType<ListBox>().Single().Items[0];
        string CurrentReaderText => _Dialog.Controls.OfType<LocalizationLabel>().Single().Text;

        /// <summary>
        /// Processes window messages in 10 ms steps until done holds or the deadline passes. done
        /// is checked once more at the end, so a condition met right at the deadline still counts;
        /// with 3000 ms there are at most about 300 rounds.
        /// </summary>
        static bool PumpUntil(Func<bool> done, int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>
        /// Types the code and lets the pause after typing complete the scan.
        /// </summary>
        void Scan(string code)
        {
            Box.Text = code;
            // A completed scan clears the box, so an emptied box within three seconds marks
            // success.
            Assert.True(PumpUntil(() => Box.Text.Length == 0, 3000), "the scan was not completed");
        }

        [Fact]
        public void ReaderThenBookLendsItAndTheBookAgainReturnsIt()
        {
            AVDB.AddReader("T7-R1", "Reader Seven", "", true);
            AVDB.AddBook("T7-B1", "Book Seven", "Author", "", "", true);

            // The reader id is typed in lower case, and the reader must still be found.
            Scan("t7-r1");
            Assert.Contains("Reader Seven", CurrentReaderText);
            Scan("T7-B1");
            Assert.Contains(AVDB.GetCurrentBookRentsOf("T7-R1"), r => r["Buchnummer"] == "T7-B1");
            // The translation is formatted with an empty argument, so only its fixed leading text
            // has to match the message.
            Assert.StartsWith(string.Format(Localization.Translation("L_BARCODE_RENTED"), ""), LatestMessage);

            // With a scanner that sends Return, the pause alone completes nothing; Return does.
            AlterVerwalterDatabase.ScannerSendsReturn = true;
            Box.Text = "T7-B1";
            // Twice the filter delay plus 200 ms pass without the box clearing, and the book stays
            // lent.
            Assert.False(PumpUntil(() => Box.Text.Length == 0, 2 * Program.FilterDelay + 200));
            Assert.NotNull(AVDB.GetBookRentFromBookId("T7-B1"));
            // A Return key-down sent through PreProcessMessage must be handled; it completes the
            // scan, which returns the book because it is already lent.
            var msg = Message.Create(Box.Handle, NativeMethods.WM_KEYDOWN, new IntPtr((int)Keys.Return), IntPtr.Zero);
            Assert.True(Box.PreProcessMessage(ref msg));
            Assert.Equal("", Box.Text);
            Assert.Null(AVDB.GetBookRentFromBookId("T7-B1"));
            Assert.NotNull(AVDB.GetAvailableBookFromId("T7-B1"));
            Assert.StartsWith(string.Format(Localization.Translation("L_BARCODE_RETURNED"), ""), LatestMessage);
        }

        [Fact]
        public void UnknownNumberAndBookWithoutReaderAreRefused()
        {
            AVDB.AddBook("T7-B2", "Book Without Reader", "Author", "", "", true);
            int rents = AVDB.BookRents.Count;

            // An unknown number is refused as not found, a known book with no current reader is
            // refused as well, and the loan count stays the same.
            Scan("T7-NOWHERE");
            Assert.Contains(Localization.Translation("_SCANNED_BOOK_NOT_FOUND"), LatestMessage);
            Scan("T7-B2");
            Assert.Contains(Localization.Translation("_SCANNED_READER_NOT_FOUND"), LatestMessage);
            Assert.Equal(rents, AVDB.BookRents.Count);
            Assert.NotNull(AVDB.GetAvailableBookFromId("T7-B2"));
        }

        [Fact]
        public void CurrentReaderIsForgottenAfterTheSetSeconds()
        {
            // With a one-second reset time the reader label must clear within three seconds, after
            // which a book scan has no reader to lend to.
            AlterVerwalterDatabase.SecondsToResetScannedReader = 1;
            AVDB.AddReader("T7-R3", "Reader Forgotten", "", true);
            AVDB.AddBook("T7-B3", "Book Forgotten", "Author", "", "", true);

            Scan("T7-R3");
            Assert.Contains("Reader Forgotten", CurrentReaderText);
            Assert.True(PumpUntil(() => CurrentReaderText.Length == 0, 3000));
            Scan("T7-B3");
            Assert.Contains(Localization.Translation("_SCANNED_READER_NOT_FOUND"), LatestMessage);
            Assert.Empty(AVDB.GetCurrentBookRentsOf("T7-R3"));
        }
    }
}
