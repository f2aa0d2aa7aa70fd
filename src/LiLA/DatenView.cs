/*
 * Shows either the books or the readers of the shared database in a virtual list, filtered by the
 * search box, with a details panel for the selected record. Switching modes, a database change
 * event or a pause in typing all lead to updateView, which picks the source collection, rebuilds
 * the filtered and sorted rows in _AvailableData and restores a selection; selecting a row then
 * fills the panel. The New, Edit and Cancel buttons share one toggle handler per mode that either
 * unlocks the fields or validates and saves them, and while editing the list and the mode switch
 * are locked. Selecting several rows swaps the details panel for a print panel that builds a
 * separate list for printing or export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using XmlDatabase;

namespace LiLA
{
	internal class DatenView : AlterVerwalterForm
	{
		/// <summary>
		/// Rows shown by the virtual list, filtered and sorted; a row index in listView1 is an
		/// index into this list.
		/// </summary>
		private readonly List<SingleData> _AvailableData = new List<SingleData>();

		/// <summary>
		/// Books or readers collection of the current mode, reassigned on each updateView and set
		/// to null when the form closes.
		/// </summary>
		private MultipleData _Data;
		/// <summary>
		/// True when the shared toggle handler was entered through Edit, so saving overwrites the
		/// existing id, the duplicate-id check is skipped and the fields are not cleared.
		/// </summary>
		private bool _Edit;
		/// <summary>
		/// Set by the cancel buttons so the toggle handler leaves edit mode without validating or
		/// saving; while set, updateView also skips refiltering.
		/// </summary>
		private bool _ClickedCancel;
		/// <summary>
		/// Skips one BooksChanged or ReadersChanged refresh; it is set whenever a book's details
		/// are shown and cleared by the next such event.
		/// </summary>
		private bool _IgnoreChangedEvent;
		/// <summary>
		/// When true, updateView calls the selection handler to refill the details panel;
		/// updateView sets it back to false on every run.
		/// </summary>
		private bool _KeepSelection = true;

		/// <summary>
		/// Id to select on the next updateView; it is consumed only once the list has rows.
		/// </summary>
		private string _LastEditedId;
		/// <summary>
		/// Selected row in _AvailableData, or -1 for none.
		/// </summary>
		private int selectedItemIndex = -1;

		/// <summary>
		/// Record whose id equals the filter text exactly; when its row is drawn,
		/// RetrieveVirtualItem records its index as the selection.
		/// </summary>
		private SingleData _SelectedItem;
		ListComparerForSingleData comparer = new ListComparerForSingleData();
		bool ascending = true;
		/// <summary>
		/// Sort state of the main list: clicking the same column again flips the direction, another
		/// column starts ascending.
		/// </summary>
		int lastClickedColumn = -1;
		/// <summary>
		/// Time of the last search keystroke, read by the timer to wait until typing pauses.
		/// </summary>
		private DateTime _LastTimeChanged;
		private bool _TextChanged;

		/// <summary>
		/// Number of the last saved id when that id parses as an integer, used as the start of the
		/// next free-id search; null otherwise.
		/// </summary>
		private int? lastNewBookNumber;
		private int? lastNewReaderNumber;
		private System.ComponentModel.IContainer components;
		private ListView listView1;
		private LocalizationGroupBox groupBox1;
		private SplitContainer splitContainer1;
		private Panel panelBook;
		private TextBox textBoxTitle;
		private LocalizationLabel label2;
		private TextBox textBoxBookId;
		private LocalizationLabel label1;
		private LocalizationLabel label4;
		private TextBox textBoxAuthor;
		private LocalizationLabel labelAutor;
		private TextBox textBoxInfo;
		private LocalizationLabel label5;
		private TextBox textBoxReference;
		private LocalizationButton buttonNewBook;
		private LocalizationButton buttonEditBook;
		private LocalizationButton buttonDeleteBook;
		private Panel panelReader;
		private LocalizationButton buttonNewReader;
		private LocalizationButton buttonEditReader;
		private LocalizationButton buttonDeleteReader;
		private LocalizationLabel label6;
		private TextBox textBoxContact;
		private LocalizationLabel label7;
		private TextBox textBoxName;
		private LocalizationLabel label9;
		private TextBox textBoxReaderId;
		private LocalizationLabel label10;
		private ListView listViewBooks;
		private LocalizationButton buttonRentBook;
		private LocalizationButton buttonRentReader;
		private LocalizationColumnHeader columnHeaderId;
		private LocalizationColumnHeader columnHeaderTitle;
		private LocalizationColumnHeader columnHeaderDayRent;
		private LocalizationColumnHeader columnHeaderDayBack;
		private System.Windows.Forms.Timer timer1;
		private LocalizationButton buttonCancelReader;
		private LocalizationButton buttonCancelBook;
		private LocalizationLabel label8;
		private TextBox textBoxRentedTo;
		private LocalizationButton buttonBookUnrent;
		private LocalizationButton buttonBookHistory;
		private LocalizationButton buttonReaderHistory;
		private LocalizationButton buttonReaderProlong;
		private LocalizationButton buttonReaderUnrent;
		private LocalizationButton buttonBookProlong;
		private LocalizationButton buttonPrint;
		private LocalizationRadioButton radioButtonReader;
		private LocalizationRadioButton radioButtonBooks;
		private TextBox textBoxSearch;
		private LocalizationButton buttonEmptyFilterBox;
		private TableLayoutPanel panelPrint;
		private LocalizationButton buttonPrintAll;
		private LocalizationButton buttonPrintSelection;
		private LocalizationButton buttonPrintCancel;
		private LocalizationLabel labelPrintAll;
		private LocalizationLabel labelPrintSelection;
		/// <summary>
		/// Sort state of the rented-books list, kept separately from the main list's.
		/// </summary>
		private bool mbAscendingBook = true;
		private int mnLastClickedColumnBook = -1;
		private PictureBox pictureBoxCover;

		internal DatenView()
		{
			InitializeComponent();
			Localization.ApplyLocalization(this);
			// Sets the comparer to ascending numeric ID before any rows exist, because
			// lastClickedColumn is still -1.
			sort(0);
			// Return in the author box triggers the online lookup through DatenView_KeyDown.
			OwnKeyDown += DatenView_KeyDown;
		}

		#region events
		private void DatenView_Load(object sender, EventArgs e)
		{
			// The columns must match the mode before updateView sizes the list and asks for rows.
			LocalizationForm.AVDB.BooksChanged += dataChangedEventHandler;
			LocalizationForm.AVDB.ReadersChanged += dataChangedEventHandler;
			LocalizationForm.AVDB.BookRentsChanged += rentedBooksChangedEventHandler;
			UpdateColumns();
			UpdatePanel();
			updateView();
		}

		private void DatenView_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves first, then detaches the handlers so the shared database no longer calls into
			// the closed form.
			LocalizationForm.AVDB.Save(false, false, false, false);
			LocalizationForm.AVDB.BooksChanged -= dataChangedEventHandler;
			LocalizationForm.AVDB.ReadersChanged -= dataChangedEventHandler;
			LocalizationForm.AVDB.BookRentsChanged -= rentedBooksChangedEventHandler;
			_Data = null;
		}

		private void dataChangedEventHandler(object sender, DataChangedEventArgs args)
		{
			if (!_IgnoreChangedEvent)
			{
				updateView();
				listView1.Invalidate();
			}
			_IgnoreChangedEvent = false;
		}

		private void rentedBooksChangedEventHandler(object sender, DataChangedEventArgs args)
		{
			// Only the rent part of the panel is refreshed: the rented-books list for a reader,
			// the renter name for a book.
			if (radioButtonReader.Checked)
			{
				updateRentedBooksOfReader(textBoxReaderId.Text.Trim());
			}
			else
			{
				SingleData readerData = LocalizationForm.AVDB.GetRenterOf(textBoxBookId.Text.Trim());
				textBoxRentedTo.Text = (readerData != null) ? readerData["Name"] : string.Empty;
			}
		}

		private void updateView()
		{
			// Database events can arrive on another thread, so the call is marshalled onto the
			// list's UI thread.
			if (listView1.InvokeRequired)
			{
				listView1.Invoke(new Action(updateView));
			}
			else
			{
				_Data = radioButtonBooks.Checked ? LocalizationForm.AVDB.Books : LocalizationForm.AVDB.Readers;
				// After Cancel the rows are left as they are; only the selection and details are
				// restored.
				if (!_ClickedCancel)
				{
					filterContents(textBoxSearch.Text);
				}
				listView1.SelectedIndices.Clear();
				// Lets pending paint messages run, so RetrieveVirtualItem can set
				// selectedItemIndex for an exact-id match that is visible.
				System.Windows.Forms.Application.DoEvents();
				// An id from a save or from selectBook overrides that match; if the id is no
				// longer in the rows, the previous index stays.
				if (_LastEditedId != null && listView1.VirtualListSize > 0)
				{
					for (int i = 0; i < _AvailableData.Count; i++)
					{
						if (_AvailableData[i].Id == _LastEditedId)
						{
							selectedItemIndex = i;
							break;
						}
					}
					_LastEditedId = null;
				}
				// Without any selection the first row is chosen; for an empty list nothing is
				// selected and selectedItemIndex stays -1.
				if (selectedItemIndex > -1)
				{
					listView1.SelectedIndices.Add(selectedItemIndex);
				}
				else if (listView1.VirtualListSize > 0)
				{
					selectedItemIndex = 0;
					listView1.SelectedIndices.Add(0);
				}
				if (_KeepSelection)
				{
					listView1_SelectedIndexChanged(null, null);
				}
				if (selectedItemIndex > -1)
				{
					listView1.EnsureVisible(selectedItemIndex);
				}
				_KeepSelection = false;
			}
		}

		private void filterContents(string filter)
		{
			try
			{
				// Every rebuild drops the old selection; updateView restores one afterwards.
				_AvailableData.Clear();
				_SelectedItem = null;
				selectedItemIndex = -1;
				foreach (SingleData data in _Data.Values)
				{
					// The exact-id check compares the untrimmed filter text, so "12 " does not
					// match id "12".
					if (AlterVerwalterDatabase.FilterSingleData(data, filter, true))
					{
						_AvailableData.Add(data);
						if (data.Id == filter)
						{
							_SelectedItem = data;
						}
					}
				}
				_AvailableData.Sort(comparer);
				// Any exception ends the rebuild silently, leaving the rows added so far and the
				// previous list size.
				listView1.VirtualListSize = _AvailableData.Count;
				listView1.Invalidate();
			}
			catch { }
		}

		private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			// An index beyond the rows gets an empty item, since the virtual size and the list can
			// differ while they are being replaced.
			if (e.ItemIndex < _AvailableData.Count)
			{
				SingleData data = _AvailableData[e.ItemIndex];
				List<string> names = new List<string> { data.Id };
				if (radioButtonBooks.Checked)
				{
					names.Add(data["Autor"]);
					names.Add(data["Titel"]);
				}
				else
				{
					names.Add(data["Name"]);
				}
				e.Item = new ListViewItem(names.ToArray());
				if (object.ReferenceEquals(data, _SelectedItem))
				{
					selectedItemIndex = e.ItemIndex;
				}
				// Columns only ever grow: a text measured at 80 pixels widens a 60-pixel column to
				// 85, while a 120-pixel column keeps its width.
				for (int j = 0; j < names.Count; j++)
				{
					int width = TextRenderer.MeasureText(names[j], listView1.Font).Width + 5;
					if (width > listView1.Columns[j].Width)
					{
						listView1.Columns[j].Width = width;
					}
				}
			}
			else
			{
				e.Item = new ListViewItem();
			}
		}

		private void sort(int column)
		{
			if (column == lastClickedColumn)
			{
				ascending = !ascending;
			}
			else
			{
				ascending = true;
			}
			string key;
			Comparer.SortType type;
			// Column 1 is the author in book mode and the name in reader mode; column 2 means
			// title only for books, and everything else sorts by numeric ID.
			switch (column)
			{
				case 1:
					key = radioButtonBooks.Checked ? "Autor" : "Name";
					type = Comparer.SortType.String;
					break;
				case 2 when radioButtonBooks.Checked:
					key = "Titel";
					type = Comparer.SortType.String;
					break;
				default:
					key = "ID";
					type = Comparer.SortType.Number;
					break;
			}
			comparer = new ListComparerForSingleData(key, type, ascending);
			// Only the list is re-sorted; callers redraw the view themselves.
			_AvailableData.Sort(comparer);
		}
		#endregion
		#region actions
		private void radioButtonReader_CheckedChanged(object sender, EventArgs e)
		{
			UpdateColumns();
			UpdatePanel();
			updateView();
			textBoxSearch.Focus();
			// In barcode mode the search text is selected so the next scan replaces it.
			if (AlterVerwalterDatabase.BarcodeMode)
			{
				textBoxSearch.SelectAll();
			}
		}

		private void UpdatePanel()
		{
			// A mode switch always leaves the print panel.
			panelPrint.Visible = false;
			if (radioButtonBooks.Checked)
			{
				if (!panelBook.Visible)
				{
					panelBook.Dock = DockStyle.Fill;
					panelBook.Visible = true;
					panelReader.Visible = false;
					_KeepSelection = false;
				}
			}
			else
				if (!panelReader.Visible)
			{
				panelReader.Dock = DockStyle.Fill;
				panelReader.Visible = true;
				panelBook.Visible = false;
				_KeepSelection = false;
			}
		}

		private void UpdateColumns()
		{
			listView1.BeginUpdate();
			// The size goes to 0 before the columns are replaced so no item is requested meanwhile.
			// Only the columns are cleared: clearing the items of a virtual list throws.
			listView1.VirtualListSize = 0;
			listView1.Columns.Clear();
			listView1.Columns.Add("#");
			if (radioButtonBooks.Checked)
			{
				listView1.Columns.Add(new LocalizationColumnHeader("_AUTHOR"));
				listView1.Columns.Add(new LocalizationColumnHeader("_TITLE"));
			}
			else
			{
				listView1.Columns.Add(new LocalizationColumnHeader("_NAME"));
			}
			listView1.EndUpdate();
			lastClickedColumn = -1;
			// The other mode's field would leave the rows unsorted.
			sort(0);
		}

		private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// The rows start sorted by column 0, so a first click on it reverses them.
			if (lastClickedColumn < 0)
			{
				lastClickedColumn = 0;
			}
			// sort compares the column with the previous click, so lastClickedColumn must be
			// updated only afterwards.
			sort(e.Column);
			lastClickedColumn = e.Column;
			listView1.Invalidate();
			// The selection keeps its row index, so the details must show the record now there.
			listView1_SelectedIndexChanged(null, null);
		}

		private void textBoxSearch_TextChanged(object sender, EventArgs e)
		{
			// Typing only records the time; the timer does the refiltering once typing pauses.
			_LastTimeChanged = DateTime.Now;
			_TextChanged = true;
			// A non-empty filter colours the box pink to show the list is filtered.
			textBoxSearch.BackColor = textBoxSearch.Text.Trim().Length > 0 ? Color.Pink : Color.White;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// The timer keeps its default 100 ms interval, so with a FilterDelay of 500 and
			// keystrokes at 0 and 200 ms the list refilters on the first tick after 700 ms.
			if (_TextChanged && (DateTime.Now > _LastTimeChanged.AddMilliseconds(Program.FilterDelay)))
			{
				_TextChanged = false;
				_KeepSelection = false;
				updateView();
			}
		}

		private void listView1_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
		{
			// In virtual mode a range selection raises only this event, so it is routed to the
			// same handler.
			listView1_SelectedIndexChanged(sender, e);
		}

		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listView1.SelectedIndices.Count > 0)
			{
				// One row fills the details panel; several rows show the print panel instead; no
				// selection changes nothing.
				if (listView1.SelectedIndices.Count == 1)
				{
					if (panelPrint.Visible) { CancelPrintPanel(); }
					selectedItemIndex = listView1.SelectedIndices[0];
					SingleData data = _AvailableData[selectedItemIndex];
					if (radioButtonBooks.Checked)
					{
						textBoxBookId.Text = data.Id;
						textBoxAuthor.Text = data["Autor"];
						textBoxTitle.Text = data["Titel"];
						textBoxReference.Text = data["Schlagworte"];
						SingleData reader = LocalizationForm.AVDB.GetRenterOf(data.Id);
						textBoxRentedTo.Text = reader != null ? reader["Name"] : string.Empty;
						buttonBookProlong.Enabled = buttonBookUnrent.Enabled = (reader != null);
						textBoxInfo.Text = Program.multilineStringToTextbox(data["Info"]);
						_IgnoreChangedEvent = true;

						// The old cover is cleared before the asynchronous load so it does not
						// stay visible for the new book.
						pictureBoxCover.Image = null;
						OnlineData.CoverAsync(data, pictureBoxCover);
					}
					else
					{
						textBoxReaderId.Text = data.Id;
						textBoxName.Text = data["Name"];
						textBoxContact.Text = Program.multilineStringToTextbox(data["Bemerkung"]);
						updateRentedBooksOfReader(data.Id);
					}
					buttonPrintCancel.Enabled = true;
				}
				else
				{
					ShowPrintPanel();
					buttonPrintCancel.Enabled = false;
				}
			}
		}

		private void updateRentedBooksOfReader(string readerId)
		{
			listViewBooks.BeginUpdate();
			listViewBooks.Items.Clear();
			foreach (SingleData rent in LocalizationForm.AVDB.GetCurrentBookRentsOf(readerId))
			{
				string bookNr = rent["Buchnummer"];
				SingleData book = LocalizationForm.AVDB.Books[bookNr];
				// Rents whose book number is missing from the books collection are skipped.
				if (book != null)
				{
					ListViewItem item = new ListViewItem(new[] { bookNr, book["Titel"], rent["Verleihdatum"], rent["Sollrueckgabe"] });
					// Overdue rents are drawn white on red.
					if (AlterVerwalterDatabase.IsDateOverdue(rent["Sollrueckgabe"]))
					{
						item.BackColor = Color.Red;
						item.ForeColor = Color.White;
					}
					listViewBooks.Items.Add(item);
				}
			}
			foreach (ColumnHeader column in listViewBooks.Columns)
			{
				// A width of -2 sizes each column to the wider of its header and its content.
				column.Width = -2;
			}
			listViewBooks.EndUpdate();
			// Every reload starts sorted ascending by column 0, as if no column had been clicked.
			mnLastClickedColumnBook = -1;
			sortBooks(0);
			// Refreshes the Prolong and Return buttons, since the items and the selection were
			// just replaced.
			listViewBooks_SelectedIndexChanged(null, null);
		}

		private void buttonDeleteItem_Click(object sender, EventArgs e)
		{
			// While a book is being edited this button is labelled as online data and opens the
			// merge dialog instead of deleting.
			if (BookEditingActive)
			{
				MergeOnlineData dataForm = new MergeOnlineData(textBoxAuthor.Text, textBoxTitle.Text, textBoxInfo.Text);
				if (dataForm.ShowDialog() == DialogResult.OK)
				{
					textBoxAuthor.Text = dataForm.Author;
					textBoxTitle.Text = dataForm.Title;
					textBoxInfo.Text = dataForm.Info;
				}
			}
			else
			{
				if (listView1.SelectedIndices.Count > 0 && TranslationMessageBox.Show(radioButtonBooks.Checked ? "MSG_WANT_TO_DELETE_BOOK" : "MSG_WANT_TO_DELETE_READER", "MSG_TITLE_REALLY", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					// Only the first selected row is deleted; the selection is cleared before the
					// record is removed from the database.
					int itemClicked = listView1.SelectedIndices[0];
					listView1.SelectedIndices.Clear();
					if (radioButtonBooks.Checked)
					{
						LocalizationForm.AVDB.DeleteBook(_AvailableData[itemClicked].Id);
					}
					else
					{
						LocalizationForm.AVDB.DeleteReader(_AvailableData[itemClicked].Id);
					}
					updateView();
				}
			}
		}

		/// <summary>
		/// Book edit mode is represented solely by the id box being editable.
		/// </summary>
		private bool BookEditingActive => !textBoxBookId.ReadOnly;

		/// <summary>
		/// Toggle handler: when editing, this click saves (or, with _ClickedCancel, discards) and
		/// returns to view mode; otherwise it unlocks the fields for a new or edited book.
		/// </summary>
		private void buttonNewBook_Click(object sender, EventArgs e)
		{
			bool bEnable = BookEditingActive;
			// Validation happens only on save: id required, unused unless editing, and title
			// required; a failed check returns while still in edit mode.
			if (bEnable && !_ClickedCancel)
			{
				if (textBoxBookId.Text.Trim().Length == 0)
				{
					_ = TranslationMessageBox.Show("MSG_ENTER_BOOK_ID", "MSG_TITLE_NO_BOOK_ID");
					return;
				}
				if (!_Edit && null != _Data[textBoxBookId.Text.Trim()])
				{
					_ = TranslationMessageBox.Show("MSG_ENTER_OTHER_BOOK_ID", "MSG_TITLE_BOOK_ID_EXISTING");
					return;
				}
				if (textBoxTitle.Text.Trim().Length == 0)
				{
					_ = TranslationMessageBox.Show("MSG_ENTER_BOOK_TITLE", "MSG_TITLE_NO_BOOK_TITLE");
					return;
				}
			}

			// All fields take the read-only state bEnable, so a save locks them and entering edit
			// mode unlocks them.
			textBoxBookId.ReadOnly = textBoxAuthor.ReadOnly = textBoxInfo.ReadOnly = textBoxReference.ReadOnly = textBoxTitle.ReadOnly = bEnable;
			buttonEditBook.Visible = buttonRentBook.Visible = bEnable;
			buttonCancelBook.Visible = !bEnable;
			buttonBookHistory.Visible = bEnable;
			buttonNewBook.Text = Localization.Translation(bEnable ? "B_NEW_BOOK" : "_SAVE");
			// BookEditingActive is read after the fields changed, so it already gives the new mode
			// here.
			buttonDeleteBook.Text = Localization.Translation(BookEditingActive ? "B_ONLINE_DATA" : buttonDeleteBook.LanguageKey);
			pictureBoxCover.Visible = !BookEditingActive;
			enableItemSelection(bEnable);

			if (!_ClickedCancel)
			{
				if (bEnable)
				{
					// The saved id is kept both to reselect the book and as the start for the next
					// free id, e.g. "17" gives 17, "A17" gives null.
					_LastEditedId = textBoxBookId.Text.Trim();
					lastNewBookNumber = int.TryParse(_LastEditedId, out int num) ? num : (int?)null;
					LocalizationForm.AVDB.AddBook(_LastEditedId, textBoxTitle.Text, textBoxAuthor.Text, textBoxReference.Text, Program.MultilineTextboxToString(textBoxInfo.Text), _Edit);
					_Edit = false;
				}
				else
				{
					if (!_Edit)
					{
						// A new book gets the first free id from the last saved number, or from 1
						// when there is none.
						int freeNumber = lastNewBookNumber == null ? 1 : (int)lastNewBookNumber;
						textBoxBookId.Text = LocalizationForm.AVDB.NextFreeBookId(freeNumber);
						textBoxReference.Text = textBoxAuthor.Text = textBoxTitle.Text = textBoxInfo.Text = textBoxRentedTo.Text = string.Empty;
						// During entry of a new book the author label announces that an ISBN may
						// be typed there.
						Localization.SetKeyedText(labelAutor, "_AUTHOR_ISBN_COLON");
						pictureBoxCover.Image = null;
					}
					textBoxAuthor.Focus();
				}
			}
			// Leaving edit mode refreshes with _KeepSelection so the fields are refilled from the
			// stored record, which also undoes edits on Cancel.
			if (bEnable)
			{
				_Edit = false;
				_KeepSelection = true;
				textBoxSearch.Focus();
				updateView();
				// Cleared only after updateView, which reads it to skip refiltering.
				_ClickedCancel = false;
				labelAutor.Text = Localization.Translation(labelAutor.LanguageKey);
			}
		}

		private void buttonEditBook_Click(object sender, EventArgs e)
		{
			_Edit = true;
			// With _Edit set, the toggle keeps the current field values instead of clearing them.
			buttonNewBook_Click(null, null);
		}

		private void buttonCancelBook_Click(object sender, EventArgs e)
		{
			_ClickedCancel = true;
			buttonNewBook_Click(null, null);
		}

		private void buttonNewReader_Click(object sender, EventArgs e)
		{
			bool bEnable = !textBoxReaderId.ReadOnly;
			if (bEnable && !_ClickedCancel)
			{
				if (textBoxReaderId.Text.Trim().Length == 0)
				{
					_ = TranslationMessageBox.Show("MSG_ENTER_READER_ID", "MSG_TITLE_NO_READER_ID");
					return;
				}
				// Same validation as for books: id required, unused unless editing, and a name
				// required.
				if (!_Edit && null != _Data[textBoxReaderId.Text.Trim()])
				{
					_ = TranslationMessageBox.Show("MSG_ENTER_OTHER_READER_ID", "MSG_TITLE_READER_ID_EXISTING");
					return;
				}
				if (textBoxName.Text.Trim().Length == 0)
				{
					_ = TranslationMessageBox.Show("MSG_ENTER_NAME", "MSG_TITLE_NO_NAME");
					return;
				}
			}
			textBoxReaderId.ReadOnly = textBoxContact.ReadOnly = textBoxName.ReadOnly = bEnable;
			buttonDeleteReader.Visible = buttonEditReader.Visible = buttonRentReader.Visible = bEnable;
			buttonCancelReader.Visible = !bEnable;
			buttonReaderHistory.Visible = bEnable;
			// Entering edit mode empties and disables the rented-books list.
			if (!bEnable) { listViewBooks.Items.Clear(); }
			listViewBooks.Enabled = bEnable;
			buttonNewReader.Text = Localization.Translation(bEnable ? "B_NEW_READER" : "_SAVE");
			enableItemSelection(bEnable);

			if (!_ClickedCancel)
			{
				if (bEnable)
				{
					_LastEditedId = textBoxReaderId.Text.Trim();
					// Parsed from the whole saved id, so it is set only when that id is all
					// digits.
					lastNewReaderNumber = int.TryParse(_LastEditedId, out int num) ? num : (int?)null;
					LocalizationForm.AVDB.AddReader(_LastEditedId, textBoxName.Text, Program.MultilineTextboxToString(textBoxContact.Text), _Edit);
					_Edit = false;
				}
				else
				{
					if (!_Edit)
					{
						int id = lastNewReaderNumber == null ? 1 : (int)lastNewReaderNumber;
						// Counts up from the start number until the prefixed id is unused, e.g.
						// with 5 and 6 taken, a start of 5 yields 7.
						while (_Data[$"{AlterVerwalterDatabase.ReaderPrefix}{id}"] != null) { id++; }

						textBoxReaderId.Text = $"{AlterVerwalterDatabase.ReaderPrefix}{id}";
						textBoxContact.Text = textBoxName.Text = string.Empty;
					}
					textBoxName.Focus();
				}
			}
			else
			{
				_Edit = false;
				_ClickedCancel = false;
				_KeepSelection = true;
				textBoxSearch.Focus();
				updateView();
			}
		}

		private void buttonCancelReader_Click(object sender, EventArgs e)
		{
			_ClickedCancel = true;
			buttonNewReader_Click(null, null);
		}

		/// <summary>
		/// Locks the list and the mode switch while editing so the record under edit cannot change.
		/// </summary>
		private void enableItemSelection(bool bEnable)
		{
			listView1.Enabled =
			radioButtonBooks.Enabled =
			radioButtonReader.Enabled = bEnable;
		}

		private void buttonEditReader_Click(object sender, EventArgs e)
		{
			_Edit = true;
			buttonNewReader_Click(null, null);
		}

		private void sortBooks(int nColumn)
		{
			if (nColumn == mnLastClickedColumnBook)
			{
				mbAscendingBook = !mbAscendingBook;
			}
			else
			{
				mbAscendingBook = true;
			}
			Comparer.SortType t;
			// Column 0 is the book number, 1 the title and the rest dates; assigning the sorter
			// sorts the list at once.
			switch (nColumn)
			{
				case 0: t = Comparer.SortType.Number; break;
				case 1: t = Comparer.SortType.String; break;
				default: t = Comparer.SortType.Date; break;
			}
			listViewBooks.ListViewItemSorter = new ListViewItemComparer(nColumn, t, mbAscendingBook);
		}

		private void listViewBooks_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// As in the main list, the rows start ascending by column 0, so a first click there
			// reverses them.
			if (mnLastClickedColumnBook < 0) { mnLastClickedColumnBook = 0; }
			sortBooks(e.Column);
			mnLastClickedColumnBook = e.Column;
		}

		private void listViewBooks_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Prolong and Return need a selected rent.
			buttonReaderProlong.Enabled = buttonReaderUnrent.Enabled = (listViewBooks.SelectedItems.Count > 0);
		}

		private void buttonReaderUnrent_Click(object sender, EventArgs e)
		{
			// Column 0 of the selected rent is the book number.
			Program.openUnrentBook(true, listViewBooks.SelectedItems[0].Text);
		}

		private void buttonReaderProlong_Click(object sender, EventArgs e)
		{
			Program.openProlongBook(true, listViewBooks.SelectedItems[0].Text);
		}

		private void buttonRentReader_Click(object sender, EventArgs e)
		{
			// The rent dialog is opened with the reader filled in and the book left open.
			Program.openRentBook(true, textBoxReaderId.Text, null);
		}

		private void buttonRentBook_Click(object sender, EventArgs e)
		{
			Program.openRentBook(true, null, textBoxBookId.Text);
		}

		private void buttonBookUnrent_Click(object sender, EventArgs e)
		{
			Program.openUnrentBook(true, textBoxBookId.Text);
		}

		private void buttonBookProlong_Click(object sender, EventArgs e)
		{
			Program.openProlongBook(true, textBoxBookId.Text);
		}

		private void buttonBookHistory_Click(object sender, EventArgs e)
		{
			Program.openReportView(true).showBookHistory(textBoxTitle.Text);
		}
		#endregion
		#region external information

		/// <summary>
		/// Stores the id for updateView; if the mode must change, checking the radio button raises
		/// the mode switch, which runs updateView and selects the book.
		/// </summary>
		internal void selectBook(string id)
		{
			_LastEditedId = id;
			if (radioButtonBooks.Checked)
			{
				updateView();
			}
			else
			{
				radioButtonBooks.Checked = true;
			}
		}

		internal void selectReader(string id)
		{
			_LastEditedId = id;
			if (radioButtonReader.Checked)
			{
				updateView();
			}
			else
			{
				radioButtonReader.Checked = true;
			}
		}
		#endregion

		private void buttonReaderHistory_Click(object sender, EventArgs e)
		{
			Program.openReportView(true).showBookHistory(textBoxName.Text);
		}

		private void buttonEmptyFilterBox_Click(object sender, EventArgs e)
		{
			textBoxSearch.Text = string.Empty;
			textBoxSearch.Focus();
		}

		public override void SetStartFocus() { textBoxSearch.Focus(); }
		private void textBoxAuthor_Leave(object sender, EventArgs e)
		{
			// The lookup runs only when focus moved on to a text box.
			if (FocusedControl is TextBox)
			{
				GetSomeOnlineData();
			}
		}

		private void DatenView_KeyDown(object sender, KeyEventArgs args)
		{
			if (sender == textBoxAuthor && args.KeyCode == Keys.Return)
			{
				args.Handled = true;
				GetSomeOnlineData();
			}
		}

		/// <summary>
		/// The lookup runs only in book edit mode and when an ISBN can be extracted from the author
		/// box; it blocks the UI thread while a busy overlay runs on its own thread, and fills the
		/// fields only when the result is valid.
		/// </summary>
		private void GetSomeOnlineData()
		{
			string isbn = OnlineData.IsbnExtraction(textBoxAuthor.Text);
			if (BookEditingActive && isbn != null)
			{
				Thread busy = BusyOverlay.DisplayBusyOverlay(this);
				OnlineData data = new OnlineData(isbn, this);
				if (data.Valid)
				{
					textBoxAuthor.Text = data.Author;
					textBoxTitle.Text = data.Title;
					textBoxInfo.Text = data.Info;
				}
				BusyOverlay.CloseBusyOverlay(busy);
			}
		}
		private void buttonPrint_Click(object sender, EventArgs e)
		{
			ShowPrintPanel();
		}

		private void ShowPrintPanel()
		{
			panelPrint.Visible = true;
			panelPrint.Dock = DockStyle.Fill;
			panelBook.Visible = panelReader.Visible = false;
		}

		private void CancelPrintPanel()
		{
			// Restores the details panel that matches the current mode.
			panelBook.Visible = radioButtonBooks.Checked;
			panelReader.Visible = radioButtonReader.Checked;
			panelPrint.Visible = false;
		}

		private void buttonPrintAll_Click(object sender, EventArgs e)
		{
			PrintListView(false);
		}

		/// <summary>
		/// Builds a separate list with more columns than the screen shows, taking rows in display
		/// order; reading Items[i] of the virtual list fetches each row through
		/// RetrieveVirtualItem.
		/// </summary>
		private void PrintListView(bool selectionOnly)
		{
			string title;
			System.Windows.Forms.ListView print = new System.Windows.Forms.ListView();
			if (radioButtonReader.Checked)
			{
				title = radioButtonReader.Text;
				print.Columns.Add("#");
				print.Columns.Add(new LocalizationColumnHeader("_NAME"));
				print.Columns.Add(new LocalizationColumnHeader("_DESCRIPTION"));
				print.Columns.Add(new LocalizationColumnHeader("_RENTED_BOOKS"));

				for (int i = 0; i < listView1.VirtualListSize; i++)
				{
					ListViewItem item = listView1.Items[i];
					if (!selectionOnly || item.Selected)
					{
						SingleData reader = _AvailableData[i];
						string books = string.Empty;
						foreach (SingleData rent in LocalizationForm.AVDB.GetCurrentBookRentsOf(reader.Id))
						{
							string bookNr = rent["Buchnummer"];
							SingleData book = LocalizationForm.AVDB.Books[bookNr];
							if (book != null)
							{
								if (books.Length > 0) { books += Environment.NewLine; }
								string info = string.Format("{0}: {1}, {2} -> {3}", bookNr, book["Titel"], rent["Verleihdatum"], rent["Sollrueckgabe"]);
								// Overdue rents are wrapped in "@!" and "@-!" markers inside the
								// text.
								if (AlterVerwalterDatabase.IsDateOverdue(rent["Sollrueckgabe"])) { info = "@!" + info + "@-!"; }
								books += info;
							}
						}
						List<string> names = new List<string> { reader.Id, reader["Name"], Program.multilineStringToTextbox(reader["Bemerkung"]), books };
						print.Items.Add(new ListViewItem(names.ToArray()));
					}
				}
				// The rows were already filtered here, so the print dialog must not filter by
				// selection again.
				selectionOnly = false;
			}
			else if (radioButtonBooks.Checked)
			{
				title = radioButtonBooks.Text;
				print.Columns.Add("#");
				print.Columns.Add(new LocalizationColumnHeader("_AUTHOR"));
				print.Columns.Add(new LocalizationColumnHeader("_TITLE"));
				print.Columns.Add(new LocalizationColumnHeader("_KEYWORDS"));
				print.Columns.Add(new LocalizationColumnHeader("_RENTED_TO"));
				print.Columns.Add(new LocalizationColumnHeader("_INFO"));

				for (int i = 0; i < listView1.VirtualListSize; i++)
				{
					ListViewItem item = listView1.Items[i];
					if (!selectionOnly || item.Selected)
					{
						SingleData book = _AvailableData[i];
						SingleData rentedTo = LocalizationForm.AVDB.GetRenterOf(book.Id);
						List<string> names = new List<string> { book.Id, book["Autor"], book["Titel"], book["Schlagworte"], rentedTo != null ? rentedTo["Name"] : string.Empty, Program.multilineStringToTextbox(book["Info"]) };
						print.Items.Add(new ListViewItem(names.ToArray()));
					}
				}
				selectionOnly = false;
			}
			else
			{
				title = radioButtonReader.Text;
				// With neither mode checked the on-screen list is passed with the original
				// selection flag.
				print = listView1;
			}
			Program.openPrintExportDialog("Data", print, title, selectionOnly);
		}

		private void buttonPrintCancel_Click(object sender, EventArgs e)
		{
			CancelPrintPanel();
		}

		private void buttonPrintSelection_Click(object sender, EventArgs e)
		{
			PrintListView(true);
		}

		private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		{

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			listView1 = new System.Windows.Forms.ListView();
			groupBox1 = new LocalizationGroupBox();
			panelPrint = new TableLayoutPanel();
			buttonPrintAll = new LocalizationButton();
			buttonPrintSelection = new LocalizationButton();
			buttonPrintCancel = new LocalizationButton();
			labelPrintAll = new LocalizationLabel();
			labelPrintSelection = new LocalizationLabel();
			panelReader = new System.Windows.Forms.Panel();
			buttonReaderHistory = new LocalizationButton();
			buttonReaderProlong = new LocalizationButton();
			buttonReaderUnrent = new LocalizationButton();
			buttonCancelReader = new LocalizationButton();
			buttonRentReader = new LocalizationButton();
			listViewBooks = new System.Windows.Forms.ListView();
			columnHeaderId = new LocalizationColumnHeader();
			columnHeaderTitle = new LocalizationColumnHeader();
			columnHeaderDayRent = new LocalizationColumnHeader();
			columnHeaderDayBack = new LocalizationColumnHeader();
			buttonNewReader = new LocalizationButton();
			buttonEditReader = new LocalizationButton();
			buttonDeleteReader = new LocalizationButton();
			label6 = new LocalizationLabel();
			textBoxContact = new System.Windows.Forms.TextBox();
			label7 = new LocalizationLabel();
			textBoxName = new System.Windows.Forms.TextBox();
			label9 = new LocalizationLabel();
			textBoxReaderId = new System.Windows.Forms.TextBox();
			label10 = new LocalizationLabel();
			panelBook = new System.Windows.Forms.Panel();
			pictureBoxCover = new PictureBox();
			buttonBookProlong = new LocalizationButton();
			buttonBookHistory = new LocalizationButton();
			buttonBookUnrent = new LocalizationButton();
			label8 = new LocalizationLabel();
			textBoxRentedTo = new System.Windows.Forms.TextBox();
			buttonCancelBook = new LocalizationButton();
			buttonRentBook = new LocalizationButton();
			buttonNewBook = new LocalizationButton();
			buttonEditBook = new LocalizationButton();
			buttonDeleteBook = new LocalizationButton();
			textBoxInfo = new System.Windows.Forms.TextBox();
			label5 = new LocalizationLabel();
			textBoxReference = new System.Windows.Forms.TextBox();
			label4 = new LocalizationLabel();
			textBoxAuthor = new System.Windows.Forms.TextBox();
			labelAutor = new LocalizationLabel();
			textBoxTitle = new System.Windows.Forms.TextBox();
			label2 = new LocalizationLabel();
			textBoxBookId = new System.Windows.Forms.TextBox();
			label1 = new LocalizationLabel();
			splitContainer1 = new System.Windows.Forms.SplitContainer();
			timer1 = new System.Windows.Forms.Timer(components);
			buttonPrint = new LocalizationButton();
			radioButtonReader = new LocalizationRadioButton();
			radioButtonBooks = new LocalizationRadioButton();
			textBoxSearch = new System.Windows.Forms.TextBox();
			buttonEmptyFilterBox = new LocalizationButton();
			groupBox1.SuspendLayout();
			panelPrint.SuspendLayout();
			panelReader.SuspendLayout();
			panelBook.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxCover).BeginInit();
			((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			SuspendLayout();
			// 
			// listView1
			// 
			listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			listView1.FullRowSelect = true;
			listView1.HideSelection = false;
			listView1.Location = new System.Drawing.Point(0, 0);
			listView1.Name = "listView1";
			listView1.Size = new System.Drawing.Size(526, 208);
			listView1.TabIndex = 0;
			listView1.UseCompatibleStateImageBehavior = false;
			listView1.View = System.Windows.Forms.View.Details;
			listView1.VirtualMode = true;
			listView1.ColumnClick += listView1_ColumnClick;
			listView1.RetrieveVirtualItem += listView1_RetrieveVirtualItem;
			listView1.SelectedIndexChanged += listView1_SelectedIndexChanged;
			listView1.VirtualItemsSelectionRangeChanged += listView1_VirtualItemsSelectionRangeChanged;
			// 
			// groupBox1
			// 
			groupBox1.BackColor = System.Drawing.SystemColors.Control;
			groupBox1.Controls.Add(panelPrint);
			groupBox1.Controls.Add(panelReader);
			groupBox1.Controls.Add(panelBook);
			groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBox1.LanguageKey = null;
			groupBox1.Location = new System.Drawing.Point(0, 0);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(526, 323);
			groupBox1.TabIndex = 4;
			groupBox1.TabStop = false;
			groupBox1.Text = "Details";
			// 
			// panelPrint
			// 
			panelPrint.ColumnCount = 2;
			panelPrint.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			panelPrint.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			panelPrint.Controls.Add(buttonPrintAll, 1, 0);
			panelPrint.Controls.Add(buttonPrintSelection, 0, 0);
			panelPrint.Controls.Add(buttonPrintCancel, 1, 2);
			panelPrint.Controls.Add(labelPrintAll, 1, 1);
			panelPrint.Controls.Add(labelPrintSelection, 0, 1);
			panelPrint.Location = new System.Drawing.Point(181, 260);
			panelPrint.Name = "panelPrint";
			panelPrint.RowCount = 3;
			panelPrint.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			panelPrint.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			panelPrint.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			panelPrint.Size = new System.Drawing.Size(240, 148);
			panelPrint.TabIndex = 0;
			panelPrint.Visible = false;
			// 
			// buttonPrintAll
			// 
			buttonPrintAll.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			buttonPrintAll.BackgroundImage = LiLA.Properties.Resources.print_save_1;
			buttonPrintAll.BackgroundImageLayout = ImageLayout.Center;
			buttonPrintAll.LanguageKey = "";
			buttonPrintAll.Location = new System.Drawing.Point(147, 7);
			buttonPrintAll.Name = "buttonPrintAll";
			buttonPrintAll.Size = new System.Drawing.Size(65, 44);
			buttonPrintAll.TabIndex = 1;
			buttonPrintAll.UseVisualStyleBackColor = true;
			buttonPrintAll.Click += buttonPrintAll_Click;
			// 
			// buttonPrintSelection
			// 
			buttonPrintSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
			buttonPrintSelection.BackgroundImage = LiLA.Properties.Resources.print_save_1;
			buttonPrintSelection.BackgroundImageLayout = ImageLayout.Center;
			buttonPrintSelection.LanguageKey = "";
			buttonPrintSelection.Location = new System.Drawing.Point(27, 7);
			buttonPrintSelection.Name = "buttonPrintSelection";
			buttonPrintSelection.Size = new System.Drawing.Size(65, 44);
			buttonPrintSelection.TabIndex = 0;
			buttonPrintSelection.UseVisualStyleBackColor = true;
			buttonPrintSelection.Click += buttonPrintSelection_Click;
			// 
			// buttonPrintCancel
			// 
			buttonPrintCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			buttonPrintCancel.LanguageKey = "B_CANCEL";
			buttonPrintCancel.Location = new System.Drawing.Point(162, 118);
			buttonPrintCancel.Margin = new Padding(3, 3, 3, 7);
			buttonPrintCancel.Name = "buttonPrintCancel";
			buttonPrintCancel.Size = new System.Drawing.Size(75, 23);
			buttonPrintCancel.TabIndex = 2;
			buttonPrintCancel.Text = "Abbrechen";
			buttonPrintCancel.UseVisualStyleBackColor = true;
			buttonPrintCancel.Click += buttonPrintCancel_Click;
			// 
			// labelPrintAll
			// 
			labelPrintAll.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			labelPrintAll.LanguageKey = "L_PRINT_ALL";
			labelPrintAll.Location = new System.Drawing.Point(131, 54);
			labelPrintAll.Name = "labelPrintAll";
			labelPrintAll.Size = new System.Drawing.Size(98, 54);
			labelPrintAll.TabIndex = 32;
			labelPrintAll.Text = "Komplette Liste drucken";
			labelPrintAll.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelPrintSelection
			// 
			labelPrintSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top));
			labelPrintSelection.LanguageKey = "L_PRINT_SELECTION";
			labelPrintSelection.Location = new System.Drawing.Point(3, 54);
			labelPrintSelection.Name = "labelPrintSelection";
			labelPrintSelection.Size = new System.Drawing.Size(114, 54);
			labelPrintSelection.TabIndex = 33;
			labelPrintSelection.Text = "Nur ausgewählte Einträge drucken";
			labelPrintSelection.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelReader
			// 
			panelReader.Controls.Add(buttonReaderHistory);
			panelReader.Controls.Add(buttonReaderProlong);
			panelReader.Controls.Add(buttonReaderUnrent);
			panelReader.Controls.Add(buttonCancelReader);
			panelReader.Controls.Add(buttonRentReader);
			panelReader.Controls.Add(listViewBooks);
			panelReader.Controls.Add(buttonNewReader);
			panelReader.Controls.Add(buttonEditReader);
			panelReader.Controls.Add(buttonDeleteReader);
			panelReader.Controls.Add(label6);
			panelReader.Controls.Add(textBoxContact);
			panelReader.Controls.Add(label7);
			panelReader.Controls.Add(textBoxName);
			panelReader.Controls.Add(label9);
			panelReader.Controls.Add(textBoxReaderId);
			panelReader.Controls.Add(label10);
			panelReader.Location = new System.Drawing.Point(354, 19);
			panelReader.Name = "panelReader";
			panelReader.Size = new System.Drawing.Size(564, 225);
			panelReader.TabIndex = 2;
			panelReader.Visible = false;
			// 
			// buttonReaderHistory
			// 
			buttonReaderHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			buttonReaderHistory.LanguageKey = "B_HISTORY";
			buttonReaderHistory.Location = new System.Drawing.Point(405, 195);
			buttonReaderHistory.Name = "buttonReaderHistory";
			buttonReaderHistory.Size = new System.Drawing.Size(75, 23);
			buttonReaderHistory.TabIndex = 8;
			buttonReaderHistory.Text = "Historie";
			buttonReaderHistory.UseVisualStyleBackColor = true;
			buttonReaderHistory.Click += buttonReaderHistory_Click;
			// 
			// buttonReaderProlong
			// 
			buttonReaderProlong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonReaderProlong.Enabled = false;
			buttonReaderProlong.LanguageKey = "B_EXTEND";
			buttonReaderProlong.Location = new System.Drawing.Point(486, 124);
			buttonReaderProlong.Name = "buttonReaderProlong";
			buttonReaderProlong.Size = new System.Drawing.Size(75, 23);
			buttonReaderProlong.TabIndex = 4;
			buttonReaderProlong.Text = "Verlängern";
			buttonReaderProlong.UseVisualStyleBackColor = true;
			buttonReaderProlong.Click += buttonReaderProlong_Click;
			// 
			// buttonReaderUnrent
			// 
			buttonReaderUnrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonReaderUnrent.Enabled = false;
			buttonReaderUnrent.LanguageKey = "B_RETURN";
			buttonReaderUnrent.Location = new System.Drawing.Point(486, 95);
			buttonReaderUnrent.Name = "buttonReaderUnrent";
			buttonReaderUnrent.Size = new System.Drawing.Size(75, 23);
			buttonReaderUnrent.TabIndex = 3;
			buttonReaderUnrent.Text = "Rückgabe";
			buttonReaderUnrent.UseVisualStyleBackColor = true;
			buttonReaderUnrent.Click += buttonReaderUnrent_Click;
			// 
			// buttonCancelReader
			// 
			buttonCancelReader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			buttonCancelReader.LanguageKey = "B_CANCEL";
			buttonCancelReader.Location = new System.Drawing.Point(486, 195);
			buttonCancelReader.Name = "buttonCancelReader";
			buttonCancelReader.Size = new System.Drawing.Size(75, 23);
			buttonCancelReader.TabIndex = 9;
			buttonCancelReader.Text = "Abbrechen";
			buttonCancelReader.UseVisualStyleBackColor = true;
			buttonCancelReader.Visible = false;
			buttonCancelReader.Click += buttonCancelReader_Click;
			// 
			// buttonRentReader
			// 
			buttonRentReader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			buttonRentReader.LanguageKey = "B_RENT_BOOK";
			buttonRentReader.Location = new System.Drawing.Point(486, 195);
			buttonRentReader.Name = "buttonRentReader";
			buttonRentReader.Size = new System.Drawing.Size(75, 23);
			buttonRentReader.TabIndex = 14;
			buttonRentReader.Text = "Ausleihen";
			buttonRentReader.UseVisualStyleBackColor = true;
			buttonRentReader.Click += buttonRentReader_Click;
			// 
			// listViewBooks
			// 
			listViewBooks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			listViewBooks.Columns.AddRange(new ColumnHeader[] { columnHeaderId, columnHeaderTitle, columnHeaderDayRent, columnHeaderDayBack });
			listViewBooks.FullRowSelect = true;
			listViewBooks.HideSelection = false;
			listViewBooks.Location = new System.Drawing.Point(78, 92);
			listViewBooks.Name = "listViewBooks";
			listViewBooks.Size = new System.Drawing.Size(401, 97);
			listViewBooks.TabIndex = 2;
			listViewBooks.UseCompatibleStateImageBehavior = false;
			listViewBooks.View = System.Windows.Forms.View.Details;
			listViewBooks.ColumnClick += listViewBooks_ColumnClick;
			listViewBooks.SelectedIndexChanged += listViewBooks_SelectedIndexChanged;
			// 
			// columnHeaderId
			// 
			columnHeaderId.LanguageKey = null;
			columnHeaderId.Text = "#";
			// 
			// columnHeaderTitle
			// 
			columnHeaderTitle.LanguageKey = "_TITLE";
			columnHeaderTitle.Text = "Titel";
			// 
			// columnHeaderDayRent
			// 
			columnHeaderDayRent.LanguageKey = "_RENTED_ON";
			columnHeaderDayRent.Text = "verliehen am";
			// 
			// columnHeaderDayBack
			// 
			columnHeaderDayBack.LanguageKey = "_RETURN_DUE";
			columnHeaderDayBack.Text = "Soll-Rückgabe";
			// 
			// buttonNewReader
			// 
			buttonNewReader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonNewReader.LanguageKey = "B_NEW_READER";
			buttonNewReader.Location = new System.Drawing.Point(78, 195);
			buttonNewReader.Name = "buttonNewReader";
			buttonNewReader.Size = new System.Drawing.Size(75, 23);
			buttonNewReader.TabIndex = 5;
			buttonNewReader.Text = "Neuer Leser";
			buttonNewReader.UseVisualStyleBackColor = true;
			buttonNewReader.Click += buttonNewReader_Click;
			// 
			// buttonEditReader
			// 
			buttonEditReader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonEditReader.LanguageKey = "B_EDIT";
			buttonEditReader.Location = new System.Drawing.Point(240, 195);
			buttonEditReader.Name = "buttonEditReader";
			buttonEditReader.Size = new System.Drawing.Size(75, 23);
			buttonEditReader.TabIndex = 7;
			buttonEditReader.Text = "Bearbeiten";
			buttonEditReader.UseVisualStyleBackColor = true;
			buttonEditReader.Click += buttonEditReader_Click;
			// 
			// buttonDeleteReader
			// 
			buttonDeleteReader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonDeleteReader.LanguageKey = "B_DELETE";
			buttonDeleteReader.Location = new System.Drawing.Point(159, 195);
			buttonDeleteReader.Name = "buttonDeleteReader";
			buttonDeleteReader.Size = new System.Drawing.Size(75, 23);
			buttonDeleteReader.TabIndex = 6;
			buttonDeleteReader.Text = "Löschen";
			buttonDeleteReader.UseVisualStyleBackColor = true;
			buttonDeleteReader.Click += buttonDeleteItem_Click;
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.LanguageKey = "L_RENTED_BOOKS";
			label6.Location = new System.Drawing.Point(3, 95);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(63, 13);
			label6.TabIndex = 8;
			label6.Text = "Leihbücher:";
			// 
			// textBoxContact
			// 
			textBoxContact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			textBoxContact.Location = new System.Drawing.Point(78, 66);
			textBoxContact.Name = "textBoxContact";
			textBoxContact.ReadOnly = true;
			textBoxContact.Size = new System.Drawing.Size(483, 20);
			textBoxContact.TabIndex = 1;
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.LanguageKey = "L_DESCRIPTION_COLON";
			label7.Location = new System.Drawing.Point(3, 69);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(64, 13);
			label7.TabIndex = 6;
			label7.Text = "Bemerkung:";
			// 
			// textBoxName
			// 
			textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			textBoxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			textBoxName.Location = new System.Drawing.Point(78, 34);
			textBoxName.Name = "textBoxName";
			textBoxName.ReadOnly = true;
			textBoxName.Size = new System.Drawing.Size(483, 26);
			textBoxName.TabIndex = 0;
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label9.LanguageKey = null;
			label9.Location = new System.Drawing.Point(3, 37);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(55, 20);
			label9.TabIndex = 2;
			label9.Text = "Name:";
			// 
			// textBoxReaderId
			// 
			textBoxReaderId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			textBoxReaderId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			textBoxReaderId.Location = new System.Drawing.Point(486, 3);
			textBoxReaderId.Name = "textBoxReaderId";
			textBoxReaderId.ReadOnly = true;
			textBoxReaderId.Size = new System.Drawing.Size(75, 26);
			textBoxReaderId.TabIndex = 1;
			textBoxReaderId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label10
			// 
			label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			label10.AutoSize = true;
			label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label10.LanguageKey = null;
			label10.Location = new System.Drawing.Point(447, 6);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(33, 20);
			label10.TabIndex = 0;
			label10.Text = "Nr.:";
			// 
			// panelBook
			// 
			panelBook.Controls.Add(pictureBoxCover);
			panelBook.Controls.Add(buttonBookProlong);
			panelBook.Controls.Add(buttonBookHistory);
			panelBook.Controls.Add(buttonBookUnrent);
			panelBook.Controls.Add(label8);
			panelBook.Controls.Add(textBoxRentedTo);
			panelBook.Controls.Add(buttonCancelBook);
			panelBook.Controls.Add(buttonRentBook);
			panelBook.Controls.Add(buttonNewBook);
			panelBook.Controls.Add(buttonEditBook);
			panelBook.Controls.Add(buttonDeleteBook);
			panelBook.Controls.Add(textBoxInfo);
			panelBook.Controls.Add(label5);
			panelBook.Controls.Add(textBoxReference);
			panelBook.Controls.Add(label4);
			panelBook.Controls.Add(textBoxAuthor);
			panelBook.Controls.Add(labelAutor);
			panelBook.Controls.Add(textBoxTitle);
			panelBook.Controls.Add(label2);
			panelBook.Controls.Add(textBoxBookId);
			panelBook.Controls.Add(label1);
			panelBook.Location = new System.Drawing.Point(6, 25);
			panelBook.Name = "panelBook";
			panelBook.Size = new System.Drawing.Size(457, 229);
			panelBook.TabIndex = 1;
			panelBook.Visible = false;
			// 
			// pictureBoxCover
			// 
			pictureBoxCover.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
			pictureBoxCover.Location = new System.Drawing.Point(6, 138);
			pictureBoxCover.Name = "pictureBoxCover";
			pictureBoxCover.Size = new System.Drawing.Size(65, 84);
			pictureBoxCover.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBoxCover.TabIndex = 16;
			pictureBoxCover.TabStop = false;
			// 
			// buttonBookProlong
			// 
			buttonBookProlong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonBookProlong.Enabled = false;
			buttonBookProlong.LanguageKey = "B_EXTEND";
			buttonBookProlong.Location = new System.Drawing.Point(298, 90);
			buttonBookProlong.Name = "buttonBookProlong";
			buttonBookProlong.Size = new System.Drawing.Size(75, 23);
			buttonBookProlong.TabIndex = 5;
			buttonBookProlong.Text = "Verlängern";
			buttonBookProlong.UseVisualStyleBackColor = true;
			buttonBookProlong.Click += buttonBookProlong_Click;
			// 
			// buttonBookHistory
			// 
			buttonBookHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			buttonBookHistory.LanguageKey = "B_HISTORY";
			buttonBookHistory.Location = new System.Drawing.Point(298, 199);
			buttonBookHistory.Name = "buttonBookHistory";
			buttonBookHistory.Size = new System.Drawing.Size(75, 23);
			buttonBookHistory.TabIndex = 11;
			buttonBookHistory.Text = "Historie";
			buttonBookHistory.UseVisualStyleBackColor = true;
			buttonBookHistory.Click += buttonBookHistory_Click;
			// 
			// buttonBookUnrent
			// 
			buttonBookUnrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonBookUnrent.Enabled = false;
			buttonBookUnrent.LanguageKey = "B_RETURN";
			buttonBookUnrent.Location = new System.Drawing.Point(379, 90);
			buttonBookUnrent.Name = "buttonBookUnrent";
			buttonBookUnrent.Size = new System.Drawing.Size(75, 23);
			buttonBookUnrent.TabIndex = 6;
			buttonBookUnrent.Text = "Rückgabe";
			buttonBookUnrent.UseVisualStyleBackColor = true;
			buttonBookUnrent.Click += buttonBookUnrent_Click;
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.LanguageKey = "_RENTED_TO_COLON";
			label8.Location = new System.Drawing.Point(3, 95);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(68, 13);
			label8.TabIndex = 15;
			label8.Text = "verliehen an:";
			// 
			// textBoxRentedTo
			// 
			textBoxRentedTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			textBoxRentedTo.Location = new System.Drawing.Point(78, 92);
			textBoxRentedTo.Name = "textBoxRentedTo";
			textBoxRentedTo.ReadOnly = true;
			textBoxRentedTo.Size = new System.Drawing.Size(214, 20);
			textBoxRentedTo.TabIndex = 4;
			// 
			// buttonCancelBook
			// 
			buttonCancelBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			buttonCancelBook.LanguageKey = "B_CANCEL";
			buttonCancelBook.Location = new System.Drawing.Point(379, 199);
			buttonCancelBook.Name = "buttonCancelBook";
			buttonCancelBook.Size = new System.Drawing.Size(75, 23);
			buttonCancelBook.TabIndex = 12;
			buttonCancelBook.Text = "Abbrechen";
			buttonCancelBook.UseVisualStyleBackColor = true;
			buttonCancelBook.Visible = false;
			buttonCancelBook.Click += buttonCancelBook_Click;
			// 
			// buttonRentBook
			// 
			buttonRentBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			buttonRentBook.LanguageKey = "B_RENT_BOOK";
			buttonRentBook.Location = new System.Drawing.Point(379, 199);
			buttonRentBook.Name = "buttonRentBook";
			buttonRentBook.Size = new System.Drawing.Size(75, 23);
			buttonRentBook.TabIndex = 13;
			buttonRentBook.Text = "Ausleihen";
			buttonRentBook.UseVisualStyleBackColor = true;
			buttonRentBook.Click += buttonRentBook_Click;
			// 
			// buttonNewBook
			// 
			buttonNewBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonNewBook.LanguageKey = "B_NEW_BOOK";
			buttonNewBook.Location = new System.Drawing.Point(78, 199);
			buttonNewBook.Name = "buttonNewBook";
			buttonNewBook.Size = new System.Drawing.Size(75, 23);
			buttonNewBook.TabIndex = 8;
			buttonNewBook.Text = "Neues Buch";
			buttonNewBook.UseVisualStyleBackColor = true;
			buttonNewBook.Click += buttonNewBook_Click;
			// 
			// buttonEditBook
			// 
			buttonEditBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonEditBook.LanguageKey = "B_EDIT";
			buttonEditBook.Location = new System.Drawing.Point(240, 199);
			buttonEditBook.Name = "buttonEditBook";
			buttonEditBook.Size = new System.Drawing.Size(75, 23);
			buttonEditBook.TabIndex = 10;
			buttonEditBook.Text = "Bearbeiten";
			buttonEditBook.UseVisualStyleBackColor = true;
			buttonEditBook.Click += buttonEditBook_Click;
			// 
			// buttonDeleteBook
			// 
			buttonDeleteBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonDeleteBook.LanguageKey = "B_DELETE";
			buttonDeleteBook.Location = new System.Drawing.Point(159, 199);
			buttonDeleteBook.Name = "buttonDeleteBook";
			buttonDeleteBook.Size = new System.Drawing.Size(75, 23);
			buttonDeleteBook.TabIndex = 9;
			buttonDeleteBook.Text = "Löschen";
			buttonDeleteBook.UseVisualStyleBackColor = true;
			buttonDeleteBook.Click += buttonDeleteItem_Click;
			// 
			// textBoxInfo
			// 
			textBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			textBoxInfo.Location = new System.Drawing.Point(78, 119);
			textBoxInfo.Multiline = true;
			textBoxInfo.Name = "textBoxInfo";
			textBoxInfo.ReadOnly = true;
			textBoxInfo.ScrollBars = ScrollBars.Vertical;
			textBoxInfo.Size = new System.Drawing.Size(376, 74);
			textBoxInfo.TabIndex = 7;
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.LanguageKey = "_INFO_COLON";
			label5.Location = new System.Drawing.Point(3, 122);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(28, 13);
			label5.TabIndex = 8;
			label5.Text = "Info:";
			// 
			// textBoxReference
			// 
			textBoxReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			textBoxReference.Location = new System.Drawing.Point(78, 66);
			textBoxReference.Name = "textBoxReference";
			textBoxReference.ReadOnly = true;
			textBoxReference.Size = new System.Drawing.Size(376, 20);
			textBoxReference.TabIndex = 3;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.LanguageKey = "_KEYWORDS_COLON";
			label4.Location = new System.Drawing.Point(3, 69);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(69, 13);
			label4.TabIndex = 6;
			label4.Text = "Schlagworte:";
			// 
			// textBoxAuthor
			// 
			textBoxAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			textBoxAuthor.Location = new System.Drawing.Point(78, 8);
			textBoxAuthor.Name = "textBoxAuthor";
			textBoxAuthor.ReadOnly = true;
			textBoxAuthor.Size = new System.Drawing.Size(184, 20);
			textBoxAuthor.TabIndex = 1;
			textBoxAuthor.Leave += textBoxAuthor_Leave;
			// 
			// labelAutor
			// 
			labelAutor.AutoSize = true;
			labelAutor.LanguageKey = "_AUTHOR_COLON";
			labelAutor.Location = new System.Drawing.Point(3, 11);
			labelAutor.Name = "labelAutor";
			labelAutor.Size = new System.Drawing.Size(35, 13);
			labelAutor.TabIndex = 4;
			labelAutor.Text = "Autor:";
			// 
			// textBoxTitle
			// 
			textBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			textBoxTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			textBoxTitle.Location = new System.Drawing.Point(78, 34);
			textBoxTitle.Name = "textBoxTitle";
			textBoxTitle.ReadOnly = true;
			textBoxTitle.Size = new System.Drawing.Size(376, 26);
			textBoxTitle.TabIndex = 2;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label2.LanguageKey = "_TITLE_COLON";
			label2.Location = new System.Drawing.Point(2, 37);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(42, 20);
			label2.TabIndex = 2;
			label2.Text = "Titel:";
			// 
			// textBoxBookId
			// 
			textBoxBookId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			textBoxBookId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			textBoxBookId.Location = new System.Drawing.Point(351, 3);
			textBoxBookId.Name = "textBoxBookId";
			textBoxBookId.ReadOnly = true;
			textBoxBookId.Size = new System.Drawing.Size(103, 26);
			textBoxBookId.TabIndex = 0;
			textBoxBookId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			label1.AutoSize = true;
			label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label1.LanguageKey = null;
			label1.Location = new System.Drawing.Point(312, 6);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(33, 20);
			label1.TabIndex = 0;
			label1.Text = "Nr.:";
			// 
			// splitContainer1
			// 
			splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			splitContainer1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			splitContainer1.Location = new System.Drawing.Point(12, 37);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			splitContainer1.Panel1.Controls.Add(listView1);
			splitContainer1.Panel1MinSize = 105;
			// 
			// splitContainer1.Panel2
			// 
			splitContainer1.Panel2.Controls.Add(groupBox1);
			splitContainer1.Panel2MinSize = 202;
			splitContainer1.Size = new System.Drawing.Size(526, 535);
			splitContainer1.SplitterDistance = 208;
			splitContainer1.TabIndex = 5;
			splitContainer1.SplitterMoved += splitContainer1_SplitterMoved;
			// 
			// timer1
			// 
			timer1.Enabled = true;
			timer1.Tick += new System.EventHandler(timer1_Tick);
			// 
			// buttonPrint
			// 
			buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonPrint.BackgroundImage = LiLA.Properties.Resources.print_save_1;
			buttonPrint.BackgroundImageLayout = ImageLayout.Center;
			buttonPrint.LanguageKey = "";
			buttonPrint.Location = new System.Drawing.Point(503, 9);
			buttonPrint.Name = "buttonPrint";
			buttonPrint.Size = new System.Drawing.Size(35, 23);
			buttonPrint.TabIndex = 4;
			buttonPrint.UseVisualStyleBackColor = true;
			buttonPrint.Click += buttonPrint_Click;
			// 
			// radioButtonReader
			// 
			radioButtonReader.AutoSize = true;
			radioButtonReader.Checked = true;
			radioButtonReader.LanguageKey = "_READERS";
			radioButtonReader.Location = new System.Drawing.Point(13, 12);
			radioButtonReader.Name = "radioButtonReader";
			radioButtonReader.Size = new System.Drawing.Size(65, 17);
			radioButtonReader.TabIndex = 0;
			radioButtonReader.TabStop = true;
			radioButtonReader.Text = "Readers";
			radioButtonReader.UseVisualStyleBackColor = true;
			radioButtonReader.CheckedChanged += radioButtonReader_CheckedChanged;
			// 
			// radioButtonBooks
			// 
			radioButtonBooks.AutoSize = true;
			radioButtonBooks.LanguageKey = "_BOOKS";
			radioButtonBooks.Location = new System.Drawing.Point(84, 12);
			radioButtonBooks.Name = "radioButtonBooks";
			radioButtonBooks.Size = new System.Drawing.Size(59, 17);
			radioButtonBooks.TabIndex = 1;
			radioButtonBooks.Text = "Bücher";
			radioButtonBooks.UseVisualStyleBackColor = true;
			// 
			// textBoxSearch
			// 
			textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			textBoxSearch.Location = new System.Drawing.Point(149, 11);
			textBoxSearch.Name = "textBoxSearch";
			textBoxSearch.Size = new System.Drawing.Size(326, 20);
			textBoxSearch.TabIndex = 2;
			textBoxSearch.TextChanged += textBoxSearch_TextChanged;
			// 
			// buttonEmptyFilterBox
			// 
			buttonEmptyFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonEmptyFilterBox.BackgroundImage = LiLA.Properties.Resources.Cross;
			buttonEmptyFilterBox.FlatStyle = FlatStyle.Flat;
			buttonEmptyFilterBox.LanguageKey = null;
			buttonEmptyFilterBox.Location = new System.Drawing.Point(481, 15);
			buttonEmptyFilterBox.Name = "buttonEmptyFilterBox";
			buttonEmptyFilterBox.Size = new System.Drawing.Size(11, 10);
			buttonEmptyFilterBox.TabIndex = 3;
			buttonEmptyFilterBox.UseVisualStyleBackColor = true;
			buttonEmptyFilterBox.Click += buttonEmptyFilterBox_Click;
			// 
			// DatenView
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(550, 584);
			Controls.Add(buttonEmptyFilterBox);
			Controls.Add(buttonPrint);
			Controls.Add(textBoxSearch);
			Controls.Add(splitContainer1);
			Controls.Add(radioButtonBooks);
			Controls.Add(radioButtonReader);
			Icon = LiLA.Properties.Resources.lila;
			LanguageKey = "F_DATAVIEW";
			MinimumSize = new System.Drawing.Size(527, 438);
			Name = "DatenView";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Daten | LiLA!";
			FormClosing += DatenView_FormClosing;
			Load += DatenView_Load;
			groupBox1.ResumeLayout(false);
			panelPrint.ResumeLayout(false);
			panelReader.ResumeLayout(false);
			panelReader.PerformLayout();
			panelBook.ResumeLayout(false);
			panelBook.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBoxCover).EndInit();
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
			splitContainer1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion
	}
}
