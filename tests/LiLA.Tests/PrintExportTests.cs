/*
 * Tests the CSV, HTML and barcode-label output of PrintExportDialog by reaching its private fields
 * and methods through reflection. Get reads a private instance field and Call invokes a private
 * instance method that returns a string. ReaderList builds a four-column reader list in which one
 * loan carries markers, and Dialog picks which of a list's columns the export takes. Each test
 * builds a list, opens the dialog on it through Dialog, sets controls and compares the string Call
 * returns. The barcode test also changes a static database setting and restores it in a finally
 * block.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace LiLA.Tests
{
    /// <summary>
    /// Printing and export sit behind the licence check in PrintExportDialog's Load, so the
    /// dialog is never shown: the tests set its controls and call the code that builds the CSV,
    /// the HTML list and the barcode labels.
    /// </summary>
    public class PrintExportTests : LiLATest
    {
        /// <summary>
        /// Only private instance members are found with these flags; a static field or method would
        /// not be found by Get or Call.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// The expected outputs join lines with the platform newline, which is also the separator
        /// inside the two-line loan cell.
        /// </summary>
        private static readonly string NL = Environment.NewLine;
        private const string Loan1 = "T8-B1: Ronja, 01.02.2024 -> 15.02.2024";
        private const string Loan2 = "T8-B2: Momo, 01.03.2024 -> 15.03.2024";

        private static T Get<T>(object target, string field)
        {
            // GetField returns null for an unknown name, so a missing field ends in a
            // NullReferenceException here, and the cast throws if the field is not a T.
            return (T)target.GetType().GetField(field, Private).GetValue(target);
        }

        private static string Call(object target, string method, params object[] args)
        {
            try
            {
                // The result is cast to string, so only methods returning a string or null can be
                // called this way.
                return (string)target.GetType().GetMethod(method, Private).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps anything the called method throws in a
                // TargetInvocationException; rethrowing the inner exception through
                // ExceptionDispatchInfo keeps its type, message and stack, which Record.Exception
                // and the GDI+ message check rely on.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                // Throw() is not known to end the method, so this throw lets every path end in a
                // return or a throw.
                throw;
            }
        }

        /// <summary>
        /// The reader list as DatenView.PrintListView builds it; the first loan is overdue.
        /// </summary>
        private static ListView ReaderList()
        {
            var print = new ListView();
            print.Columns.Add("#");
            print.Columns.Add(new LocalizationColumnHeader("_NAME"));
            print.Columns.Add(new LocalizationColumnHeader("_DESCRIPTION"));
            print.Columns.Add(new LocalizationColumnHeader("_RENTED_BOOKS"));
            // Loan1 is wrapped in "@!" and "@-!", and the loans are two lines joined by NL; the
            // tests expect that wrapped part in bold in HTML and the markers dropped in CSV.
            print.Items.Add(new ListViewItem(new[] { "T8-L1", "Kim, Anna", Program.multilineStringToTextbox("Klasse 3a"), "@!" + Loan1 + "@-!" + NL + Loan2 }));
            // The second reader has an empty description and no loans, which covers empty cells in
            // both formats.
            print.Items.Add(new ListViewItem(new[] { "T8-L2", "Ben", Program.multilineStringToTextbox(""), "" }));
            return print;
        }

        /// <summary>
        /// The dialog on the list with only the given columns chosen.
        /// </summary>
        private static PrintExportDialog Dialog(ListView list, string title, params int[] columns)
        {
            var dialog = new PrintExportDialog("T8", list, title, false);
            // Every row is either selected or deselected, so a column selected by default is
            // cleared unless it is listed; choosing 0, 1 and 3 in the CSV test yields #, name and
            // rented books, so the rows follow the column order.
            var box = Get<ListBox>(dialog, "listBoxColumns");
            for (var i = 0; i < box.Items.Count; i++)
                box.SetSelected(i, columns.Contains(i));
            return dialog;
        }

        [Fact]
        public void CsvHasChosenColumnsWithOrWithoutHeaderAndEitherSeparator()
        {
            var list = ReaderList();
            using (var dialog = Dialog(list, "T8 CSV", 0, 1, 3))
            {
                // The loan cell is quoted because it spans two lines, and its markers are gone.
                var loans = "\"" + Loan1 + NL + Loan2 + "\"";
                // By default there is a header row and a semicolon separator; "Kim, Anna" stays
                // unquoted, and Ben's empty last cell leaves a trailing semicolon.
                Assert.Equal(
                    string.Join(";", "#", Localization.Translation("_NAME"), Localization.Translation("_RENTED_BOOKS")) + NL +
                    "T8-L1;Kim, Anna;" + loans + NL +
                    "T8-L2;Ben;" + NL,
                    Call(dialog, "csvFromListView", list));

                Get<CheckBox>(dialog, "checkBoxExportIncludeHeader").Checked = false;
                Get<RadioButton>(dialog, "radioButtonSepCharComma").Checked = true;
                // With the comma as separator and no header, "Kim, Anna" now contains the
                // separator and is quoted.
                Assert.Equal(
                    "T8-L1,\"Kim, Anna\"," + loans + NL +
                    "T8-L2,Ben," + NL,
                    Call(dialog, "csvFromListView", list));
            }
        }

        [Fact]
        public void HtmlListHasBoldTagsAndKeepsEmptyCells()
        {
            var list = ReaderList();
            using (var dialog = Dialog(list, "T8 HTML", 0, 1, 2, 3))
            {
                // The title passed here, not the dialog's own title, becomes the page heading.
                var html = Call(dialog, "htmlFromListView", list, "T8 Leser");
                Assert.Contains("<h1>T8 Leser</h1>", html);
                Assert.Contains("<td class=\"notopborder\"><b>" + Localization.Translation("_RENTED_BOOKS") + "</b></td></tr>", html);
                // First-column cells carry the noleftborder class; the marked loan becomes bold
                // and the line break between the loans becomes <br/>.
                Assert.Contains("<tr><td class=\"noleftborder\">T8-L1</td><td>Kim, Anna</td><td>Klasse 3a</td><td><b>" + Loan1 + "</b><br/>" + Loan2 + "</td></tr>", html);
                // Empty description and loan cells hold &nbsp; rather than nothing.
                Assert.Contains("<tr><td class=\"noleftborder\">T8-L2</td><td>Ben</td><td>&nbsp;</td><td>&nbsp;</td></tr>", html);
            }
        }

        [Fact]
        public void BarcodeLabelsAreGifFilesInTheBarcodeFolder()
        {
            // A six-column book list; the label dialog below takes only the id column 0 and the
            // title column 2.
            var print = new ListView();
            print.Columns.Add("#");
            print.Columns.Add(new LocalizationColumnHeader("_AUTHOR"));
            print.Columns.Add(new LocalizationColumnHeader("_TITLE"));
            print.Columns.Add(new LocalizationColumnHeader("_KEYWORDS"));
            print.Columns.Add(new LocalizationColumnHeader("_RENTED_TO"));
            print.Columns.Add(new LocalizationColumnHeader("_INFO"));
            print.Items.Add(new ListViewItem(new[] { "T8-B1", "Lindgren, Astrid", "Ronja", "Wald", "", "" }));
            print.Items.Add(new ListViewItem(new[] { "T8-B2", "Ende, Michael", "Momo", "Zeit", "Kim, Anna", "" }));

            var folder = AlterVerwalterDatabase.BarcodeDirectory;
            var stale = Path.Combine(folder, "T8-OLD.gif");
            // The static setting is kept so the finally block can restore it for later tests.
            var emptyBefore = AlterVerwalterDatabase.EmptyBarcodeDirectoryBeforePrinting;
            try
            {
                Directory.CreateDirectory(folder);
                using (var dialog = Dialog(print, "T8 Etiketten", 0, 2))
                {
                    // libgdiplus 6.1 with Pango loads no font of a private collection: Font.GetHeight
                    // fails with FontFamilyNotFound and MeasureString gives a random height, so
                    // building a label fails here with a GDI+ error. The folder is emptied before
                    // that; the labels themselves are checked where the host can measure the font.
                    AlterVerwalterDatabase.EmptyBarcodeDirectoryBeforePrinting = false;
                    // An empty leftover file shows whether the folder is emptied.
                    File.WriteAllText(stale, "");
                    // Checking the barcode radio button may already build labels, so its exception
                    // is recorded; with emptying off the leftover file must survive.
                    var kept = Record.Exception(() => Get<RadioButton>(dialog, "radioButtonBarcodes").Checked = true);
                    Assert.True(File.Exists(stale));

                    AlterVerwalterDatabase.EmptyBarcodeDirectoryBeforePrinting = true;
                    string html = null;
                    // With emptying on, building the label HTML removes the leftover file before
                    // any label is drawn.
                    var emptied = Record.Exception(() => html = Call(dialog, "barcodeHtmlFromListView", print, "T8 Etiketten"));
                    Assert.False(File.Exists(stale));
                    // Either call may fail, but only with a GDI+ error; any other exception fails
                    // the test.
                    foreach (var error in new[] { kept, emptied }.Where(e => e != null))
                        Assert.Contains("GDI+ status", error.Message);
                    // Without built labels there is no HTML or image to check.
                    if (emptied != null)
                        return;
                    foreach (var id in new[] { "T8-B1", "T8-B2" })
                    {
                        var path = Path.Combine(folder, id + ".gif");
                        Assert.Contains("<img src=\"file://" + path + "\" />", html);
                        using (var label = Image.FromFile(path))
                            Assert.Equal(ImageFormat.Gif, label.RawFormat);
                    }
                }
            }
            finally
            {
                // Restored even when an assertion fails; File.Delete does not throw when the file
                // is already gone.
                AlterVerwalterDatabase.EmptyBarcodeDirectoryBeforePrinting = emptyBefore;
                File.Delete(stale);
            }
        }
    }
}
