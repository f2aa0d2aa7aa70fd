/*
 * Lists library rents as one of four reports: overdue rents, the full rent history, or how often
 * each book or each reader appears in the history. Any report switch, time range change, database
 * change or settled search text runs updateView, which picks the source collection and calls
 * FilterContents to rebuild the sorted _AvailableData list. The virtual ListView then asks
 * RetrieveVirtualItem for each visible row and reads it straight from that list. UpdateColumns
 * must run before a rebuild whenever the report type changes, because row cells are matched to
 * columns by position and it also sets that report's default sort.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using XmlDatabase;
using System.Globalization;

namespace LiLA
{
    internal partial class ReportView : AlterVerwalterForm
    {
        // data
        private ReadOnlyCollection<SingleData> data = null;
        /// <summary>
        /// The rows currently shown, in display order; a virtual row index is an index into this
        /// list, and the button handlers read the selected row from it.
        /// </summary>
        private readonly List<SingleData> _AvailableData = new List<SingleData>();
        /// <summary>
        /// The row whose id equals the search text, found in FilterContents and matched by
        /// reference in RetrieveVirtualItem.
        /// </summary>
        private SingleData _SelectedItem = null;
        /// <summary>
        /// Index of _SelectedItem once RetrieveVirtualItem has produced that row, or -1; updateView
        /// uses it to reselect the row.
        /// </summary>
        private int _SelectedItemIndex = -1;

        // search & filter
        private DateTime _LastTimeChanged;
        /// <summary>
        /// Set on every keystroke and cleared by timer1_Tick once the text has been unchanged for
        /// Program.FilterDelay milliseconds.
        /// </summary>
        private bool _TextChanged = false;

        // sorting 
        private ListComparerForSingleData _Comparer = new ListComparerForSingleData();
        /// <summary>
        /// Sort direction handed to the comparer; generateComparer flips it when the same column is
        /// sorted twice in a row.
        /// </summary>
        private bool ascending = true;
        /// <summary>
        /// The last sorted column, or -1 so that the next generateComparer call starts ascending.
        /// </summary>
        private int lastClickedColumn = -1;


        public ReportView()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it localizes already exist.
            Localization.ApplyLocalization(this);
            // The list is still empty here, so this only sets up a comparer on the book number
            // column for the overdue report that is checked by default.
            sort(0);
        }
        private void ReportView_Load(object sender, EventArgs e)
        {
            // Builds the columns and default sort before the first rebuild below.
            UpdateColumns();

            //register for eventHandler
            LocalizationForm.AVDB.BookRentsChanged += dataChangedEventHandler;

            // reportproperties
            string languageMonths = Localization.Translation("_MONTHS");

            // fill comboBox
            comboBoxTimeRange.Items.Clear();
            // The first entry is selected by default and reaches back FromYears(1000) from now.
            comboBoxTimeRange.Items.Add(new RangeComboObject(Localization.Translation("_COMPLETE"), default(TimeSpan).FromYears(1000)));
            comboBoxTimeRange.Items.Add(new RangeComboObject("1 " + Localization.Translation("_MONTH"), default(TimeSpan).FromMonths(1)));
            comboBoxTimeRange.Items.Add(new RangeComboObject("2 " + languageMonths, default(TimeSpan).FromMonths(2)));
            comboBoxTimeRange.Items.Add(new RangeComboObject("3 " + languageMonths, default(TimeSpan).FromMonths(3)));
            comboBoxTimeRange.Items.Add(new RangeComboObject("6 " + languageMonths, default(TimeSpan).FromMonths(6)));
            comboBoxTimeRange.Items.Add(new RangeComboObject("12 " + languageMonths, default(TimeSpan).FromMonths(12)));
            // Adds one entry per calendar year, current year first, at most 16 of them and none
            // before the first year with rents.
            for (int y = DateTime.Now.Year; DateTime.Now.Year - y < 16 && y >= LocalizationForm.AVDB.FirstRentsYear; y--)
            {
                comboBoxTimeRange.Items.Add(new RangeComboObject(y));
            }
            // Setting the index raises SelectedIndexChanged, which already runs one updateView
            // before the explicit call below.
            comboBoxTimeRange.SelectedIndex = 0;

            updateView();
        }
        // reportproperties
        private class RangeComboObject
        {
            /// <summary>
            /// Text shown in the combo box, returned by ToString.
            /// </summary>
            public string msEntry;
            public TimeSpan mSpan;
            /// <summary>
            /// Zero for the span entries, which is how isInRange tells the two kinds apart.
            /// </summary>
            public int mnYear;
            public RangeComboObject(string sEntry, TimeSpan span)
            {
                msEntry = sEntry;
                mSpan = span;
            }

            public RangeComboObject(int nYear)
            {
                msEntry = nYear.ToString(CultureInfo.CurrentCulture);
                mnYear = nYear;
            }

            public override string ToString()
            {
                return msEntry;
            }

            /// <summary>
            /// For a span entry the window is now minus mSpan up to now; for a year entry it runs
            /// from midnight of 1 January to midnight of 31 December, so a year of 2020 gives
            /// 2020-01-01 00:00 through 2020-12-31 00:00. The date text is parsed with the current
            /// culture.
            /// </summary>
            public bool isInRange(string date)
            {
                DateTime rentDate = DateTime.Parse(date, CultureInfo.CurrentCulture);
                DateTime minDate = mnYear == 0 ? DateTime.Now - mSpan : new DateTime(mnYear, 1, 1);
                DateTime maxDate = mnYear == 0 ? DateTime.Now : new DateTime(mnYear, 12, 31);
                return rentDate >= minDate && rentDate <= maxDate;
            }
        }
        private void ReportView_FormClosing(object sender, FormClosingEventArgs e)
        {
            LocalizationForm.AVDB.Save(false, false, false, false);
            // Unsubscribes so database changes no longer call into this closed window.
            LocalizationForm.AVDB.BookRentsChanged -= dataChangedEventHandler;
            data = null;
        }

        private void dataChangedEventHandler(object sender, DataChangedEventArgs args)
        {
            // Rebuilds the rows, and the invalidate repaints visible rows from the new list.
            updateView();
            listView1.Invalidate();
        }
        private void updateView()
        {
            // Only the overdue report reads BookRentOverdue; the history and both counter reports
            // all read BookRentHistory.
            data = radioButtonOverdueOnly.Checked ? LocalizationForm.AVDB.BookRentOverdue : LocalizationForm.AVDB.BookRentHistory;
            FilterContents(textBoxSearch.Text);
            // Lets pending messages run, including the repaint that calls RetrieveVirtualItem;
            // that call sets _SelectedItemIndex if the row matching the search text is drawn.
            Application.DoEvents();

            if (_SelectedItemIndex > -1)
            {
                listView1.SelectedIndices.Add(_SelectedItemIndex);
            }
            else
            {
                // With no row to select, this clears the action buttons as if the selection had
                // changed.
                listView1_SelectedIndexChanged(null, null);
            }
        }
        private void FilterContents(string filter)
        {
            try
            {
                // Clears the previous result and the remembered selection, since both refer to the
                // old row list.
                _AvailableData.Clear();
                _SelectedItem = null;
                _SelectedItemIndex = -1;
                // The field compared with the search text to pick a row to select; the reader
                // counter report switches it to the reader number below.
                string idField = "Buchnummer";
                RangeComboObject rentCombo = (RangeComboObject)comboBoxTimeRange.SelectedItem;

                // The overdue and history reports show the rents themselves, keeping each one in
                // the time range that also passes the text filter.
                if (radioButtonHistory.Checked || radioButtonOverdueOnly.Checked)
                {
                    foreach (SingleData item in data)
                    {
                        if (rentCombo.isInRange(item["Verleihdatum"]))
                        {
                            if (AlterVerwalterDatabase.FilterSingleData(item, filter, false))
                            {
                                _AvailableData.Add(item);
                            }
                        }
                    }
                }
                else
                {
                    // The counter reports instead count in-range rents per reader number or per
                    // book number and build one new row per key.
                    Dictionary<string, int> counters = new Dictionary<string, int>();
                    string key;
                    foreach (SingleData rent in data)
                    {
                        if (rentCombo.isInRange(rent["Verleihdatum"]))
                        {
                            // Keys are trimmed, so a number stored as "12 " and one stored as "12"
                            // are counted together.
                            key = (radioButtonCountersReader.Checked ? rent["Lesernummer"] : rent["Buchnummer"]).Trim();
                            if (counters.TryGetValue(key, out int counter))
                            {
                                counters[key] = counter + 1;
                            }
                            else
                            {
                                counters[key] = 1;
                            }
                        }
                    }
                    SingleData newData;
                    foreach (KeyValuePair<string, int> counter in counters)
                    {
                        newData = new SingleData("@");
                        if (radioButtonCountersBooks.Checked)
                        {
                            newData["Buchnummer"] = counter.Key;
                            SingleData book = LocalizationForm.AVDB.Books[counter.Key];
                            newData["Titel"] = book["Titel"];
                            newData["Autor"] = book["Autor"];
                        }
                        else
                        {
                            newData["Lesernummer"] = counter.Key;
                            newData["Name"] = LocalizationForm.AVDB.Readers[counter.Key]["Name"];
                            idField = "Lesernummer";
                        }
                        // The text filter is applied to the built row, which holds the number plus
                        // title and author or name, before the count is added.
                        if (AlterVerwalterDatabase.FilterSingleData(newData, filter, true))
                        {
                            // The count is stored as invariant text so that the Counter column can
                            // be sorted as a number.
                            newData["Counter"] = counter.Value.ToString(CultureInfo.InvariantCulture);
                            _AvailableData.Add(newData);
                        }
                    }
                }

                // Sorted with the comparer chosen by UpdateColumns or by the last column click.
                _AvailableData.Sort(_Comparer);

                // Picks the first row whose id equals the whole search text, ignoring case, so
                // typing or scanning an exact number selects its row.
                foreach (SingleData data in _AvailableData)
                {
                    if (data[idField].ToLowerInvariant() == filter.ToLowerInvariant())
                    {
                        _SelectedItem = data;
                        break;
                    }
                }

                // Dropping to 0 before setting the real count makes the list reset even when the
                // new count equals the old one.
                listView1.VirtualListSize = 0;
                listView1.VirtualListSize = _AvailableData.Count;

                if (radioButtonHistory.Checked || radioButtonOverdueOnly.Checked)
                {
                    // Shows the count with a singular or plural word, so 1 reads as "1" plus the
                    // _ENTRY text and any other count uses _ENTRIES.
                    labelInfo.Text = $"{_AvailableData.Count.ToString(CultureInfo.CurrentCulture)} {Localization.Translation(_AvailableData.Count == 1 ? "_ENTRY" : "_ENTRIES")}";
                }
                else
                {
                    labelInfo.Text = string.Empty;
                }
            }
            catch { }
        }

        private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // The list can ask for an index past the current row count; it then gets an empty
            // item.
            if (e.ItemIndex < _AvailableData.Count)
            {
                bool overdue = false;
                bool bookReturnedOverdue = false;
                SingleData data = _AvailableData[e.ItemIndex];
                List<string> contents = new List<string>();
                // Each report's cells follow the column order set up in UpdateColumns: 7 for
                // history, 6 for overdue, 4 for book counters and 3 for reader counters, and the
                // width loop below indexes the columns by that same position.
                if (radioButtonHistory.Checked)
                {
                    contents.AddRange(new string[]
                    {
                        data["Buchnummer"],
                        data["Titel"],
                        data["Autor"],
                        data["Verleihdatum"],
                        data["Rueckgabe"],
                        data["Sollrueckgabe"],
                        data["Leser"],
                    });
                    // An empty return date means the book is still out, so it is overdue when its
                    // due date has passed; otherwise it was returned late when the return date is
                    // after the due date.
                    if (contents[4].Length == 0)
                    {
                        overdue = AlterVerwalterDatabase.IsDateOverdue(contents[5]);
                    }
                    else
                    {
                        bookReturnedOverdue = DateTime.Parse(contents[4], CultureInfo.CurrentCulture) > DateTime.Parse(contents[5], CultureInfo.CurrentCulture);
                    }
                }
                else if (radioButtonOverdueOnly.Checked)
                {
                    contents.AddRange(new string[]
                    {
                        data["Buchnummer"],
                        data["Titel"],
                        data["Autor"],
                        data["Verleihdatum"],
                        data["Sollrueckgabe"],
                        data["Leser"],
                    });
                }
                else if (radioButtonCountersBooks.Checked)
                {
                    contents.AddRange(new string[]
                    {
                        data["Buchnummer"],
                        data["Titel"],
                        data["Autor"],
                        data["Counter"],
                    });
                }
                else if (radioButtonCountersReader.Checked)
                {
                    contents.AddRange(new string[]
                    {
                        data["Lesernummer"],
                        data["Name"],
                        data["Counter"],
                    });
                }
                e.Item = new ListViewItem(contents.ToArray());
                // Rows still out past their due date are red with white text; books returned late
                // are yellow.
                if (overdue)
                {
                    e.Item.BackColor = System.Drawing.Color.Red;
                    e.Item.ForeColor = System.Drawing.Color.White;
                }
                else if (bookReturnedOverdue)
                {
                    e.Item.BackColor = System.Drawing.Color.Yellow;
                }
                // Records where the auto-selected row landed so that updateView can select it.
                if (data == _SelectedItem)
                {
                    _SelectedItemIndex = e.ItemIndex;
                }
                // Columns only grow: each cell's text width plus 5 pixels widens its column if
                // needed, and nothing narrows it again.
                for (int c = 0; c < contents.Count; c++)
                {
                    int width = TextRenderer.MeasureText(contents[c], listView1.Font).Width + 5;
                    if (width > listView1.Columns[c].Width)
                    {
                        listView1.Columns[c].Width = width;
                    }
                }
            }
            else
            {
                e.Item = new ListViewItem();
            }
        }
        private void generateComparer(int column)
        {
            // Sorting the same column again flips the direction; any other column starts
            // ascending.
            ascending = (column == lastClickedColumn) ? !ascending : true;
            string sortColumn;
            Comparer.SortType sortType;
            if (radioButtonHistory.Checked || radioButtonOverdueOnly.Checked)
            {
                // The overdue report has no return date column, so displayed columns from 4 on map
                // one step further: clicking column 4 sorts by Sollrueckgabe, and clicking column
                // 5 sorts by Leser.
                if (radioButtonOverdueOnly.Checked && column > 3)
                {
                    column++;
                }
                switch (column)
                {
                    case 0:
                        sortColumn = "Buchnummer";
                        sortType = Comparer.SortType.Number;
                        break;
                    case 1:
                        sortColumn = "Titel";
                        sortType = Comparer.SortType.String;
                        break;
                    case 2:
                        sortColumn = "Autor";
                        sortType = Comparer.SortType.String;
                        break;
                    case 3:
                        sortColumn = "Verleihdatum";
                        sortType = Comparer.SortType.Date;
                        break;
                    case 4:
                        sortColumn = "Rueckgabe";
                        sortType = Comparer.SortType.Date;
                        break;
                    case 5:
                        sortColumn = "Sollrueckgabe";
                        sortType = Comparer.SortType.Date;
                        break;
                    case 6:
                        sortColumn = "Leser";
                        sortType = Comparer.SortType.String;
                        break;
                    default:
                        sortColumn = "Buchnummer";
                        sortType = Comparer.SortType.Number;
                        break;
                }
            }
            else
            {
                // The reader counter report has no author column, so its column 2 maps to 3 and
                // sorts by Counter.
                if (radioButtonCountersReader.Checked && column > 1)
                {
                    column++;
                }
                switch (column)
                {
                    case 0:
                        sortColumn = radioButtonCountersReader.Checked ? "Lesernummer" : "Buchnummer";
                        sortType = Comparer.SortType.Number;
                        break;
                    case 1:
                        sortColumn = radioButtonCountersReader.Checked ? "Name" : "Titel";
                        sortType = Comparer.SortType.String;
                        break;
                    case 2:
                        sortColumn = "Autor";
                        sortType = Comparer.SortType.String;
                        break;
                    case 3:
                        sortColumn = "Counter";
                        sortType = Comparer.SortType.Number;
                        break;
                    default:
                        sortColumn = radioButtonCountersReader.Checked ? "Lesernummer" : "Buchnummer";
                        sortType = Comparer.SortType.Number;
                        break;
                }
            }
            // Only builds the comparer; the list is sorted by sort or by the next FilterContents.
            _Comparer = new ListComparerForSingleData(sortColumn, sortType, ascending);
        }
        private void sort(int column)
        {
            generateComparer(column);
            _AvailableData.Sort(_Comparer);
        }
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Turns the -1 set for the overdue report into 0, so a first click on column 0 counts
            // as a repeat and flips the direction.
            if (lastClickedColumn < 0)
            {
                lastClickedColumn = 0;
            }

            sort(e.Column);
            lastClickedColumn = e.Column;
            // The virtual list size is unchanged, so invalidating is what redraws the rows in
            // their new order.
            listView1.Invalidate();
        }
        private void radioButtonOverdueOnly_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on the radio button losing its check as well as on the one
            // gaining it, so only the newly checked one triggers a rebuild, and a switch rebuilds
            // once.
            if (radioButtonOverdueOnly.Checked)
            {
                radioButtons_CheckedChanged();
            }
        }

        private void radioButtonHistory_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonHistory.Checked)
            {
                radioButtons_CheckedChanged();
            }
        }

        private void radioButtonCountersBooks_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCountersBooks.Checked)
            {
                radioButtons_CheckedChanged();
            }
        }

        private void radioButtonCountersReader_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCountersReader.Checked)
            {
                radioButtons_CheckedChanged();
            }
        }

        private void radioButtons_CheckedChanged()
        {
            // The columns must match the new report before any rows are built for it.
            UpdateColumns();
            updateView();
            textBoxSearch.Focus();
            if (AlterVerwalterDatabase.BarcodeMode)
            {
                // With everything selected, the next scan or typed text replaces the old search
                // text.
                textBoxSearch.SelectAll();
            }
        }
        private void UpdateColumns()
        {
            listView1.BeginUpdate();
            // The size drops to 0 before the columns go, so no row is requested while they are
            // gone. A virtual list holds no items to clear (Mono throws on Items.Clear in virtual
            // mode).
            listView1.VirtualListSize = 0;
            // The entry count belongs to the old rows, so it is blanked until FilterContents sets
            // it again.
            labelInfo.Text = string.Empty;
            listView1.Columns.Clear();
            List<string> names = new List<string> { "#" };
            if (radioButtonHistory.Checked || radioButtonOverdueOnly.Checked)
            {
                names.AddRange(new string[]
                {
                    Localization.Translation("_TITLE"),
                    Localization.Translation("_AUTHOR"),
                    Localization.Translation("_RENTED_ON"),
                });
                if (radioButtonHistory.Checked)
                {
                    names.Add(Localization.Translation("B_RETURN"));
                }
                names.AddRange(new string[]
                {
                    Localization.Translation("_RETURN_DUE"),
                    Localization.Translation("_RENTED_TO"),
                });
            }
            else
            {
                if (radioButtonCountersBooks.Checked)
                {
                    names.AddRange(new string[]
                    {
                        Localization.Translation("_TITLE"),
                        Localization.Translation("_AUTHOR"),
                    });
                }
                else
                {
                    names.Add(Localization.Translation("_NAME"));
                }
                names.Add(Localization.Translation("_COUNTER"));
            }
            names.ForEach(sColumn => listView1.Columns.Add(sColumn));
            foreach (ColumnHeader column in listView1.Columns)
            {
                // Each column starts at its header text's width (measured, since Mono's automatic
                // width -2 enumerates the items, which throws in a virtual list). Retrieved rows
                // then widen it further.
                column.Width = TextRenderer.MeasureText(column.Text, listView1.Font).Width + 10;
            }
            listView1.EndUpdate();
            // Each default sets lastClickedColumn to the same column it sorts and ascending to
            // true, so generateComparer flips it to false: counter reports open sorted on Counter,
            // and history on Verleihdatum, with ascending false.
            if (radioButtonCountersBooks.Checked)
            {
                lastClickedColumn = 3;
                ascending = true;
                generateComparer(3);
            }
            else if (radioButtonCountersReader.Checked)
            {
                lastClickedColumn = 2;
                ascending = true;
                generateComparer(2);
            }
            else if (radioButtonHistory.Checked)
            {
                lastClickedColumn = 3;
                ascending = true;
                generateComparer(3);
            }
            else
            {
                // The overdue report keeps lastClickedColumn at -1, so it opens on displayed
                // column 4, which maps to Sollrueckgabe, ascending.
                lastClickedColumn = -1;
                generateComparer(4);
            }
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            // Only records the change; timer1_Tick rebuilds once typing has paused.
            _LastTimeChanged = DateTime.Now;
            _TextChanged = true;
            // A pink box shows that a non-blank filter is active.
            textBoxSearch.BackColor = textBoxSearch.Text.Trim().Length == 0
                    ? System.Drawing.Color.White
                    : System.Drawing.Color.Pink;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_TextChanged)
            {
                // Waits until Program.FilterDelay milliseconds have passed since the last
                // keystroke, so a burst of typing gives a single rebuild.
                if (DateTime.Now > _LastTimeChanged.AddMilliseconds(Program.FilterDelay))
                {
                    _TextChanged = false;
                    updateView();
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also called with null arguments from updateView to reset the buttons.
            bool somethingChecked = listView1.SelectedIndices.Count > 0;
            if (somethingChecked)
            {
                // A reader counter row has no book, so it can only be lent to. A book with a
                // current renter can be returned or extended but not lent again.
                SingleData renter = radioButtonCountersReader.Checked ? null : LocalizationForm.AVDB.GetRenterOf(_AvailableData[listView1.SelectedIndices[0]]["Buchnummer"]);
                buttonBookProlong.Enabled = buttonBookUnrent.Enabled = renter != null;
                buttonRentBook.Enabled = renter == null;
            }
            else
            {
                buttonBookProlong.Enabled = buttonBookUnrent.Enabled = buttonRentBook.Enabled = false;
            }
            buttonDetails.Enabled = somethingChecked;
        }

        private void buttonRentBook_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                bool countersReader = radioButtonCountersReader.Checked;
                // In the reader counter report the selected row gives a reader number; every other
                // report gives a book number.
                string id = _AvailableData[listView1.SelectedIndices[0]][countersReader ? "Lesernummer" : "Buchnummer"];
                Program.openRentBook(true,
                    countersReader ? id : null,
                    countersReader ? null : id);

            }
        }

        private void buttonBookUnrent_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                Program.openUnrentBook(true, _AvailableData[listView1.SelectedIndices[0]]["Buchnummer"]);
                // Rebuilds afterwards so a returned book leaves the overdue report and the buttons
                // reflect the new renter state.
                updateView();
            }
        }

        private void buttonBookProlong_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                Program.openProlongBook(true, _AvailableData[listView1.SelectedIndices[0]]["Buchnummer"]);
                updateView();
            }
        }

        private void buttonDetails_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
            {
                // Reader counter rows carry only a reader number; every other report opens the
                // book.
                if (radioButtonCountersReader.Checked)
                {
                    Program.openDatenView(true).selectReader(_AvailableData[listView1.SelectedIndices[0]]["Lesernummer"]);
                }
                else
                {
                    Program.openDatenView(true).selectBook(_AvailableData[listView1.SelectedIndices[0]]["Buchnummer"]);
                }
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // A double click acts like the Details button.
            buttonDetails_Click(null, null);
        }

        private void comboBoxTimeRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateView();
        }

        internal void showBookHistory(string filter)
        {
            // Checking history rebuilds with its columns only if it was not already checked.
            radioButtonHistory.Checked = true;
            // The new text goes through the same wait as typing, so the filter applies on a timer
            // tick after Program.FilterDelay.
            textBoxSearch.Text = filter;
        }

        private void buttonEmptyFilterBox_Click(object sender, EventArgs e)
        {
            // Clearing the text also starts the wait, so the full list returns on a later tick.
            textBoxSearch.Text = string.Empty;
            textBoxSearch.Focus();
        }
        public override void SetStartFocus()
        {
            textBoxSearch.Focus();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // The export file name is the localized text of the checked report's radio button.
            string filename;
            if (radioButtonCountersBooks.Checked)
            {
                filename = radioButtonCountersBooks.Text;
            }
            else if (radioButtonCountersReader.Checked)
            {
                filename = radioButtonCountersReader.Text;
            }
            else if (radioButtonHistory.Checked)
            {
                filename = radioButtonHistory.Text;
            }
            else if (radioButtonOverdueOnly.Checked)
            {
                filename = radioButtonOverdueOnly.Text;
            }
            else
            {
                filename = radioButtonCountersBooks.Text;
            }
            Program.openPrintExportDialog("Report", listView1, filename, false);
        }
    }
}
