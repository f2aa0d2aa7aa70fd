/*
 * Shows the current book rents that match a filter in a virtual ListView, and the renter of the
 * selected rent in a label. A filter edit records its time and resets BarcodeReady; a timer tick
 * calls UpdateView once Program.FilterDelay has passed. UpdateView rebuilds the list through
 * FilterBooks, restores the selection that RetrieveVirtualItem located, refreshes the label and
 * sets BarcodeReady again. LoadAndEvents and SaveAndEvents are a pair: the first subscribes to
 * database change events, which rerun UpdateView, and the second saves and unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;


namespace LiLA {
  class HandleBookBase : AlterVerwalterForm {
    protected string _PreselectedBook;
    protected BarcodeTextBox FilterBookTextBox { get; set; }
    protected ListView ListViewBook { get; set; }
    public LocalizationLabel LabelRentedBy { get; set; }

    protected readonly List<XmlDatabase.SingleData> _ActualBookRents = new List<XmlDatabase.SingleData>();
    XmlDatabase.SingleData _SelectedRent;
    ListComparerForSingleData _ComparerRents = new ListComparerForSingleData();
    int _SelectedRentIndex = -1;
    bool _AscendingBook = true;
    int _LastClickedColumnBook = -1;
    DateTime _LastTimeChangedBook;
    bool _TextChangedBook;


    public HandleBookBase() {
    }

    protected void LoadAndEvents() {
      LocalizationForm.AVDB.BooksChanged += new EventHandler<XmlDatabase.DataChangedEventArgs>(DataChangedEventHandler);
      LocalizationForm.AVDB.BookRentsChanged += new EventHandler<XmlDatabase.DataChangedEventArgs>(DataChangedEventHandler);
      // With a preselected book, only the filter text is set below and the list is not rebuilt
      // here.
      if (_PreselectedBook == null) {
        UpdateView();
      }
      UpdateFiltering();
    }

    protected void SaveAndEvents() {
      LocalizationForm.AVDB.Save(false, false, false, false);
      // Removing a freshly created delegate still works because delegates compare equal by target
      // and method.
      LocalizationForm.AVDB.BooksChanged -= new EventHandler<XmlDatabase.DataChangedEventArgs>(DataChangedEventHandler);
      LocalizationForm.AVDB.BookRentsChanged -= new EventHandler<XmlDatabase.DataChangedEventArgs>(DataChangedEventHandler);
    }

    void DataChangedEventHandler(object sender, XmlDatabase.DataChangedEventArgs args) {
      UpdateView();
      ListViewBook.Invalidate();
    }

    internal void SetFilter(string sBookId) {
      _PreselectedBook = sBookId;
      UpdateFiltering();
    }

    internal void UpdateFiltering() {
      FilterBookTextBox.Text = _PreselectedBook ?? string.Empty;
    }

    protected void UpdateView() {
      FilterBooks(FilterBookTextBox.Text);
      // Pumping messages lets the list request its visible items, and RetrieveVirtualItem sets
      // _SelectedRentIndex while doing so, before the index is checked below.
      Application.DoEvents();
      if (_SelectedRentIndex > -1 && ListViewBook.VirtualListSize > 0) {
        ListViewBook.SelectedIndices.Add(_SelectedRentIndex);
      }
      // Rebuilding the list drops its selection without an event, so the label is set here too.
      ListViewBook_SelectedIndexChanged();
      BarcodeReady.Set();
    }

    void FilterBooks(string filter) {
      try {
        _ActualBookRents.Clear();
        _SelectedRent = null;
        _SelectedRentIndex = -1;

        foreach (XmlDatabase.SingleData d in LocalizationForm.AVDB.ActualBookRents) {
          if (AlterVerwalterDatabase.FilterSingleData(d, filter, false)) {
            _ActualBookRents.Add(d);
            // Only an exact, case-insensitive book-number match becomes the rent to select. A
            // filter "12" includes "123" if FilterSingleData passes it but selects only book "12".
            // If several rents match, the last one wins.
            if (d["Buchnummer"].ToLowerInvariant() == filter.ToLowerInvariant()) {
              _SelectedRent = d;
            }
          }
        }
        _ActualBookRents.Sort(_ComparerRents);
        // Resetting to 0 first makes the list discard cached items even when the count is
        // unchanged.
        ListViewBook.VirtualListSize = 0;
        ListViewBook.VirtualListSize = _ActualBookRents.Count;
      } catch {
      }
    }

    protected void ListViewBook_RetrieveVirtualItem(RetrieveVirtualItemEventArgs e) {
      // Indices past the current list get an empty item, so a request made after the list shrank
      // cannot throw.
      if (e.ItemIndex < _ActualBookRents.Count) {
        XmlDatabase.SingleData d = _ActualBookRents[e.ItemIndex];
        string[] items = new string[] { d["Buchnummer"], d["Titel"], d["Verleihdatum"], d["Sollrueckgabe"] };
        e.Item = new ListViewItem(items);
        if (d == _SelectedRent) {
          _SelectedRentIndex = e.ItemIndex;
        }
        for (int i = 0; i < items.Length; i++) {
          // Columns widen to fit each shown text plus 5 pixels but never shrink.
          int width = TextRenderer.MeasureText(items[i], ListViewBook.Font).Width + 5;
          if (width > ListViewBook.Columns[i].Width) {
            ListViewBook.Columns[i].Width = width;
          }
        }
      } else {
        e.Item = new ListViewItem();
      }
    }


    protected void TextBoxFilter_TextChanged() {
      _LastTimeChangedBook = DateTime.Now;
      _TextChangedBook = true;
      // Pink marks a non-blank filter whose results are still pending.
      FilterBookTextBox.BackColor = FilterBookTextBox.Text.Trim().Length > 0 ? Color.Pink : Color.White;
      BarcodeReady.Reset();
    }

    protected void TextBoxFilter_TimerTick() {
      // Debounce: with a 500 ms delay, edits at 0 and 300 ms refresh at the first tick after 800
      // ms.
      if (_TextChangedBook && DateTime.Now > _LastTimeChangedBook.AddMilliseconds(Program.FilterDelay)) {
        _TextChangedBook = false;
        UpdateView();
      }
    }

    protected void SortBook(int column) {
      // Clicking the same column again flips the direction; a new column starts ascending.
      if (column == _LastClickedColumnBook) {
        _AscendingBook = !_AscendingBook;
      } else {
        _AscendingBook = true;
      }
      string colStr;
      Comparer.SortType sortType;
      switch (column) {
        case 0: colStr = "Buchnummer"; sortType = Comparer.SortType.Number; break;
        case 1: colStr = "Titel"; sortType = Comparer.SortType.String; break;
        case 2: colStr = "Verleihdatum"; sortType = Comparer.SortType.Date; break;
        case 3: colStr = "Sollrueckgabe"; sortType = Comparer.SortType.Date; break;
        // Unknown columns sort by book number.
        default: colStr = "Buchnummer"; sortType = Comparer.SortType.Number; break;
      }
      // Storing the comparer keeps this order for later rebuilds in FilterBooks.
      _ComparerRents = new ListComparerForSingleData(colStr, sortType, _AscendingBook);
      _ActualBookRents.Sort(_ComparerRents);
    }

    protected void ListViewBook_ColumnClick(ColumnClickEventArgs e) {
      // On the first click, column 0 counts as already sorted, so clicking it first gives
      // descending order.
      if (_LastClickedColumnBook < 0) {
        _LastClickedColumnBook = 0;
      }
      SortBook(e.Column);
      _LastClickedColumnBook = e.Column;
      ListViewBook.Invalidate();
    }

    protected void ListViewBook_SelectedIndexChanged() {
      if (ListViewBook.SelectedIndices.Count > 0) {
        XmlDatabase.SingleData rent = _ActualBookRents[ListViewBook.SelectedIndices[0]];
        // The full rent record is fetched by Id, and the reader by its Lesernummer, to fill name,
        // rent date and due date into the translated text.
        XmlDatabase.SingleData r = LocalizationForm.AVDB.BookRents[rent.Id];
        LabelRentedBy.Text = string.Format(CultureInfo.CurrentCulture, Localization.Translation("L_RENTED_BY"), LocalizationForm.AVDB.Readers[r["Lesernummer"]]["Name"], r["Verleihdatum"], r["Sollrueckgabe"]);
      } else {
        LabelRentedBy.Text = string.Empty;
      }
    }

    protected void EmptyFilterBookAndFocus() {
      FilterBookTextBox.Text = string.Empty;
      FilterBookTextBox.Focus();
    }
  }
}
