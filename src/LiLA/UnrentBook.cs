/*
 * Form for returning a lent book. The constructor hands its filter box, list and reader label to
 * HandleBookBase, stores the preselected book id and sorts by the first column, and each form and
 * control event is forwarded to the matching base handler. The return button takes the selected
 * row's loan from _ActualBookRents, returns it through AVDB and shows the resulting log text.
 */
using System;
using System.Windows.Forms;
using XmlDatabase;

namespace LiLA
{
    /// <summary>
    /// Returns a lent book: the open loans are searched by book, and B_RETURN returns the selected
    /// one.
    /// </summary>
    internal partial class UnrentBook : HandleBookBase
    {
        internal UnrentBook(string bookId)
        {
            InitializeComponent();
            Localization.ApplyLocalization(this);
            FilterBookTextBox = textBoxFilter;
            ListViewBook = listViewBook;
            LabelRentedBy = labelRentedBy;
            _PreselectedBook = bookId;
            SortBook(0);
        }

        public override void SetStartFocus()
        {
            textBoxFilter.Focus();
        }

        private void UnrentBook_Load(object sender, EventArgs e)
        {
            LoadAndEvents();
        }

        private void UnrentBook_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveAndEvents();
        }

        private void textBoxFilter_TextChanged(object sender, EventArgs e)
        {
            TextBoxFilter_TextChanged();
        }

        /// <summary>
        /// timer1 is enabled from the start, so this tick keeps firing while the form is open.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TextBoxFilter_TimerTick();
        }

        /// <summary>
        /// The list runs in virtual mode, so its rows are supplied on demand through this handler
        /// rather than held by the control.
        /// </summary>
        private void listViewBook_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewBook_RetrieveVirtualItem(e);
        }

        private void listViewBook_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewBook_ColumnClick(e);
        }

        private void listViewBook_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewBook_SelectedIndexChanged();
        }

        private void buttonEmptyFilterBox_Click(object sender, EventArgs e)
        {
            EmptyFilterBookAndFocus();
        }

        private void buttonReturn_Click(object sender, EventArgs e)
        {
            // The list allows a single selection, so index 0 is the selected row, and that row
            // index is used directly as the index into _ActualBookRents; with nothing selected the
            // click does nothing.
            if (listViewBook.SelectedIndices.Count > 0)
            {
                SingleData rent = _ActualBookRents[listViewBook.SelectedIndices[0]];
                LocalizationForm.AVDB.ReturnBook(rent.Id, out string log);
                labelLog.Text = log;
            }
        }
    }
}
