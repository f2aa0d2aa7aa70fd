using System;
using System.Collections.Generic;
using System.Windows.Forms;
using XmlDatabase;

namespace LiLA
{
    /// <summary>
    /// Lends a book: a reader and an available book are chosen from their filtered lists, and
    /// B_RENT lends the book to the reader until the date shown.
    /// </summary>
    internal partial class RentBook : AlterVerwalterForm
    {
        /// <summary>
        /// The rows of the two virtual lists, in display order.
        /// </summary>
        private readonly List<SingleData> _Readers = new List<SingleData>();
        private readonly List<SingleData> _Books = new List<SingleData>();
        private readonly ListComparerForSingleData _Comparer = new ListComparerForSingleData("ID", Comparer.SortType.Number);
        private SingleData _SelectedReader;
        private SingleData _SelectedBook;

        // search & filter
        private DateTime _LastTimeChangedReader;
        private bool _TextChangedReader;
        private DateTime _LastTimeChangedBook;
        private bool _TextChangedBook;

        internal RentBook(string readerId, string bookId)
        {
            InitializeComponent();
            Localization.ApplyLocalization(this);
            SetFilter(readerId, bookId);
        }

        /// <summary>
        /// Puts the given ids into the search boxes; a null id leaves its box as it is, so a reader
        /// chosen before stays when only a book is passed.
        /// </summary>
        internal void SetFilter(string readerId, string bookId)
        {
            if (readerId != null)
            {
                textBoxReader.Text = readerId;
            }
            if (bookId != null)
            {
                textBoxBook.Text = bookId;
            }
        }

        public override void SetStartFocus()
        {
            (textBoxReader.Text.Length > 0 ? textBoxBook : textBoxReader).Focus();
        }

        private void RentBook_Load(object sender, EventArgs e)
        {
            LocalizationForm.AVDB.ReadersChanged += readersChangedEventHandler;
            LocalizationForm.AVDB.BooksChanged += booksChangedEventHandler;
            LocalizationForm.AVDB.BookRentsChanged += booksChangedEventHandler;
            dateTimePickerUntil.Value = LocalizationForm.AVDB.TodaysRentToDate;
            UpdateReaders();
            UpdateBooks();
        }

        private void RentBook_FormClosing(object sender, FormClosingEventArgs e)
        {
            LocalizationForm.AVDB.Save(false, false, false, false);
            LocalizationForm.AVDB.ReadersChanged -= readersChangedEventHandler;
            LocalizationForm.AVDB.BooksChanged -= booksChangedEventHandler;
            LocalizationForm.AVDB.BookRentsChanged -= booksChangedEventHandler;
        }

        private void readersChangedEventHandler(object sender, DataChangedEventArgs args)
        {
            UpdateReaders();
        }

        /// <summary>
        /// A lent or returned book changes AvailableBooks, so loans refresh the book list too.
        /// </summary>
        private void booksChangedEventHandler(object sender, DataChangedEventArgs args)
        {
            UpdateBooks();
        }

        private void UpdateReaders()
        {
            _SelectedReader = FillList(listViewReaders, _Readers, LocalizationForm.AVDB.Readers.Values, textBoxReader.Text, _SelectedReader);
            UpdateChoice();
        }

        private void UpdateBooks()
        {
            _SelectedBook = FillList(listViewBooks, _Books, LocalizationForm.AVDB.AvailableBooks, textBoxBook.Text, _SelectedBook);
            UpdateChoice();
        }

        /// <summary>
        /// Fills rows with the records of source that match filter, sorted by number, and selects
        /// the record whose number is the filter (ignoring case), else the one chosen before if it
        /// is still listed. Returns the selected record, or null.
        /// </summary>
        private SingleData FillList(ListView listView, List<SingleData> rows, IEnumerable<SingleData> source, string filter, SingleData chosen)
        {
            rows.Clear();
            SingleData selected = null;
            foreach (SingleData data in source)
            {
                if (AlterVerwalterDatabase.FilterSingleData(data, filter, true))
                {
                    rows.Add(data);
                    if (data.Id.ToLowerInvariant() == filter.Trim().ToLowerInvariant())
                    {
                        selected = data;
                    }
                }
            }
            if (selected == null && chosen != null)
            {
                selected = rows.Find(data => data.Id == chosen.Id);
            }
            rows.Sort(_Comparer);
            // Dropping the size to zero first makes the list discard its cached rows and its
            // selection.
            listView.VirtualListSize = 0;
            listView.VirtualListSize = rows.Count;
            if (selected != null)
            {
                int index = rows.IndexOf(selected);
                listView.SelectedIndices.Add(index);
                listView.EnsureVisible(index);
            }
            listView.Invalidate();
            // Cleared while typing, set again once both lists match their filter texts.
            if (!_TextChangedReader && !_TextChangedBook)
            {
                BarcodeReady.Set();
            }
            return selected;
        }

