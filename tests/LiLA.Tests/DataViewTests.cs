/*
 * Drives the DatenView form end to end. Each test shows the form, picks book or reader mode with
 * the radio buttons, and works through private controls fetched by field name, then checks the
 * outcome in AVDB and in the virtual list. Click, Search, Refused and ClickHeader each end by
 * pumping or polling the message loop, so handlers, delayed filters and modal message boxes have
 * finished before an assertion reads state. Message box answers are armed before the click that
 * shows the box, because the box is modal. The sorting test changes the language through
 * Localization.SetCulture and restores the saved code in a finally block.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LiLA.Tests
{
    /// <summary>
    /// Books and readers managed through the data view's own buttons and text boxes.
    /// </summary>
    public class DataViewTests : LiLATest
    {
        /// <summary>
        /// Reads a private field of the view through OnlineDataTests.Field, so every control name
        /// passed in must match a field of DatenView exactly.
        /// </summary>
        static T F<T>(DatenView dv, string name) => OnlineDataTests.Field<T>(dv, name);

        /// <summary>
        /// PerformClick runs the button's Click handlers at once; the pump after it lets anything
        /// the handler queued run before the caller asserts.
        /// </summary>
        static void Click(DatenView dv, string button)
        {
            F<Button>(dv, button).PerformClick();
            Ui.Pump();
        }

        /// <summary>
        /// Types into the search box and waits for the delayed filter to leave count rows.
        /// </summary>
        static void Search(DatenView dv, string text, int count)
        {
            F<TextBox>(dv, "textBoxSearch").Text = text;
            var list = F<ListView>(dv, "listView1");
            // Polls up to 100 times at 20 ms, about two seconds, until the filter has left count
            // rows and a row is selected. The selection matters because callers read the detail
            // boxes straight after. If time runs out, the assertion below fails and reports the
            // size actually reached.
            for (int i = 0; i < 100 && !(list.VirtualListSize == count && list.SelectedIndices.Count > 0); i++)
            {
                Thread.Sleep(20);
                Ui.Pump();
            }
            Assert.Equal(count, list.VirtualListSize);
        }

        /// <summary>
        /// Clicks the button and returns the texts of the message box it shows (under Mono its
        /// title, as the message is drawn), answered with OK.
        /// </summary>
        static string Refused(DatenView dv, string button)
        {
            string text = null;
            // The answer is armed before the click because the box is modal, and PerformClick
            // would not return until it is closed; the callback keeps the text it was shown.
            Ui.AnswerMessageBox(DialogResult.OK, t => text = t);
            Click(dv, button);
            // A null text means no message box appeared, so the button did not refuse.
            Assert.NotNull(text);
            return text;
        }

        static void ClickHeader(DatenView dv, int column)
        {
            // OnColumnClick is protected, so it is invoked through reflection to raise ColumnClick
            // as a real header click would.
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(F<ListView>(dv, "listView1"), new object[] { new ColumnClickEventArgs(column) });
            Ui.Pump();
        }

        static string[] Column(DatenView dv, int column)
        {
            var list = F<ListView>(dv, "listView1");
            // Items[i] on a virtual list asks the view for each row, so the array holds the rows
            // in the order the view currently supplies them.
            return Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i].SubItems[column].Text).ToArray();
        }

        [Fact]
        public void ManageBooks()
        {
            using (var dv = new DatenView())
            {
                dv.Show();
                Ui.Pump();
                // Selects book mode; the pump lets the mode change refill the list and the boxes.
                F<RadioButton>(dv, "radioButtonBooks").Checked = true;
                Ui.Pump();
                var id = F<TextBox>(dv, "textBoxBookId");
                var title = F<TextBox>(dv, "textBoxTitle");
                var author = F<TextBox>(dv, "textBoxAuthor");

                // The first press of buttonNewBook starts a new entry: it unlocks the id box and
                // proposes a non-empty id. The second press below saves the entry and locks the
                // box again.
                Click(dv, "buttonNewBook");
                Assert.False(id.ReadOnly);
                Assert.NotEqual(string.Empty, id.Text);
                id.Text = "T5-B1";
                title.Text = "Emil und die Detektive";
                author.Text = "Erich Kästner";
                Click(dv, "buttonNewBook");
                Assert.True(id.ReadOnly);
                // The saved fields are stored under the keys Titel and Autor.
                Assert.Equal("Emil und die Detektive", AVDB.Books["T5-B1"]["Titel"]);
                Assert.Equal("Erich Kästner", AVDB.Books["T5-B1"]["Autor"]);

                Click(dv, "buttonNewBook");
                // An id made of a single space is refused as a missing id and is not saved as a
                // blank one.
                id.Text = " ";
                title.Text = "Pünktchen und Anton";
                Assert.Contains(Localization.Translation("MSG_TITLE_NO_BOOK_ID"), Refused(dv, "buttonNewBook"));
                id.Text = "T5-B1";
                // A taken id is refused too, and the id box stays editable so the entry can still
                // be corrected.
                Assert.Contains(Localization.Translation("MSG_TITLE_BOOK_ID_EXISTING"), Refused(dv, "buttonNewBook"));
                Assert.False(id.ReadOnly);
                // Cancelling drops the pending entry, and the stored book keeps its title.
                Click(dv, "buttonCancelBook");
                Assert.Equal("Emil und die Detektive", AVDB.Books["T5-B1"]["Titel"]);

                // Two lowercase words, one from the title and one from the author, still find the
                // single book, and selecting it fills the id box.
                Search(dv, "detektive kästner", 1);
                Assert.Equal("T5-B1", id.Text);
                // After Edit, buttonNewBook saves the change, so the same button commits both new
                // and edited books.
                Click(dv, "buttonEditBook");
                title.Text = "Emil und die drei Zwillinge";
                Click(dv, "buttonNewBook");
                Assert.Equal("Emil und die drei Zwillinge", AVDB.Books["T5-B1"]["Titel"]);

                // Online data is locked: both ways to it open the About dialog and change nothing.
                Click(dv, "buttonEditBook");
                // Counts About dialogs; each watcher closes the dialog it sees so the modal call
                // returns.
                int about = 0;
                Ui.WhenShown<AboutDialog>(a => { about++; a.Close(); });
                Click(dv, "buttonDeleteBook");
                Assert.Equal(1, about);
                // The lookup input is an ISBN text placed in the author box. GetSomeOnlineData is
                // private, so it is invoked through reflection.
                author.Text = "ISBN 978-3-16-148410-0";
                Ui.WhenShown<AboutDialog>(a => { about++; a.Close(); });
                typeof(DatenView).GetMethod("GetSomeOnlineData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dv, null);
                Assert.Equal(2, about);
                // Neither refused path changes the title typed during the edit.
                Assert.Equal("Emil und die drei Zwillinge", title.Text);
                // No form whose type is named BusyForm is still open after the refused lookup.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>().ToArray(), f => f.GetType().Name == "BusyForm");
                // Cancelling the edit keeps the stored author, because the ISBN text never reached
                // the book.
                Click(dv, "buttonCancelBook");
                Assert.Equal("Erich Kästner", AVDB.Books["T5-B1"]["Autor"]);

                // Searching by the exact id selects the book so Delete acts on it. The Yes answer
                // confirms the question Delete shows, and afterwards the Books indexer yields null
                // for the id.
                Search(dv, "T5-B1", 1);
                Ui.AnswerMessageBox(DialogResult.Yes);
                Click(dv, "buttonDeleteBook");
                Assert.Null(AVDB.Books["T5-B1"]);
                dv.Close();
            }
        }

        [Fact]
        public void ManageReaders()
        {
            // The book exists before the form opens so it can be lent to the new reader further
            // down.
            AVDB.AddBook("T5-RB", "Das doppelte Lottchen", "Erich Kästner", string.Empty, string.Empty, false);
            using (var dv = new DatenView())
            {
                dv.Show();
                Ui.Pump();
                // The form opens in reader mode.
                Assert.True(F<RadioButton>(dv, "radioButtonReader").Checked);
                var id = F<TextBox>(dv, "textBoxReaderId");
                var name = F<TextBox>(dv, "textBoxName");

                Click(dv, "buttonNewReader");
                Assert.False(id.ReadOnly);
                id.Text = "T5-R1";
                name.Text = "Anna Beispiel";
                // The contact box is stored under the key Bemerkung.
                F<TextBox>(dv, "textBoxContact").Text = "Klasse 3b";
                Click(dv, "buttonNewReader");
                Assert.True(id.ReadOnly);
                Assert.Equal("Anna Beispiel", AVDB.Readers["T5-R1"]["Name"]);
                Assert.Equal("Klasse 3b", AVDB.Readers["T5-R1"]["Bemerkung"]);

                Click(dv, "buttonNewReader");
                // An empty id is refused with the no-id message, just as a blank book id is.
                id.Text = string.Empty;
                name.Text = "Ben Beispiel";
                Assert.Contains(Localization.Translation("MSG_TITLE_NO_READER_ID"), Refused(dv, "buttonNewReader"));
                id.Text = "T5-R1";
                Assert.Contains(Localization.Translation("MSG_TITLE_READER_ID_EXISTING"), Refused(dv, "buttonNewReader"));
                Click(dv, "buttonCancelReader");
                Assert.Equal("Anna Beispiel", AVDB.Readers["T5-R1"]["Name"]);

                // Lending the prepared book gives the reader one open loan, which the loans list
                // shows once the reader is selected.
                AVDB.RentBook("T5-RB", "T5-R1", out _);
                Search(dv, "anna beispiel", 1);
                Assert.Equal("T5-R1", id.Text);
                var loans = F<ListView>(dv, "listViewBooks");
                // The loans list holds exactly one item, named by the book id.
                Assert.Equal("T5-RB", loans.Items.Cast<ListViewItem>().Single().Text);
                Click(dv, "buttonEditReader");
                name.Text = "Anna Muster";
                Click(dv, "buttonNewReader");
                Assert.Equal("Anna Muster", AVDB.Readers["T5-R1"]["Name"]);

                // After the Yes answer the reader is deleted, even though the loan made above was
                // never returned.
                Search(dv, "T5-R1", 1);
                Ui.AnswerMessageBox(DialogResult.Yes);
                Click(dv, "buttonDeleteReader");
                Assert.Null(AVDB.Readers["T5-R1"]);
                dv.Close();
            }
        }

        [Fact]
        public void HeaderClickSortsInBothLanguages()
        {
            // Titles and authors run in opposite orders over the ids: titles C, A, B and authors
            // A, C, B for S1, S2, S3. The shared word t5sort lets one search show only these rows.
            // The two readers have ids in the reverse order of their names.
            AVDB.AddBook("T5-S1", "Cbbb", "Abbb", "t5sort", string.Empty, false);
            AVDB.AddBook("T5-S2", "Abbb", "Cbbb", "t5sort", string.Empty, false);
            AVDB.AddBook("T5-S3", "Bbbb", "Bbbb", "t5sort", string.Empty, false);
            AVDB.AddReader("T5-S9", "Anton t5sort", string.Empty, false);
            AVDB.AddReader("T5-S8", "Zora t5sort", string.Empty, false);
            // Keeps the current language so the finally block can restore it for the tests that
            // follow.
            string language = AlterVerwalterDatabase.LanguageCode;
            try
            {
                using (var dv = new DatenView())
                {
                    dv.Show();
                    Ui.Pump();
                    F<RadioButton>(dv, "radioButtonBooks").Checked = true;
                    Ui.Pump();
                    Search(dv, "t5sort", 3);
                    // The same clicks run under each language. A first click on a column sorts it
                    // ascending, and a second click reverses it.
                    foreach (var code in new[] { "en", "de" })
                    {
                        Localization.SetCulture(code);
                        ClickHeader(dv, 1);
                        Assert.Equal(new[] { "Abbb", "Bbbb", "Cbbb" }, Column(dv, 1));
                        ClickHeader(dv, 1);
                        Assert.Equal(new[] { "Cbbb", "Bbbb", "Abbb" }, Column(dv, 1));
                        ClickHeader(dv, 2);
                        Assert.Equal(new[] { "Abbb", "Bbbb", "Cbbb" }, Column(dv, 2));
                        // Sorting by author gives S1, S3, S2, which puts T5-S2 last, yet the id
                        // box shows T5-S2; so the detail boxes do not simply follow the first row
                        // after a sort.
                        Assert.Equal("T5-S2", F<TextBox>(dv, "textBoxBookId").Text);
                        // The id column then sorts ascending by id.
                        ClickHeader(dv, 0);
                        Assert.Equal(new[] { "T5-S1", "T5-S2", "T5-S3" }, Column(dv, 0));
                        ClickHeader(dv, 2);
                    }
                    // The other mode starts by number, and a first click on # reverses it.
                    F<RadioButton>(dv, "radioButtonReader").Checked = true;
                    Ui.Pump();
                    // Only the two readers match t5sort. They start ordered by id, T5-S8 before
                    // T5-S9, although T5-S9 was added first.
                    Search(dv, "t5sort", 2);
                    Assert.Equal(new[] { "T5-S8", "T5-S9" }, Column(dv, 0));
                    ClickHeader(dv, 0);
                    Assert.Equal(new[] { "T5-S9", "T5-S8" }, Column(dv, 0));
                    // The name column sorts ascending on its first click.
                    ClickHeader(dv, 1);
                    Assert.Equal(new[] { "Anton t5sort", "Zora t5sort" }, Column(dv, 1));
                    dv.Close();
                }
            }
            finally
            {
                // Restores the language even when an assertion failed.
                Localization.SetCulture(language);
            }
        }
    }
}
