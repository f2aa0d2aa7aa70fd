/*
 * Opens each lending window for books and readers created under T4 ids, acts on it through
 * designer fields found by reflection, and checks the loans in AVDB, in the saved XML files and in
 * the windows' labels and lists. The windows filter with timers, so WaitFor pumps messages until a
 * list reaches the expected state before anything is read. Exceptions from event handlers are
 * collected for each test. xUnit creates a new instance per test; the constructor subscribes to
 * Application.ThreadException, Dispose unsubscribes, and each test ends by asserting that no
 * exception arrived.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace LiLA.Tests
{
    /// <summary>
    /// The lending windows RentBook, UnrentBook and ProlongBook, driven through their own buttons,
    /// and ReportView's lists of the loans they make.
    /// </summary>
    public class LendingTests : LiLATest, IDisposable
    {
        /// <summary>
        /// Exceptions thrown in the windows' event handlers; the framework passes them to
        /// Application.ThreadException instead of the test.
        /// </summary>
        private readonly List<Exception> _Errors = new List<Exception>();

        public LendingTests()
        {
            // Application.ThreadException is static, so the handler must be removed in Dispose, or
            // it would keep collecting for tests that have finished.
            Application.ThreadException += Collect;
        }

        public void Dispose()
        {
            Application.ThreadException -= Collect;
        }

        private void Collect(object sender, ThreadExceptionEventArgs e)
        {
            _Errors.Add(e.Exception);
        }

        /// <summary>
        /// A control of the window (a private designer field).
        /// </summary>
        private static T Get<T>(Form form, string name)
        {
            // Looks the field up by name among the private instance fields of the form's own type.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Pumps messages until the condition holds, so the filter timers get to run.
        /// </summary>
        private static void WaitFor(Func<bool> condition) => Ui.WaitFor(condition, 5);

        /// <summary>
        /// One column's texts of the rows of a virtual list, as the list retrieves them.
        /// </summary>
        private static List<string> Rows(ListView list, int column = 0)
        {
            // On a virtual list each Items[i] is requested from the window, so the result holds
            // the rows in the order the window currently supplies them.
            return Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i].SubItems[column].Text).ToList();
        }

        private static void ClickColumn(ListView list, int column)
        {
            // OnColumnClick is protected, so it is invoked through reflection to sort the list as
            // a header click does.
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new ColumnClickEventArgs(column) });
        }

        private static XmlDatabase.SingleData OpenRent(string bookId)
        {
            // The open loan is the one with an empty return date; Single fails unless exactly one
            // such loan exists for the book.
            return AVDB.BookRents.Values.Single(r => r["Buchnummer"] == bookId && r["Rueckgabe"].Length == 0);
        }

        /// <summary>
        /// The due date stored for the book's open loan in BookRents.xml, or null.
        /// </summary>
        private static string StoredDueDate(string bookId)
        {
            // Reads BookRents.xml from disk, so the check covers what was saved and not only what
            // is in memory; the stored attribute names are lowercase.
            var rents = XDocument.Load(Path.Combine(AlterVerwalterDatabase.DataPath, "BookRents.xml")).Root.Elements("item");
            // A book with no open loan in the file gives null, through SingleOrDefault and the
            // null-conditional operator.
            return (string)rents.SingleOrDefault(r => (string)r.Attribute("buchnummer") == bookId && string.IsNullOrEmpty((string)r.Attribute("rueckgabe")))?.Attribute("sollrueckgabe");
        }

        /// <summary>
        /// The usual date lends without a question; another one asks SpecifyRentLength, whose
        /// answer sets the loan period, today's date or this loan's date, or lends nothing.
        /// </summary>
        [Fact]
        public void RentBookAsksWhatAnotherDueDateAppliesTo()
        {
            AVDB.AddReader("T4-R1", "T4 Reader One", "", true);
            foreach (var id in new[] { "T4-B1", "T4-B5", "T4-B6", "T4-B7", "T4-B8" })
                AVDB.AddBook(id, "T4 Lend Title " + id, "T4 Author", "", "", true);
            // The usual due date and the default loan length are saved so the finally block can
            // put them back, because the answers below change them.
            DateTime before = AVDB.TodaysRentToDate;
            TimeSpan length = AlterVerwalterDatabase.DefaultRentLength;
            try
            {
                // Opened for one reader and one book, the form lists only that book and can lend
                // it at once.
                using (var form = new RentBook("T4-R1", "T4-B1"))
                {
                    form.Show();
                    Ui.Pump();
                    var books = Get<ListView>(form, "listViewBooks");
                    var rent = Get<Button>(form, "buttonRent");
                    var picker = Get<DateTimePicker>(form, "dateTimePickerUntil");
                    Assert.Equal(new[] { "T4-B1" }, Rows(books));
                    Assert.Equal("T4 Reader One (T4-R1)", Get<Label>(form, "labelReader").Text);
                    Assert.Equal("T4 Lend Title T4-B1 (T4-B1)", Get<Label>(form, "labelBook").Text);
                    Assert.True(rent.Enabled);

                    bool asked = false;
                    string shown = null;
                    void Lend(string bookId, DateTime until, string choice)
                    {
                        // Each call filters to the next book and waits until the button is enabled
                        // and the label names that book, so the click lends the right one.
                        form.SetFilter(null, bookId);
                        WaitFor(() => rent.Enabled && Get<Label>(form, "labelBook").Text.EndsWith("(" + bookId + ")"));
                        picker.Value = until;
                        asked = false;
                        // The watcher records that SpecifyRentLength appeared and what it asked.
                        // It then picks the given option and confirms, or cancels when choice is
                        // null.
                        var timer = Ui.WhenShown<SpecifyRentLength>(dialog =>
                        {
                            asked = true;
                            shown = dialog.Controls.Find("labelQuestion", true)[0].Text;
                            if (choice != null)
                                Get<RadioButton>(dialog, choice).Checked = true;
                            Get<Button>(dialog, choice == null ? "buttonCancel" : "buttonOK").PerformClick();
                        });
                        rent.PerformClick();
                        // The watcher is disposed after the click, so a watcher that never fired
                        // cannot answer a dialog in a later call.
                        timer.Dispose();
                        Ui.Pump();
                    }

                    // The due date equals today's usual date, so the book is lent without any
                    // question.
                    Lend("T4-B1", AVDB.TodaysRentToDate, "radioButtonOnlyNow");
                    Assert.False(asked);
                    var loan = OpenRent("T4-B1");
                    Assert.Equal("T4-R1", loan["Lesernummer"]);
                    Assert.Equal(AVDB.TodaysRentToDate.ToShortDateString(), StoredDueDate("T4-B1"));
                    Assert.DoesNotContain(AVDB.AvailableBooks, b => b.Id == "T4-B1");
                    Assert.Equal("T4 Reader One (T4-R1)", Get<Label>(form, "labelReader").Text);
                    Assert.Equal(string.Format(Localization.Translation("L_RENT_LOG"), "T4 Reader One", "T4-R1", "T4 Lend Title T4-B1", "T4-B1", loan["Sollrueckgabe"]), Get<Label>(form, "labelLog").Text);

                    DateTime usual = DateTime.Today.AddDays(21);
                    // A due date 21 days ahead with the Change option sets the loan length:
                    // Settings.xml stores 21 days, and today's usual date moves to that day.
                    Lend("T4-B5", usual, "radioButtonChange");
                    Assert.True(asked);
                    Assert.Equal(Localization.Translation("L_RENT_LENGTH_DIFFERENT"), shown);
                    Assert.Equal(usual.ToShortDateString(), StoredDueDate("T4-B5"));
                    var settings = XDocument.Load(Path.Combine(AlterVerwalterDatabase.DataPath, "Settings.xml")).Root.Elements("item").Single(i => (string)i.Attribute("id") == "Settings");
                    Assert.Equal("21", (string)settings.Attribute("rentlengthdays"));
                    Assert.Equal(usual.Date, AVDB.TodaysRentToDate.Date);

                    DateTime today = DateTime.Today.AddDays(10);
                    // JustToday moves today's usual date to ten days ahead but leaves the default
                    // length at 21 days.
                    Lend("T4-B6", today, "radioButtonJustToday");
                    Assert.True(asked);
                    Assert.Equal(today.ToShortDateString(), StoredDueDate("T4-B6"));
                    Assert.Equal(today.Date, AVDB.TodaysRentToDate.Date);
                    Assert.Equal(21, AlterVerwalterDatabase.DefaultRentLength.Days);

                    DateTime once = DateTime.Today.AddDays(5);
                    // OnlyNow applies the five-day date to this loan alone; today's date stays ten
                    // days ahead, and the picker returns to it.
                    Lend("T4-B7", once, "radioButtonOnlyNow");
                    Assert.True(asked);
                    Assert.Equal(once.ToShortDateString(), StoredDueDate("T4-B7"));
                    Assert.Equal(today.Date, AVDB.TodaysRentToDate.Date);
                    Assert.Equal(today.Date, picker.Value.Date);

                    // Cancelling lends nothing, the book stays available, and the picker again
                    // shows today's usual date.
                    Lend("T4-B8", DateTime.Today.AddDays(3), null);
                    Assert.True(asked);
                    Assert.Null(StoredDueDate("T4-B8"));
                    Assert.Contains(AVDB.AvailableBooks, b => b.Id == "T4-B8");
                    Assert.Equal(today.Date, picker.Value.Date);
                    form.Close();
                    Assert.Empty(_Errors);
                }
            }
            finally
            {
                // Restores the saved values and writes the settings, so Settings.xml holds them
                // again.
                AVDB.TodaysRentToDate = before;
                AlterVerwalterDatabase.DefaultRentLength = length;
                AVDB.Save(settings: true);
            }
        }

        [Fact]
        public void UnrentBookReturnsTheSelectedLoan()
        {
            AVDB.AddReader("T4-R2", "T4 Reader Two", "", true);
            AVDB.AddBook("T4-B2", "T4 Return Title", "T4 Author", "", "", true);
            AVDB.RentBook("T4-B2", "T4-R2", out _);
            var loan = OpenRent("T4-B2");
            using (var form = new UnrentBook("T4-B2"))
            {
                form.Show();
                var list = Get<ListView>(form, "listViewBook");
                // The window selects the loan by a timer, so the test waits for the selection.
                WaitFor(() => list.SelectedIndices.Count == 1);
                Assert.Equal(new[] { "T4-B2" }, Rows(list));
                Assert.Equal(string.Format(Localization.Translation("L_RENTED_BY"), "T4 Reader Two", loan["Verleihdatum"], loan["Sollrueckgabe"]), Get<Label>(form, "labelRentedBy").Text);

                Get<Button>(form, "buttonReturn").PerformClick();
                Ui.Pump();

                // loan was fetched before the return and now shows today's return date, so
                // returning changed that same record.
                Assert.Equal(DateTime.Now.ToShortDateString(), loan["Rueckgabe"]);
                Assert.Null(AVDB.GetRenterOf("T4-B2"));
                Assert.Contains(AVDB.AvailableBooks, b => b.Id == "T4-B2");
                // With no open loan left, the list is empty and the renter label is cleared.
                Assert.Empty(Rows(list));
                Assert.Equal("", Get<Label>(form, "labelRentedBy").Text);
                Assert.Equal(string.Format(Localization.Translation("L_RETURN_LOG"), "T4 Return Title", "T4-B2", loan["Verleihdatum"], "T4 Reader Two", "T4-R2", loan["Rueckgabe"]), Get<Label>(form, "labelLog").Text);
                form.Close();
                Assert.Empty(_Errors);
            }
        }

        [Fact]
        public void ProlongBookSetsTheNewDueDate()
        {
            AVDB.AddReader("T4-R3", "T4 Reader Three", "", true);
            AVDB.AddBook("T4-B3", "T4 Extend Title", "T4 Author", "", "", true);
            // The loan was made twenty days ago and fell due six days ago, so it starts out
            // overdue.
            AVDB.RentBook("T4-B3", "T4-R3", DateTime.Today.AddDays(-20), DateTime.Today.AddDays(-6), out _);
            var loan = OpenRent("T4-B3");
            DateTime until = DateTime.Today.AddDays(30);
            using (var form = new ProlongBook("T4-B3"))
            {
                form.Show();
                var list = Get<ListView>(form, "listViewBook");
                WaitFor(() => list.SelectedIndices.Count == 1);
                var picker = Get<DateTimePicker>(form, "dateTimePickerUntil");
                // The picker opens at the default due date, not at the loan's old one.
                Assert.Equal(AlterVerwalterDatabase.DefaultRentToDate.Date, picker.Value.Date);

                picker.Value = until;
                Get<Button>(form, "buttonExtend").PerformClick();
                Ui.Pump();

                // The new date reaches the loan, its history entry and the list's fourth column,
                // and the loan leaves the overdue list.
                Assert.Equal(until.ToShortDateString(), loan["Sollrueckgabe"]);
                Assert.Equal(until.ToShortDateString(), AVDB.BookRentHistory.Single(r => r.Id == loan.Id)["Sollrueckgabe"]);
                Assert.DoesNotContain(AVDB.BookRentOverdue, r => r.Id == loan.Id);
                Assert.Equal(new[] { until.ToShortDateString() }, Rows(list, 3));
                Assert.Equal(string.Format(Localization.Translation("L_EXTEND_LOG"), "T4 Extend Title", "T4-B3", loan["Verleihdatum"], "T4 Reader Three", "T4-R3", until.ToShortDateString()), Get<Label>(form, "labelLog").Text);
                form.Close();
                Assert.Empty(_Errors);
            }
        }

        /// <summary>
        /// Only the loan whose book number equals the search text is selected, not the one it is
        /// part of; the columns sort by number, text and date, a second click reversing.
        /// </summary>
        [Fact]
        public void HandleBookBaseSelectsTheExactNumberAndSortsColumns()
        {
            AVDB.AddReader("T4-R4", "T4 Reader Four", "", true);
            // Due dates whose text order differs from their date order in short date formats.
            var due = new Dictionary<string, DateTime>
            {
                ["T4-S1"] = new DateTime(2025, 1, 15),
                ["T4-S10"] = new DateTime(2024, 12, 1),
                ["T4-S2"] = new DateTime(2025, 2, 3),
            };
            // The titles run opposite to the text order of the ids: S10 is a, S2 is b and S1 is c.
            var titles = new Dictionary<string, string> { ["T4-S1"] = "T4SORT c", ["T4-S10"] = "T4SORT a", ["T4-S2"] = "T4SORT b" };
            foreach (var id in due.Keys)
            {
                AVDB.AddBook(id, titles[id], "", "", "", true);
                // All three books are lent on the same day, so only the due dates differ.
                AVDB.RentBook(id, "T4-R4", new DateTime(2024, 11, 1), due[id], out _);
            }
            using (var form = new UnrentBook("T4-S1"))
            {
                form.Show();
                var list = Get<ListView>(form, "listViewBook");
                WaitFor(() => list.SelectedIndices.Count == 1);
                // The id T4-S1 is also part of T4-S10, so the list holds both, in text order,
                // while only the exact number is selected.
                Assert.Equal(new[] { "T4-S1", "T4-S10" }, Rows(list));
                Assert.Equal(0, list.SelectedIndices[0]);

                // The lowercase number still selects T4-S10 alone.
                Get<TextBox>(form, "textBoxFilter").Text = "t4-s10";
                WaitFor(() => list.VirtualListSize == 1 && list.SelectedIndices.Count == 1);
                Assert.Equal("T4-S10", list.Items[list.SelectedIndices[0]].Text);

                Get<TextBox>(form, "textBoxFilter").Text = "T4SORT";
                WaitFor(() => list.VirtualListSize == 3);
                // The numbers sort as text, so T4-S10 comes between T4-S1 and T4-S2; a first click
                // on the number column reverses that order.
                Assert.Equal(new[] { "T4-S1", "T4-S10", "T4-S2" }, Rows(list));
                ClickColumn(list, 0);
                Assert.Equal(new[] { "T4-S2", "T4-S10", "T4-S1" }, Rows(list));
                // A new column sorts ascending on its first click and reverses on its second.
                ClickColumn(list, 1);
                Assert.Equal(new[] { "T4SORT a", "T4SORT b", "T4SORT c" }, Rows(list, 1));
                ClickColumn(list, 1);
                Assert.Equal(new[] { "T4SORT c", "T4SORT b", "T4SORT a" }, Rows(list, 1));
                // The due-date column sorts by the actual dates: T4-S10 is earliest, then T4-S1,
                // then T4-S2.
                ClickColumn(list, 3);
                Assert.Equal(new[] { "T4-S10", "T4-S1", "T4-S2" }, Rows(list));
                ClickColumn(list, 3);
                Assert.Equal(new[] { "T4-S2", "T4-S1", "T4-S10" }, Rows(list));
                form.Close();
                Assert.Empty(_Errors);
            }
        }

        [Fact]
        public void ReportViewListsHistoryOverdueAndCounters()
        {
            AVDB.AddReader("T4-RA", "T4REP Anna", "", true);
            AVDB.AddReader("T4-RB", "T4REP Ben", "", true);
            AVDB.AddBook("T4-P1", "T4REP One", "T4 Author", "", "", true);
            AVDB.AddBook("T4-P2", "T4REP Two", "T4 Author", "", "", true);
            AVDB.AddBook("T4-P3", "T4REP Three", "T4 Author", "", "", true);
            DateTime today = DateTime.Today;
            // Returned late, so it is history only; then two open loans past due and one not due.
            AVDB.RentBook("T4-P1", "T4-RA", today.AddDays(-40), today.AddDays(-26), out _);
            // The first loan of T4-P1 is returned today, after its due date, so it appears in the
            // history only.
            AVDB.ReturnBook(OpenRent("T4-P1").Id, out _);
            AVDB.RentBook("T4-P1", "T4-RB", today.AddDays(-20), today.AddDays(-6), out _);
            // T4-P2 is not yet due, so only two loans are overdue: T4-P1 to T4-RB, and T4-P3.
            AVDB.RentBook("T4-P2", "T4-RA", today.AddDays(-3), today.AddDays(11), out _);
            AVDB.RentBook("T4-P3", "T4-RA", today.AddDays(-30), today.AddDays(-2), out _);

            using (var form = new ReportView())
            {
                form.Show();
                Ui.Pump();
                var list = Get<ListView>(form, "listView1");
                Get<TextBox>(form, "textBoxSearch").Text = "T4REP";
                WaitFor(() => list.VirtualListSize == 2);
                // Overdue (the opening view): book, reader.
                Assert.Equal(new[] { "T4-P1 T4REP Ben", "T4-P3 T4REP Anna" }, Rows(list).Zip(Rows(list, 5), (b, r) => b + " " + r));

                Get<RadioButton>(form, "radioButtonHistory").PerformClick();
                // The history holds all four loans, T4-P1 among them twice; only the returned loan
                // has a return date, which is today's.
                Assert.Equal(4, list.VirtualListSize);
                Assert.Equal(new[] { "T4-P1", "T4-P1", "T4-P2", "T4-P3" }, Rows(list).OrderBy(s => s));
                Assert.Equal(new[] { "", "", "", today.ToShortDateString() }, Rows(list, 4).OrderBy(s => s));

                Get<RadioButton>(form, "radioButtonCountersBooks").PerformClick();
                // The book counters count every loan in the history, so T4-P1 shows two.
                Assert.Equal(new[] { "T4-P1 2", "T4-P2 1", "T4-P3 1" }, Rows(list).Zip(Rows(list, 3), (b, c) => b + " " + c).OrderBy(s => s));

                Get<RadioButton>(form, "radioButtonCountersReader").PerformClick();
                // The reader counters are compared in list order without re-sorting: T4-RA has
                // three loans and T4-RB one.
                Assert.Equal(new[] { "T4-RA 3", "T4-RB 1" }, Rows(list).Zip(Rows(list, 2), (r, c) => r + " " + c));
                // A reader row can be lent to, not returned or extended.
                list.SelectedIndices.Add(0);
                // The pump lets the selection handler update the buttons.
                Ui.Pump();
                Assert.True(Get<Button>(form, "buttonRentBook").Enabled);
                Assert.False(Get<Button>(form, "buttonBookUnrent").Enabled);
                form.Close();
                Assert.Empty(_Errors);
            }
        }
    }
}