        private void UpdateChoice()
        {
            labelReader.Text = _SelectedReader == null ? string.Empty : $"{_SelectedReader["Name"]} ({_SelectedReader.Id})";
            labelBook.Text = _SelectedBook == null ? string.Empty : $"{_SelectedBook["Titel"]} ({_SelectedBook.Id})";
            buttonRent.Enabled = _SelectedReader != null && _SelectedBook != null;
        }

        private void listViewReaders_SelectedIndexChanged(object sender, EventArgs e)
        {
            _SelectedReader = listViewReaders.SelectedIndices.Count > 0 ? _Readers[listViewReaders.SelectedIndices[0]] : null;
            UpdateChoice();
        }

        private void listViewBooks_SelectedIndexChanged(object sender, EventArgs e)
        {
            _SelectedBook = listViewBooks.SelectedIndices.Count > 0 ? _Books[listViewBooks.SelectedIndices[0]] : null;
            UpdateChoice();
        }

        private void listViewReaders_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = e.ItemIndex < _Readers.Count
                ? MakeItem(listViewReaders, _Readers[e.ItemIndex].Id, _Readers[e.ItemIndex]["Name"])
                : new ListViewItem();
        }

        private void listViewBooks_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            e.Item = e.ItemIndex < _Books.Count
                ? MakeItem(listViewBooks, _Books[e.ItemIndex].Id, _Books[e.ItemIndex]["Autor"], _Books[e.ItemIndex]["Titel"])
                : new ListViewItem();
        }

        /// <summary>
        /// Columns only widen, to the text plus 5 pixels.
        /// </summary>
        private static ListViewItem MakeItem(ListView listView, params string[] texts)
        {
            for (int i = 0; i < texts.Length; i++)
            {
                int width = TextRenderer.MeasureText(texts[i], listView.Font).Width + 5;
                if (width > listView.Columns[i].Width)
                {
                    listView.Columns[i].Width = width;
                }
            }
            return new ListViewItem(texts);
        }

        private void textBoxReader_TextChanged(object sender, EventArgs e)
        {
            _LastTimeChangedReader = DateTime.Now;
            _TextChangedReader = true;
            textBoxReader.BackColor = textBoxReader.Text.Trim().Length > 0 ? System.Drawing.Color.Pink : System.Drawing.Color.White;
            BarcodeReady.Reset();
        }

        private void textBoxBook_TextChanged(object sender, EventArgs e)
        {
            _LastTimeChangedBook = DateTime.Now;
            _TextChangedBook = true;
            textBoxBook.BackColor = textBoxBook.Text.Trim().Length > 0 ? System.Drawing.Color.Pink : System.Drawing.Color.White;
            BarcodeReady.Reset();
        }

        /// <summary>
        /// Each list is filtered once Program.FilterDelay milliseconds have passed since the last
        /// keystroke in its box.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_TextChangedReader && DateTime.Now > _LastTimeChangedReader.AddMilliseconds(Program.FilterDelay))
            {
                _TextChangedReader = false;
                UpdateReaders();
            }
            if (_TextChangedBook && DateTime.Now > _LastTimeChangedBook.AddMilliseconds(Program.FilterDelay))
            {
                _TextChangedBook = false;
                UpdateBooks();
            }
        }

        private void buttonEmptyReader_Click(object sender, EventArgs e)
        {
            textBoxReader.Text = string.Empty;
            textBoxReader.Focus();
        }

        private void buttonEmptyBook_Click(object sender, EventArgs e)
        {
            textBoxBook.Text = string.Empty;
            textBoxBook.Focus();
        }

        /// <summary>
        /// The reader stays chosen, so the next book can follow at once. A due date other than
        /// today's usual one is lent only after SpecifyRentLength says what it applies to.
        /// </summary>
        private void buttonRent_Click(object sender, EventArgs e)
        {
            DateTime until = dateTimePickerUntil.Value;
            string log;
            if (until.Date == LocalizationForm.AVDB.TodaysRentToDate.Date)
            {
                LocalizationForm.AVDB.RentBook(_SelectedBook.Id, _SelectedReader.Id, out log);
            }
            else
            {
                using (var dialog = new SpecifyRentLength())
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        dateTimePickerUntil.Value = LocalizationForm.AVDB.TodaysRentToDate;
                        return;
                    }
                    if (dialog.ChangeRentLength)
                    {
                        AlterVerwalterDatabase.DefaultRentLength = until.Date - DateTime.Today;
                        LocalizationForm.AVDB.Save(settings: true);
                    }
                    if (dialog.ChangeRentLength || dialog.JustToday)
                    {
                        LocalizationForm.AVDB.TodaysRentToDate = until;
                        LocalizationForm.AVDB.RentBook(_SelectedBook.Id, _SelectedReader.Id, out log);
                    }
                    else
                    {
                        LocalizationForm.AVDB.RentBook(_SelectedBook.Id, _SelectedReader.Id, until, out log);
                        dateTimePickerUntil.Value = LocalizationForm.AVDB.TodaysRentToDate;
                    }
                }
            }
            labelLog.Text = log;
            textBoxBook.Focus();
            textBoxBook.SelectAll();
        }
    }
}
