/*
 * Writes import files to the temp directory, loads each into an ImportDialog and checks the books
 * that reach AVDB. Private members are reached with reflection: Call invokes methods and Get reads
 * designer fields. Import queues one step for each modal window the import will show. Each step
 * arms a watcher for its window and, once that window appears, arms the next one, so
 * FillMissingData forms and message boxes are answered in the order the handler raises them. Book
 * flattens a stored book into one string for comparison.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace LiLA.Tests
{
    /// <summary>
    /// The import sits behind the licence check in ImportDialog's Load, so the dialog is never
    /// shown: the tests call its loading code with the file name the file dialog would give, set
    /// the mappings and checks as a user would, and run the import button's handler.
    /// </summary>
    public class ImportTests : LiLATest
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private static object Call(object target, string method, params object[] args)
        {
            // Looks the method up by name among private instance methods; an exception thrown
            // inside reaches the caller wrapped in a TargetInvocationException.
            return target.GetType().GetMethod(method, Private).Invoke(target, args);
        }

        private static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Private).GetValue(target);
        }

        private static string WriteFile(string text, Encoding encoding)
        {
            // Each file gets a unique name ending in .csv, and every test deletes it in its
            // finally block.
            var path = Path.Combine(Path.GetTempPath(), "lila-T6-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(path, text, encoding);
            return path;
        }

        /// <summary>
        /// Loads the file as the file dialog's handler does and maps the file columns (1-based)
        /// onto the number, author, title, keywords and info panels.
        /// </summary>
        private static ImportDialog LoadAndMap(string path, int nr, int author, int title, int[] keywords, int info)
        {
            var dialog = new ImportDialog();
            // The selection that fills the combos and the preview needs the list's window.
            Assert.NotEqual(IntPtr.Zero, Get<ListView>(dialog, "listViewFileContents").Handle);
            // The load must accept the file, or there would be no columns to map.
            Assert.True((bool)Call(dialog, "LoadFileAndPopulateListView", path));
            Combo(dialog, "flowLayoutPanelNr", 0).SelectedIndex = nr;
            Combo(dialog, "flowLayoutPanelAuthor", 0).SelectedIndex = author;
            Combo(dialog, "flowLayoutPanelTitle", 0).SelectedIndex = title;
            // The i-th keyword combo receives the i-th keyword column, so two columns fill the
            // first two combos.
            for (var i = 0; i < keywords.Length; i++)
                Combo(dialog, "flowLayoutPanelKeywords", i).SelectedIndex = keywords[i];
            Combo(dialog, "flowLayoutPanelInfo", 0).SelectedIndex = info;
            return dialog;
        }

        private static ComboBox Combo(ImportDialog dialog, string panel, int index)
        {
            // Picks the index-th combo box among the panel's controls, skipping controls of other
            // types.
            return Get<Panel>(dialog, panel).Controls.OfType<ComboBox>().ElementAt(index);
        }

        /// <summary>
        /// Runs the import button's handler once its statistics allow it; the closing notice is
        /// answered by the last of the steps, each armed when the one before has run.
        /// </summary>
        private static void Import(ImportDialog dialog, params Action<Action>[] steps)
        {
            // The button must be enabled before its handler is run directly.
            Assert.True(Get<Button>(dialog, "buttonImport").Enabled);
            var queue = new Queue<Action<Action>>(steps);
            var closed = false;
            // The closing notice is always the last step, and answering it marks the import as
            // having run to its end.
            queue.Enqueue(next => Ui.AnswerMessageBox(DialogResult.OK, t => closed = true));
            // Next takes the head of the queue and runs it with itself as the continuation, so
            // each step decides when the following one is armed.
            void Next()
            {
                if (queue.Count > 0)
                    queue.Dequeue()(Next);
            }
            // Only the first step is armed before the click, because the handler blocks in each
            // modal window until that window is answered.
            Next();
            Call(dialog, "buttonImport_Click", dialog, EventArgs.Empty);
            // closed is true only if the final notice appeared, which means the handler went
            // through all of its windows.
            Assert.True(closed);
        }

        private static Action<Action> Fill(Action<FillMissingData> answer)
        {
            return next => Ui.WhenShown<FillMissingData>(f =>
            {
                // next is called before answering, so the watcher for the following window is in
                // place before this form closes and the handler moves on.
                next();
                answer(f);
            });
        }

        private static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        private static string Book(string id)
        {
            var b = AVDB.Books[id];
            // A missing book gives null; a stored one gives its id, author, title, keywords and
            // info joined with bars.
            return b == null ? null : string.Join("|", b.Id, b["Autor"], b["Titel"], b["Schlagworte"], b["Info"]);
        }

        [Fact]
        public void SemicolonFileWithHeaderIsImported()
        {
            // The file has a header line, a quoted author, an info field with a semicolon inside,
            // doubled quotes, a second row with the id T6-A1 and a sum row with few filled cells.
            // It is written in code page 1252, so ß and the umlauts are single bytes.
            var path = WriteFile(
                "Nr;Autor;Titel;Stichwort;Stichwort 2;Info\r\n" +
                "T6-A1;\"Lindgren, Astrid\";\"Pippi Langstrumpf\";Kinder;Abenteuer;\"Band 1; gebunden\"\r\n" +
                "T6-A2;Ende, Michael;Momo;Roman;;\"Die \"\"grauen Herren\"\"\"\r\n" +
                "T6-A1;Preußler, Otfried;Krabat;Sage;;Thienemann\r\n" +
                "Summe;;;;;\r\n", Encoding.GetEncoding(1252));
            // Taken before the import so the id offered for the duplicate row can be compared with
            // it.
            var suggested = AVDB.NextFreeBookId();
            try
            {
                using (var dialog = LoadAndMap(path, 1, 2, 3, new[] { 4, 5 }, 6))
                {
                    var list = Get<ListView>(dialog, "listViewFileContents");
                    Assert.Equal(new[] { "(1)", "(2)", "(3)", "(4)", "(5)", "(6)" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
                    Assert.Equal(5, list.Items.Count);
                    // Rows with more than three filled cells come checked: the header too, not the sum.
                    Assert.Equal(new[] { true, true, true, true, false }, list.Items.Cast<ListViewItem>().Select(i => i.Checked));
                    // The header row came checked and must be unchecked by hand before the
                    // statistics are read.
                    list.Items[0].Checked = false;
                    var info = Get<Label>(dialog, "labelImportInfo");
                    Assert.Equal(string.Format(Localization.Translation("L_IMPORT_STATISTIC"), 3, 0, 1), info.Text);

                    // Selecting a row fills the preview boxes, and the two keyword columns are
                    // joined with a semicolon and a space.
                    list.Items[1].Selected = true;
                    Assert.Equal("T6-A1", Get<TextBox>(dialog, "textBoxNr").Text);
                    Assert.Equal("Lindgren, Astrid", Get<TextBox>(dialog, "textBoxAuthor").Text);
                    Assert.Equal("Kinder; Abenteuer", Get<TextBox>(dialog, "textBoxKeywords").Text);
                    Assert.Equal("Band 1; gebunden", Get<TextBox>(dialog, "textBoxInfo").Text);

                    string shown = null;
                    // The repeated T6-A1 row opens FillMissingData with the id notice, the
                    // suggested free id and the row's title; the answer gives the row the id
                    // T6-A3.
                    Import(dialog, Fill(f =>
                    {
                        shown = string.Join("|", Get<Label>(f, "labelInfo").Text, Get<TextBox>(f, "textBoxNr").Text, Get<TextBox>(f, "textBoxTitle").Text);
                        Get<TextBox>(f, "textBoxNr").Text = "T6-A3";
                        Click(f, "buttonSave");
                    }));

                    Assert.Equal(Localization.Translation("LL_MISSING_DATA_INFO_ID") + "|" + suggested + "|Krabat", shown);
                    // The first T6-A1 row keeps that id. The doubled quotes come back as single
                    // ones, and the Momo row's empty second keyword column adds nothing.
                    Assert.Equal("T6-A1|Lindgren, Astrid|Pippi Langstrumpf|Kinder; Abenteuer|Band 1; gebunden", Book("T6-A1"));
                    Assert.Equal("T6-A2|Ende, Michael|Momo|Roman|Die \"grauen Herren\"", Book("T6-A2"));
                    Assert.Equal("T6-A3|Preußler, Otfried|Krabat|Sage|Thienemann", Book("T6-A3"));
                    // The suggested id was replaced, so no book received it.
                    Assert.Null(AVDB.Books[suggested]);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void RowWithoutTitleIsSavedSkippedOrCancelled()
        {
            // Tab-separated UTF-8 with no header; B1 and B2 have no title.
            var path = WriteFile(
                "T6-B1\tAutor B1\t\tTiere\tInfo B1\n" +
                "T6-B2\tAutor B2\t\tTiere\tInfo B2\n" +
                "T6-B3\tAutor B3\tTitel B3\tTiere\tInfo B3\n", Encoding.UTF8);
            try
            {
                string shown = null, noNumber = null;
                using (var dialog = LoadAndMap(path, 1, 2, 3, new[] { 4 }, 5))
                {
                    Import(dialog,
                        next => Ui.WhenShown<FillMissingData>(f =>
                        {
                            shown = string.Join("|", Get<Label>(f, "labelInfo").Text, Get<TextBox>(f, "textBoxNr").Text, Get<TextBox>(f, "textBoxAuthor").Text);
                            // An emptied number is asked for again instead of being saved.
                            Get<TextBox>(f, "textBoxNr").Text = " ";
                            var box = Ui.AnswerMessageBox(DialogResult.OK, t => noNumber = t);
                            noNumber = Record.Exception(() => Click(f, "buttonSave"))?.Message ?? noNumber;
                            // The watcher is stopped so it cannot answer a later box.
                            box.Stop();
                            // The skip step for B2 is armed before B1 is saved and the handler
                            // moves on.
                            next();
                            Get<TextBox>(f, "textBoxNr").Text = "T6-B1";
                            // The padded title is stored trimmed.
                            Get<TextBox>(f, "textBoxTitle").Text = " Nachgetragen ";
                            Click(f, "buttonSave");
                        }),
                        Fill(f => Click(f, "buttonSkip")));
                }
                Assert.Equal(Localization.Translation("LL_MISSING_DATA_INFO_TITLE") + "|T6-B1|Autor B1", shown);
                Assert.Equal(Localization.Translation("MSG_ENTER_BOOK_ID") + "\n" + Localization.Translation("MSG_TITLE_NO_BOOK_ID"), noNumber);
                Assert.Equal("T6-B1|Autor B1|Nachgetragen|Tiere|Info B1", Book("T6-B1"));
                // B2 was skipped and is not stored; B3 was complete and needed no window.
                Assert.Null(Book("T6-B2"));
                Assert.Equal("T6-B3|Autor B3|Titel B3|Tiere|Info B3", Book("T6-B3"));

                // Cancel asks whether to stop: No shows the row again, Yes drops the whole import.
                File.WriteAllText(path, "T6-C1\tAutor C1\tTitel C1\tTiere\tInfo C1\nT6-C2\tAutor C2\t\tTiere\tInfo C2\n");
                // asked collects the texts of both stop questions.
                var asked = new List<string>();
                var shownAgain = false;
                using (var dialog = LoadAndMap(path, 1, 2, 3, new[] { 4 }, 5))
                {
                    Import(dialog,
                        Fill(f => Click(f, "buttonCancelImport")),
                        next => Ui.AnswerMessageBox(DialogResult.No, t => { asked.Add(t); next(); }),
                        Fill(f => { shownAgain = Get<TextBox>(f, "textBoxNr").Text == "T6-C2"; Click(f, "buttonCancelImport"); }),
                        next => Ui.AnswerMessageBox(DialogResult.Yes, t => { asked.Add(t); next(); }));
                }
                Assert.True(shownAgain);
                Assert.Equal(2, asked.Count);
                Assert.All(asked, t => Assert.Contains(Localization.Translation("MSG_TITLE_CANCEL_IMPORT"), t));
                // Even C1, which is complete and comes before C2, is not stored after Yes.
                Assert.Null(Book("T6-C1"));
                Assert.Null(Book("T6-C2"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FileThatIsNoTableIsRefused()
        {
            // A valid table is loaded first so the list has items and columns that the refused
            // load must clear.
            var path = WriteFile("T6-D1;Autor;Titel;Tiere;Info\n", Encoding.UTF8);
            var noTable = WriteFile("Liebe Eltern,\nder Flohmarkt ist am Samstag; bitte bringt Kuchen mit.\n", Encoding.UTF8);
            try
            {
                using (var dialog = LoadAndMap(path, 1, 2, 3, new[] { 4 }, 5))
                {
                    // Prose containing one semicolon is not taken as a table, and the refused load
                    // clears the list's items and columns.
                    Assert.False((bool)Call(dialog, "LoadFileAndPopulateListView", noTable));
                    var list = Get<ListView>(dialog, "listViewFileContents");
                    Assert.Empty(list.Items);
                    Assert.Empty(list.Columns);
                }
            }
            finally
            {
                File.Delete(path);
                File.Delete(noTable);
            }
        }
    }
}
