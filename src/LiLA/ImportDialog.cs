/*
 * Imports book records from a delimited text file into the book store, letting the user map file
 * columns onto the number, author, title, keywords and info fields. Loading a file guesses the
 * encoding and delimiter, fills a checkable list with one row per record, and selects the first
 * checked row. That selected row feeds every mapping combo box and the read-only preview boxes,
 * which are rebuilt whenever a combo, a separator text box or the selection changes. The number
 * mapping also drives the statistics that enable the import button. Importing builds one book per
 * checked row, asks the user to repair rows whose title is empty or whose number is taken, and
 * then adds all accepted books in one call.
 */
namespace LiLA {
    using Csv;
    using ALVIMEX;
    using LiLA.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Linq;

    internal class ImportDialog : LocalizationForm {
        /// <summary>
        /// Keyed by the designer flow panel so handlers can find a row's preview box and plus
        /// button; it is static and is replaced by each constructor run.
        /// </summary>
        private static Dictionary<Panel, PanelComboTextbox> _panelContent;
        /// <summary>
        /// True while a file is being loaded, so ItemChecked events raised by adding pre-checked
        /// rows do not recompute statistics once per row.
        /// </summary>
        private bool _loading;
        private IContainer components;

        public ImportDialog() {
            this.InitializeComponent();
            Localization.ApplyLocalization(this);
            // Maps each mapping panel to its preview text box and plus button. DefaultComboCount is
            // the number of combo/text pairs created at start: one for number, author and title,
            // three for keywords, five for info.
            ImportDialog._panelContent = new Dictionary<Panel, PanelComboTextbox>
            {
                {
                    this.flowLayoutPanelNr,
                    new PanelComboTextbox
                    {
                        Panel = this.flowLayoutPanelNr,
                        DefaultComboCount = 1,
                        TextBox = this.textBoxNr,
                        AddComboSender = this.pictureBoxPlusNr,
                        DataKey = "Buchnummer"
                    }
                },
                {
                    this.flowLayoutPanelAuthor,
                    new PanelComboTextbox
                    {
                        Panel = this.flowLayoutPanelAuthor,
                        DefaultComboCount = 1,
                        TextBox = this.textBoxAuthor,
                        AddComboSender = this.pictureBoxPlusAuthor,
                        DataKey = "Autor"
                    }
                },
                {
                    this.flowLayoutPanelTitle,
                    new PanelComboTextbox
                    {
                        Panel = this.flowLayoutPanelTitle,
                        DefaultComboCount = 1,
                        TextBox = this.textBoxTitle,
                        AddComboSender = this.pictureBoxPlusTitle,
                        DataKey = "Titel"
                    }
                },
                {
                    this.flowLayoutPanelKeywords,
                    new PanelComboTextbox
                    {
                        Panel = this.flowLayoutPanelKeywords,
                        DefaultComboCount = 3,
                        TextBox = this.textBoxKeywords,
                        AddComboSender = this.pictureBoxPlusKeyword,
                        DataKey = "Schlagworte"
                    }
                },
                {
                    this.flowLayoutPanelInfo,
                    new PanelComboTextbox
                    {
                        Panel = this.flowLayoutPanelInfo,
                        DefaultComboCount = 5,
                        TextBox = this.textBoxInfo,
                        AddComboSender = this.pictureBoxPlusInfo,
                        DataKey = "Info"
                    }
                }
            };
            // Runs after the dictionary is built because populating walks _panelContent.
            this.PopulatePanelsWithControls();
        }

        /// <summary>
        /// Shows a file picker and loads the chosen file into the list, then enables or disables
        /// the three mapping group boxes according to whether the load succeeded.
        /// </summary>
        private void buttonSelectFile_Click(object sender, EventArgs e) {
            var openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                var fileName = openFileDialog.FileName;
                var res = this.LoadFileAndPopulateListView(fileName);
                if (!res) {
                    TranslationMessageBox.Show("MSG_ILLEGAL_CSV", "MSG_TITLE_ILLEGAL_CSV");
                    this.textBoxImportFile.Clear();
                    this.labelNumberOfRecords.Text = string.Empty;
                } else {
                    this.textBoxImportFile.Text = openFileDialog.FileName;
                    this.labelNumberOfRecords.Text = string.Format(Localization.Translation("L_RECORDS"), this.listViewFileContents.Items.Count);
                }
                this.groupBoxImportDefinition.Enabled = this.groupBoxImportSelection.Enabled = this.groupBoxExampleData.Enabled = res;
            }
            // Runs even when the picker is cancelled, so the label and import button always match
            // the list's current checked rows.
            this.UpdateStatistics();
        }

        /// <summary>
        /// Gives every mapping panel its leading separator text box plus its default number of
        /// combo/text pairs.
        /// </summary>
        private void PopulatePanelsWithControls() {
            foreach (var r in _panelContent.Values) {
                this.PopulatePanelWithControls(r.Panel, r.DefaultComboCount);
            }
        }

        /// <summary>
        /// The first control added to an empty panel is a text box, so each panel alternates text,
        /// combo, text, combo and each combo is preceded by the text box that FillDataFromLvi uses
        /// as its prefix.
        /// </summary>
        private void PopulatePanelWithControls(Panel panel, int comboCount) {
            if (panel.Controls.Count == 0) {
                this.AddTextControl(panel);
            }
            for (var n = 0; n < comboCount; n++) {
                this.AddComboTextboxSet(panel);
            }
        }

        private void AddComboTextboxSet(Panel panel) {
            this.AddComboControl(panel);
            this.AddTextControl(panel);
        }

        /// <summary>
        /// Refills a combo from the selected row: entry 0 is a blank meaning "no column", and entry
        /// i (from 1) shows column i with its value, so a selected index maps to the row's array at
        /// index minus one. With no row selected the combo is left untouched.
        /// </summary>
        private void PopulateComboWithContent(ComboBox cb) {
            if (this.listViewFileContents.SelectedItems.Count > 0) {
                // Clearing the items resets the selection, so the old index is kept to restore the
                // same column choice after a different row is selected.
                var oldIndex = cb.SelectedIndex;
                cb.Items.Clear();
                cb.Items.Add(" ");
                var itemValuesArray = this.listViewFileContents.SelectedItems[0].Tag as string[];
                for (var i = 0; i < itemValuesArray.Length; i++) {
                    cb.Items.Add(string.Format("({0}) {1}", i + 1, itemValuesArray[i]));
                }
                // Items now number Length + 1, so an index up to Length is still valid; for
                // example with 4 columns, old index 4 (column 4) is restored but 5 is dropped.
                // Restoring it raises SelectedIndexChanged, which refreshes the preview.
                if ((oldIndex > -1) && (oldIndex <= itemValuesArray.Length)) {
                    cb.SelectedIndex = oldIndex;
                }
            }
        }

        /// <summary>
        /// The name uses the panel's current control count, so names stay unique within a panel as
        /// pairs are appended.
        /// </summary>
        private void AddComboControl(Panel panel) {
            var cb = new ComboBox {
                Width = 121,
                Height = 21,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Name = string.Format("{0}Ctrl{1}", panel.Name, panel.Controls.Count)
            };
            cb.SelectedIndexChanged += this.comboBoxes_SelectedIndexChanged;
            panel.Controls.Add(cb);
            // Filled right away so a combo added with the plus button already lists the columns of
            // the current row; a new combo has no selection, so nothing is restored.
            this.PopulateComboWithContent(cb);
        }

        /// <summary>
        /// Separator text box: its text is placed before the value of the combo that follows it.
        /// </summary>
        private void AddTextControl(Panel panel) {
            var textBox = new TextBox {
                Width = 30,
                Height = 20,
                Name = string.Format("{0}Ctrl{1}", panel.Name, panel.Controls.Count)
            };
            textBox.TextChanged += this.textBoxes_TextChanged;
            panel.Controls.Add(textBox);
        }

        private void textBoxes_TextChanged(object sender, EventArgs e) {
            this.FillExampleData();
        }

        /// <summary>
        /// Returns true only if a delimiter was chosen and the file was read without an exception;
        /// any exception is swallowed, the list is cleared and false is returned.
        /// </summary>
        private bool LoadFileAndPopulateListView(string fileName) {
            _loading = true;
            var res = false;
            try {
                using (new WaitCursor()) {
                    // Falls back to Windows code page 1252 when the detector does not settle on an
                    // encoding.
                    var fileEncoding = TextFileEncodingDetector.DetectTextFileEncoding(fileName, Encoding.GetEncoding(1252));
                    var availableDelimeters = new[] { ',', ';', '\t', '|' };
                    var maxColumnsFileIndex = -1;
                    var maxColumnsFileValue = -1;
                    // Parses the file once per candidate delimiter and keeps the one that gives
                    // the most fields; because the test is a strict greater-than, ties go to the
                    // earlier delimiter. For a line "a;b;c", the comma yields 1 field and the
                    // semicolon 3, so the semicolon wins.
                    for (var i = 0; i < availableDelimeters.Length; i++) {
                        using (var csv = new Csv.CsvReader(new StreamReader(fileName, fileEncoding), false, availableDelimeters[i])) {
                            if (csv.FieldCount > maxColumnsFileValue) {
                                maxColumnsFileValue = csv.FieldCount;
                                maxColumnsFileIndex = i;
                            }
                        }
                    }
                    if (maxColumnsFileIndex > -1) {
                        using (var csv = new Csv.CsvReader(new StreamReader(fileName, fileEncoding), false, availableDelimeters[maxColumnsFileIndex])) {
                            var count = csv.FieldCount;
                            // Clear removes both old columns and old items, so a second file does
                            // not inherit the first file's layout.
                            this.listViewFileContents.Clear();
                            for (var i = 0; i < count; i++) {
                                this.listViewFileContents.Columns.Add(string.Format("({0})", i + 1));
                            }
                            while (csv.ReadNextRecord()) {
                                var valueArray = new string[count];
                                var nonEmptyFields = 0;
                                for (var i = 0; i < count; i++) {
                                    // Values are trimmed before they are stored, so the non-empty
                                    // count and the preview ignore padding blanks.
                                    valueArray[i] = csv[i].Trim();
                                    if (valueArray[i].Length > 0) {
                                        ++nonEmptyFields;
                                    }
                                }
                                // Tag keeps the full value array that the combos and
                                // FillDataFromLvi index into; only rows with more than 3 non-empty
                                // fields start checked, so a header or near-empty line usually
                                // stays unchecked.
                                var lvi = new ListViewItem(valueArray) {
                                    Tag = valueArray,
                                    Checked = nonEmptyFields > 3
                                };
                                this.listViewFileContents.Items.Add(lvi);
                            }
                            foreach (ColumnHeader columnHeader in this.listViewFileContents.Columns) {
                                // The -2 sentinel asks the ListView to size the column
                                // automatically.
                                columnHeader.Width = -2;
                            }
                        }
                        res = true;
                        // Selects only the first checked row; the selection change fills all
                        // combos and the preview from it.
                        foreach (ListViewItem lvi in this.listViewFileContents.CheckedItems) {
                            lvi.Selected = true;
                            break;
                        }
                    }
                }
            } catch {
                // The catch bypasses the using block's normal end, so the wait cursor is switched
                // off explicitly here.
                Application.UseWaitCursor = false;
                this.listViewFileContents.Clear();
            }
            _loading = false;
            return res;
        }

        private void ImportDialog_Load(object sender, EventArgs e) {
            // The license check runs on a thread-pool thread so the form can finish loading first.
            ThreadPool.QueueUserWorkItem(this._checkAsync, this);
        }

        private void _disableForm() {
            this.Enabled = false;
        }

        /// <summary>
        /// When unlicensed, disables the form through Invoke on the UI thread, shows the about
        /// dialog modally from this worker thread, and then closes the import form once that dialog
        /// returns.
        /// </summary>
        private void _checkAsync(object dlg) {
            if (!Licensing.Licensed) {
                ((Form)dlg).Invoke(new Action(_disableForm));
                using (var aboutDlg = new AboutDialog()) {
                    aboutDlg.ShowDialog();
                }
                // Enabled again first: Mono does not close a disabled form.
                ((Form)dlg).Invoke(new Action(() => { Enabled = true; Close(); }));
            }
        }

        /// <summary>
        /// Ignores the moment between deselect and select when nothing is selected, since the
        /// combos and preview need a row.
        /// </summary>
        private void listViewFileContents_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.listViewFileContents.SelectedItems.Count > 0) {
                this.PopulateAllCombosWithContent();
                this.FillExampleData();
            }
        }

        /// <summary>
        /// Joins the mapped columns of one row for one panel. Each combo's value is prefixed by the
        /// text of the text box before it; if that text is empty, "; " is used instead, but only
        /// when something was already appended. Empty values and blank combo choices add nothing,
        /// prefix included. Example: columns 2 = "Smith" and 4 = "John", first text box empty,
        /// combo on (2), text ", ", combo on (4) gives "Smith, John"; with the second text box
        /// empty it gives "Smith; John".
        /// </summary>
        private static string FillDataFromLvi(ListViewItem currentLvi, Panel panel) {
            var stringBuilder = new StringBuilder();
            var textAtStart = string.Empty;
            foreach (Control control in panel.Controls) {
                if (control is TextBox) {
                    textAtStart = control.Text;
                } else if (control is ComboBox) {
                    var selectedIndex = (control as ComboBox).SelectedIndex;
                    if (selectedIndex > 0) {
                        var itemAtIndex = (currentLvi.Tag as string[])[selectedIndex - 1].Trim();
                        if (itemAtIndex.Length > 0) {
                            stringBuilder.Append(textAtStart.Length == 0 ? stringBuilder.Length > 0 ? "; " : "" : textAtStart);
                            stringBuilder.Append(itemAtIndex);
                        }
                    }
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Rebuilds every preview box from the selected row; it does nothing when no row is
        /// selected.
        /// </summary>
        private void FillExampleData() {
            if (this.listViewFileContents.SelectedItems.Count == 0) {
                return;
            }
            var lvi = this.listViewFileContents.SelectedItems[0];
            foreach (var row in _panelContent.Values) {
                row.TextBox.Text = FillDataFromLvi(lvi, row.Panel);
            }
        }

        private void PopulateAllCombosWithContent() {
            foreach (var r in _panelContent.Values) {
                foreach (var control in r.Panel.Controls) {
                    if (control is ComboBox) {
                        this.PopulateComboWithContent(control as ComboBox);
                    }
                }
            }
        }

        /// <summary>
        /// Any combo change refreshes the preview, but only the number panel affects duplicate and
        /// empty-number counts, so statistics are recomputed only for its combos.
        /// </summary>
        private void comboBoxes_SelectedIndexChanged(object sender, EventArgs e) {
            this.FillExampleData();
            if ((sender as Control).Parent == _panelContent[flowLayoutPanelNr].Panel) {
                this.UpdateStatistics();
            }
        }

        /// <summary>
        /// Finds the panel whose plus button was clicked by comparing references and appends one
        /// more combo/text pair to it.
        /// </summary>
        private void pictureBoxPlus_Click(object sender, EventArgs e) {
            foreach (var r in _panelContent.Values) {
                if (r.AddComboSender == sender) {
                    this.AddComboTextboxSet(r.Panel);
                }
            }
        }

        /// <summary>
        /// Counts, over the checked rows, those whose mapped number is empty and those whose number
        /// repeats an earlier checked row. Example: numbers "1", "1", "" and "2" give 4 checked, 1
        /// empty and 1 duplicate. Importing is allowed only when at least one row is checked and
        /// none has an empty number; duplicates are reported but do not block it.
        /// </summary>
        private void UpdateStatistics() {
            var chkItems = this.listViewFileContents.CheckedItems;
            var emptySids = chkItems.Count; // to be reduced during loop
            var duplicateSids = 0;
            var existingSids = new HashSet<string>();
            var idPanel = _panelContent[flowLayoutPanelNr].Panel;
            foreach (ListViewItem lvi in chkItems) {
                var sid = FillDataFromLvi(lvi, idPanel);
                if (sid.Length > 0) {
                    --emptySids;
                    if (existingSids.Contains(sid)) {
                        ++duplicateSids;
                    } else {
                        existingSids.Add(sid);
                    }
                }
            }
            this.labelImportInfo.Text = string.Format(Localization.Translation("L_IMPORT_STATISTIC"), chkItems.Count, emptySids, duplicateSids);
            this.buttonImport.Enabled = chkItems.Count > 0 && emptySids == 0;
        }

        /// <summary>
        /// Also fires while rows are added during loading; the flag skips those calls, and the
        /// load's caller updates the statistics once at the end.
        /// </summary>
        private void listViewFileContents_ItemChecked(object sender, ItemCheckedEventArgs e) {
            if (!this._loading) {
                this.UpdateStatistics();
            }
        }

        /// <summary>
        /// Asks the store for a free number starting at p; while the candidate is already claimed
        /// by this import, the search resumes after the position np reported for it, so the
        /// suggestion is free in both the store and the pending batch.
        /// </summary>
        private static string NextFreeBookId(HashSet<string> usedIds) {
            var p = 1;
            string rs;
            while (usedIds.Contains(rs = AVDB.NextFreeBookId(p, out var np))) {
                p = np + 1;
            }
            return rs;
        }

        /// <summary>
        /// Builds one book per checked row in list order. A row whose title is empty, or whose
        /// number exists in the store or earlier in this batch, opens FillMissingData, suggesting a
        /// free number when the number is taken.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e) {
            Thread busyThread = null;
            var chkItems = this.listViewFileContents.CheckedItems;
            var abort = false;
            var books = new List<SingleDataBook>();
            var importSids = new HashSet<string>();
            foreach (ListViewItem lvi in chkItems) {
                var newBook = new SingleDataBook(FillDataFromLvi(lvi, _panelContent[flowLayoutPanelNr].Panel),
                    FillDataFromLvi(lvi, _panelContent[flowLayoutPanelTitle].Panel),
                    FillDataFromLvi(lvi, _panelContent[flowLayoutPanelAuthor].Panel),
                    FillDataFromLvi(lvi, _panelContent[flowLayoutPanelKeywords].Panel),
                    FillDataFromLvi(lvi, _panelContent[flowLayoutPanelInfo].Panel));
                bool insertBook;
                // Loops until the book passes both checks, the user skips the row, or the import
                // is aborted. OK re-checks the edited book, because the edit may still be
                // incomplete.
                while (true) {
                    if (busyThread == null) {
                        busyThread = BusyOverlay.DisplayBusyOverlay(this);
                    }
                    var newTitleIsMissing = newBook.Title.Length == 0;
                    var newIdExistsAlready = AVDB.Books[newBook.Id] != null || importSids.Contains(newBook.Id);
                    var autoId = newIdExistsAlready ? NextFreeBookId(importSids) : null;
                    insertBook = !newTitleIsMissing && !newIdExistsAlready;
                    if (insertBook) { // avoid showing the "missing data" dialog
                        importSids.Add(newBook.Id);
                        break;
                    }
                    // The busy overlay is closed before the modal repair dialog appears and
                    // reopened on the next pass.
                    BusyOverlay.CloseBusyOverlay(busyThread);
                    busyThread = null;
                    using (var editBookForm = new FillMissingData(newBook, newTitleIsMissing, newIdExistsAlready, autoId))
                    switch (editBookForm.ShowDialog()) {
                    case DialogResult.OK:
                        newBook = editBookForm.EditedBook;
                        continue;
                    case DialogResult.Cancel:
                        if (TranslationMessageBox.Show("MSG_CANCEL_IMPORT", "MSG_TITLE_CANCEL_IMPORT", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                            abort = true;
                            // This break leaves only the switch; the break after the switch then
                            // leaves the while loop.
                            break;
                        } else {
                            continue;
                        }
                    // Any other dialog result leaves insertBook false, so this row is skipped
                    // while the rest are imported.
                    default:
                        break;
                    }
                    break;
                }
                if (abort) {
                    books.Clear(); // prevent import
                    break;
                }
                if (insertBook) {
                    books.Add(newBook);
                }
            }
            // Books are added in one call after all rows are checked; after an abort the list is
            // empty and the message reports 0.
            AVDB.AddManyBooks(books);
            if (busyThread != null) {
                BusyOverlay.CloseBusyOverlay(busyThread);
            }
            MessageBox.Show(string.Format(Localization.Translation("MSG_BOOKS_HAVE_BEEN_IMPORTED"), books.Count));
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the mapping and selection group boxes and the import button start
        /// disabled and are enabled only by a successful file load and by UpdateStatistics. A
        /// horizontal split separates the list and mapping area from the preview boxes.
        /// </summary>
        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(ImportDialog));
            this.buttonSelectFile = new LocalizationButton();
            this.groupBoxExampleData = new LocalizationGroupBox();
            this.panelBook = new Panel();
            this.textBoxInfo = new TextBox();
            this.label5 = new LocalizationLabel();
            this.textBoxKeywords = new TextBox();
            this.label4 = new LocalizationLabel();
            this.textBoxAuthor = new TextBox();
            this.labelAutor = new LocalizationLabel();
            this.textBoxTitle = new TextBox();
            this.label2 = new LocalizationLabel();
            this.textBoxNr = new TextBox();
            this.label1 = new LocalizationLabel();
            this.groupBoxImportDefinition = new LocalizationGroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanelInfo = new FlowLayoutPanel();
            this.flowLayoutPanelKeywords = new FlowLayoutPanel();
            this.flowLayoutPanelTitle = new FlowLayoutPanel();
            this.flowLayoutPanelAuthor = new FlowLayoutPanel();
            this.localizationLabel1 = new LocalizationLabel();
            this.localizationLabel3 = new LocalizationLabel();
            this.localizationLabel4 = new LocalizationLabel();
            this.localizationLabel2 = new LocalizationLabel();
            this.flowLayoutPanelNr = new FlowLayoutPanel();
            this.localizationLabel5 = new LocalizationLabel();
            this.pictureBoxPlusNr = new PictureBox();
            this.pictureBoxPlusAuthor = new PictureBox();
            this.pictureBoxPlusTitle = new PictureBox();
            this.pictureBoxPlusKeyword = new PictureBox();
            this.pictureBoxPlusInfo = new PictureBox();
            this.groupBoxImportSelection = new LocalizationGroupBox();
            this.listViewFileContents = new ListView();
            this.buttonImport = new LocalizationButton();
            this.localizationGroupBox4 = new LocalizationGroupBox();
            this.labelNumberOfRecords = new Label();
            this.textBoxImportFile = new TextBox();
            this.labelImportInfo = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.splitContainer1 = new SplitContainer();

            this.groupBoxExampleData.SuspendLayout();
            this.panelBook.SuspendLayout();
            this.groupBoxImportDefinition.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxPlusNr)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxPlusAuthor)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxPlusTitle)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxPlusKeyword)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxPlusInfo)).BeginInit();
            this.groupBoxImportSelection.SuspendLayout();
            this.localizationGroupBox4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            //
            // buttonSelectFile
            //
            this.buttonSelectFile.LanguageKey = "B_SELECT";
            this.buttonSelectFile.Location = new Point(6, 19);
            this.buttonSelectFile.Name = "buttonSelectFile";
            this.buttonSelectFile.Size = new Size(70, 23);
            this.buttonSelectFile.TabIndex = 0;
            this.buttonSelectFile.Text = "Auswählen";
            this.buttonSelectFile.UseVisualStyleBackColor = true;
            this.buttonSelectFile.Click += new EventHandler(this.buttonSelectFile_Click);
            //
            // groupBoxExampleData
            //
            this.groupBoxExampleData.Controls.Add(this.panelBook);
            this.groupBoxExampleData.Dock = DockStyle.Fill;
            this.groupBoxExampleData.LanguageKey = "G_IMPORT_EXAMPLE";
            this.groupBoxExampleData.Location = new Point(0, 0);
            this.groupBoxExampleData.Margin = new Padding(0, 3, 0, 3);
            this.groupBoxExampleData.Name = "groupBoxExampleData";
            this.groupBoxExampleData.Size = new Size(484, 164);
            this.groupBoxExampleData.TabIndex = 4;
            this.groupBoxExampleData.TabStop = false;
            this.groupBoxExampleData.Text = "Beispieldaten nach der Übernahme";
            //
            // panelBook
            //
            this.panelBook.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelBook.Controls.Add(this.textBoxInfo);
            this.panelBook.Controls.Add(this.label5);
            this.panelBook.Controls.Add(this.textBoxKeywords);
            this.panelBook.Controls.Add(this.label4);
            this.panelBook.Controls.Add(this.textBoxAuthor);
            this.panelBook.Controls.Add(this.labelAutor);
            this.panelBook.Controls.Add(this.textBoxTitle);
            this.panelBook.Controls.Add(this.label2);
            this.panelBook.Controls.Add(this.textBoxNr);
            this.panelBook.Controls.Add(this.label1);
            this.panelBook.Location = new Point(6, 19);
            this.panelBook.MinimumSize = new Size(454, 122);
            this.panelBook.Name = "panelBook";
            this.panelBook.Size = new Size(472, 139);
            this.panelBook.TabIndex = 2;
            //
            // textBoxInfo
            //
            this.textBoxInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxInfo.Location = new Point(78, 92);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.ScrollBars = ScrollBars.Vertical;
            this.textBoxInfo.Size = new Size(391, 45);
            this.textBoxInfo.TabIndex = 7;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.LanguageKey = null;
            this.label5.Location = new Point(3, 92);
            this.label5.Name = "label5";
            this.label5.Size = new Size(28, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Info:";
            //
            // textBoxKeywords
            //
            this.textBoxKeywords.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxKeywords.Location = new Point(78, 66);
            this.textBoxKeywords.Name = "textBoxKeywords";
            this.textBoxKeywords.ReadOnly = true;
            this.textBoxKeywords.Size = new Size(391, 20);
            this.textBoxKeywords.TabIndex = 3;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.LanguageKey = "_KEYWORDS_COLON";
            this.label4.Location = new Point(3, 69);
            this.label4.Name = "label4";
            this.label4.Size = new Size(69, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Schlagworte:";
            //
            // textBoxAuthor
            //
            this.textBoxAuthor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxAuthor.Location = new Point(78, 8);
            this.textBoxAuthor.Name = "textBoxAuthor";
            this.textBoxAuthor.ReadOnly = true;
            this.textBoxAuthor.Size = new Size(154, 20);
            this.textBoxAuthor.TabIndex = 1;
            //
            // labelAutor
            //
            this.labelAutor.AutoSize = true;
            this.labelAutor.LanguageKey = "_AUTHOR_COLON";
            this.labelAutor.Location = new Point(3, 11);
            this.labelAutor.Name = "labelAutor";
            this.labelAutor.Size = new Size(35, 13);
            this.labelAutor.TabIndex = 4;
            this.labelAutor.Text = "Autor:";
            //
            // textBoxTitle
            //
            this.textBoxTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTitle.Location = new Point(78, 34);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.ReadOnly = true;
            this.textBoxTitle.Size = new Size(391, 26);
            this.textBoxTitle.TabIndex = 2;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.LanguageKey = "_TITLE_COLON";
            this.label2.Location = new Point(2, 37);
            this.label2.Name = "label2";
            this.label2.Size = new Size(42, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Titel:";
            //
            // textBoxNr
            //
            this.textBoxNr.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.textBoxNr.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxNr.Location = new Point(290, 3);
            this.textBoxNr.Name = "textBoxNr";
            this.textBoxNr.ReadOnly = true;
            this.textBoxNr.Size = new Size(179, 26);
            this.textBoxNr.TabIndex = 0;
            this.textBoxNr.TextAlign = HorizontalAlignment.Right;
            //
            // label1
            //
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.LanguageKey = null;
            this.label1.Location = new Point(251, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(33, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nr.:";
            //
            // groupBoxImportDefinition
            //
            this.groupBoxImportDefinition.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxImportDefinition.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxImportDefinition.Enabled = false;
            this.groupBoxImportDefinition.LanguageKey = "G_IMPORT_DEFINITION";
            this.groupBoxImportDefinition.Location = new Point(0, 164);
            this.groupBoxImportDefinition.Margin = new Padding(0, 3, 0, 3);
            this.groupBoxImportDefinition.Name = "groupBoxImportDefinition";
            this.groupBoxImportDefinition.Size = new Size(484, 226);
            this.groupBoxImportDefinition.TabIndex = 2;
            this.groupBoxImportDefinition.TabStop = false;
            this.groupBoxImportDefinition.Text = "Zusammensetzung der Felder";
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 64F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelInfo, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelKeywords, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelTitle, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelAuthor, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.localizationLabel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.localizationLabel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.localizationLabel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.localizationLabel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelNr, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.localizationLabel5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxPlusNr, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxPlusAuthor, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxPlusTitle, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxPlusKeyword, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxPlusInfo, 2, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.70588F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.70588F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.70588F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 27.94118F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 27.94118F));
            this.tableLayoutPanel1.Size = new Size(478, 207);
            this.tableLayoutPanel1.TabIndex = 20;
            //
            // flowLayoutPanelInfo
            //
            this.flowLayoutPanelInfo.AutoScroll = true;
            this.flowLayoutPanelInfo.Dock = DockStyle.Fill;
            this.flowLayoutPanelInfo.Location = new Point(83, 149);
            this.flowLayoutPanelInfo.Margin = new Padding(1);
            this.flowLayoutPanelInfo.Name = "flowLayoutPanelInfo";
            this.flowLayoutPanelInfo.Size = new Size(328, 56);
            this.flowLayoutPanelInfo.TabIndex = 4;
            //
            // flowLayoutPanelKeywords
            //
            this.flowLayoutPanelKeywords.AutoScroll = true;
            this.flowLayoutPanelKeywords.Dock = DockStyle.Fill;
            this.flowLayoutPanelKeywords.Location = new Point(83, 92);
            this.flowLayoutPanelKeywords.Margin = new Padding(1);
            this.flowLayoutPanelKeywords.Name = "flowLayoutPanelKeywords";
            this.flowLayoutPanelKeywords.Size = new Size(328, 54);
            this.flowLayoutPanelKeywords.TabIndex = 3;
            //
            // flowLayoutPanelTitle
            //
            this.flowLayoutPanelTitle.AutoScroll = true;
            this.flowLayoutPanelTitle.Dock = DockStyle.Fill;
            this.flowLayoutPanelTitle.Location = new Point(83, 62);
            this.flowLayoutPanelTitle.Margin = new Padding(1);
            this.flowLayoutPanelTitle.Name = "flowLayoutPanelTitle";
            this.flowLayoutPanelTitle.Size = new Size(328, 27);
            this.flowLayoutPanelTitle.TabIndex = 2;
            //
            // flowLayoutPanelAuthor
            //
            this.flowLayoutPanelAuthor.AutoScroll = true;
            this.flowLayoutPanelAuthor.Dock = DockStyle.Fill;
            this.flowLayoutPanelAuthor.Location = new Point(83, 32);
            this.flowLayoutPanelAuthor.Margin = new Padding(1);
            this.flowLayoutPanelAuthor.Name = "flowLayoutPanelAuthor";
            this.flowLayoutPanelAuthor.Size = new Size(328, 27);
            this.flowLayoutPanelAuthor.TabIndex = 1;
            //
            // localizationLabel1
            //
            this.localizationLabel1.AutoSize = true;
            this.localizationLabel1.LanguageKey = "_AUTHOR_COLON";
            this.localizationLabel1.Location = new Point(4, 37);
            this.localizationLabel1.Margin = new Padding(3, 6, 3, 0);
            this.localizationLabel1.Name = "localizationLabel1";
            this.localizationLabel1.Size = new Size(35, 13);
            this.localizationLabel1.TabIndex = 5;
            this.localizationLabel1.Text = "Autor:";
            //
            // localizationLabel3
            //
            this.localizationLabel3.AutoSize = true;
            this.localizationLabel3.LanguageKey = "_TITLE_COLON";
            this.localizationLabel3.Location = new Point(4, 67);
            this.localizationLabel3.Margin = new Padding(3, 6, 3, 0);
            this.localizationLabel3.Name = "localizationLabel3";
            this.localizationLabel3.Size = new Size(30, 13);
            this.localizationLabel3.TabIndex = 7;
            this.localizationLabel3.Text = "Titel:";
            //
            // localizationLabel4
            //
            this.localizationLabel4.AutoSize = true;
            this.localizationLabel4.LanguageKey = "_KEYWORDS_COLON";
            this.localizationLabel4.Location = new Point(4, 97);
            this.localizationLabel4.Margin = new Padding(3, 6, 3, 0);
            this.localizationLabel4.Name = "localizationLabel4";
            this.localizationLabel4.Size = new Size(69, 13);
            this.localizationLabel4.TabIndex = 8;
            this.localizationLabel4.Text = "Schlagworte:";
            //
            // localizationLabel2
            //
            this.localizationLabel2.AutoSize = true;
            this.localizationLabel2.LanguageKey = null;
            this.localizationLabel2.Location = new Point(4, 7);
            this.localizationLabel2.Margin = new Padding(3, 6, 3, 0);
            this.localizationLabel2.Name = "localizationLabel2";
            this.localizationLabel2.Size = new Size(24, 13);
            this.localizationLabel2.TabIndex = 6;
            this.localizationLabel2.Text = "Nr.:";
            //
            // flowLayoutPanelNr
            //
            this.flowLayoutPanelNr.AutoScroll = true;
            this.flowLayoutPanelNr.Dock = DockStyle.Fill;
            this.flowLayoutPanelNr.Location = new Point(83, 2);
            this.flowLayoutPanelNr.Margin = new Padding(1);
            this.flowLayoutPanelNr.Name = "flowLayoutPanelNr";
            this.flowLayoutPanelNr.Size = new Size(328, 27);
            this.flowLayoutPanelNr.TabIndex = 0;
            //
            // localizationLabel5
            //
            this.localizationLabel5.AutoSize = true;
            this.localizationLabel5.LanguageKey = null;
            this.localizationLabel5.Location = new Point(4, 154);
            this.localizationLabel5.Margin = new Padding(3, 6, 3, 0);
            this.localizationLabel5.Name = "localizationLabel5";
            this.localizationLabel5.Size = new Size(28, 13);
            this.localizationLabel5.TabIndex = 9;
            this.localizationLabel5.Text = "Info:";
            //
            // pictureBoxPlusNr
            //
            this.pictureBoxPlusNr.Anchor = AnchorStyles.None;
            this.pictureBoxPlusNr.BackColor = Color.White;
            this.pictureBoxPlusNr.BackgroundImage = Resources.Plus;
            this.pictureBoxPlusNr.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBoxPlusNr.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxPlusNr.Location = new Point(436, 7);
            this.pictureBoxPlusNr.Name = "pictureBoxPlusNr";
            this.pictureBoxPlusNr.Size = new Size(17, 17);
            this.pictureBoxPlusNr.TabIndex = 15;
            this.pictureBoxPlusNr.TabStop = false;
            this.pictureBoxPlusNr.Click += new EventHandler(this.pictureBoxPlus_Click);
            //
            // pictureBoxPlusAuthor
            //
            this.pictureBoxPlusAuthor.Anchor = AnchorStyles.None;
            this.pictureBoxPlusAuthor.BackColor = Color.White;
            this.pictureBoxPlusAuthor.BackgroundImage = Resources.Plus;
            this.pictureBoxPlusAuthor.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBoxPlusAuthor.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxPlusAuthor.Location = new Point(436, 37);
            this.pictureBoxPlusAuthor.Name = "pictureBoxPlusAuthor";
            this.pictureBoxPlusAuthor.Size = new Size(17, 17);
            this.pictureBoxPlusAuthor.TabIndex = 16;
            this.pictureBoxPlusAuthor.TabStop = false;
            this.pictureBoxPlusAuthor.Click += new EventHandler(this.pictureBoxPlus_Click);
            //
            // pictureBoxPlusTitle
            //
            this.pictureBoxPlusTitle.Anchor = AnchorStyles.None;
            this.pictureBoxPlusTitle.BackColor = Color.White;
            this.pictureBoxPlusTitle.BackgroundImage = Resources.Plus;
            this.pictureBoxPlusTitle.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBoxPlusTitle.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxPlusTitle.Location = new Point(436, 67);
            this.pictureBoxPlusTitle.Name = "pictureBoxPlusTitle";
            this.pictureBoxPlusTitle.Size = new Size(17, 17);
            this.pictureBoxPlusTitle.TabIndex = 16;
            this.pictureBoxPlusTitle.TabStop = false;
            this.pictureBoxPlusTitle.Click += new EventHandler(this.pictureBoxPlus_Click);
            //
            // pictureBoxPlusKeyword
            //
            this.pictureBoxPlusKeyword.Anchor = AnchorStyles.None;
            this.pictureBoxPlusKeyword.BackColor = Color.White;
            this.pictureBoxPlusKeyword.BackgroundImage = Resources.Plus;
            this.pictureBoxPlusKeyword.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBoxPlusKeyword.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxPlusKeyword.Location = new Point(436, 110);
            this.pictureBoxPlusKeyword.Name = "pictureBoxPlusKeyword";
            this.pictureBoxPlusKeyword.Size = new Size(17, 17);
            this.pictureBoxPlusKeyword.TabIndex = 16;
            this.pictureBoxPlusKeyword.TabStop = false;
            this.pictureBoxPlusKeyword.Click += new EventHandler(this.pictureBoxPlus_Click);
            //
            // pictureBoxPlusInfo
            //
            this.pictureBoxPlusInfo.Anchor = AnchorStyles.None;
            this.pictureBoxPlusInfo.BackColor = Color.White;
            this.pictureBoxPlusInfo.BackgroundImage = Resources.Plus;
            this.pictureBoxPlusInfo.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBoxPlusInfo.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxPlusInfo.Location = new Point(436, 168);
            this.pictureBoxPlusInfo.Name = "pictureBoxPlusInfo";
            this.pictureBoxPlusInfo.Size = new Size(17, 17);
            this.pictureBoxPlusInfo.TabIndex = 16;
            this.pictureBoxPlusInfo.TabStop = false;
            this.pictureBoxPlusInfo.Click += new EventHandler(this.pictureBoxPlus_Click);
            //
            // groupBoxImportSelection
            //
            this.groupBoxImportSelection.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxImportSelection.Controls.Add(this.listViewFileContents);
            this.groupBoxImportSelection.Enabled = false;
            this.groupBoxImportSelection.LanguageKey = "G_IMPORT_SELECTION";
            this.groupBoxImportSelection.Location = new Point(0, 3);
            this.groupBoxImportSelection.Margin = new Padding(0, 3, 0, 3);
            this.groupBoxImportSelection.Name = "groupBoxImportSelection";
            this.groupBoxImportSelection.Padding = new Padding(6);
            this.groupBoxImportSelection.Size = new Size(484, 155);
            this.groupBoxImportSelection.TabIndex = 1;
            this.groupBoxImportSelection.TabStop = false;
            this.groupBoxImportSelection.Text = "Auswahl der Zeilen, die importiert werden sollen";
            //
            // listViewFileContents
            //
            this.listViewFileContents.CheckBoxes = true;
            this.listViewFileContents.Dock = DockStyle.Fill;
            this.listViewFileContents.FullRowSelect = true;
            this.listViewFileContents.GridLines = true;
            this.listViewFileContents.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listViewFileContents.HideSelection = false;
            this.listViewFileContents.Location = new Point(6, 19);
            this.listViewFileContents.MultiSelect = false;
            this.listViewFileContents.Name = "listViewFileContents";
            this.listViewFileContents.Size = new Size(472, 130);
            this.listViewFileContents.TabIndex = 0;
            this.listViewFileContents.UseCompatibleStateImageBehavior = false;
            this.listViewFileContents.View = View.Details;
            this.listViewFileContents.ItemChecked += new ItemCheckedEventHandler(this.listViewFileContents_ItemChecked);
            this.listViewFileContents.SelectedIndexChanged += new EventHandler(this.listViewFileContents_SelectedIndexChanged);
            //
            // buttonImport
            //
            this.buttonImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonImport.Enabled = false;
            this.buttonImport.LanguageKey = "B_IMPORT";
            this.buttonImport.Location = new Point(421, 633);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new Size(75, 23);
            this.buttonImport.TabIndex = 3;
            this.buttonImport.Text = "Importieren";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new EventHandler(this.buttonImport_Click);
            //
            // localizationGroupBox4
            //
            this.localizationGroupBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.localizationGroupBox4.Controls.Add(this.labelNumberOfRecords);
            this.localizationGroupBox4.Controls.Add(this.textBoxImportFile);
            this.localizationGroupBox4.Controls.Add(this.buttonSelectFile);
            this.localizationGroupBox4.LanguageKey = "G_IMPORT_FILE";
            this.localizationGroupBox4.Location = new Point(12, 12);
            this.localizationGroupBox4.Name = "localizationGroupBox4";
            this.localizationGroupBox4.Size = new Size(484, 48);
            this.localizationGroupBox4.TabIndex = 0;
            this.localizationGroupBox4.TabStop = false;
            this.localizationGroupBox4.Text = "CSV-Datei mit den Importdaten";
            //
            // labelNumberOfRecords
            //
            this.labelNumberOfRecords.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelNumberOfRecords.Location = new Point(380, 24);
            this.labelNumberOfRecords.Name = "labelNumberOfRecords";
            this.labelNumberOfRecords.Size = new Size(101, 17);
            this.labelNumberOfRecords.TabIndex = 3;
            this.labelNumberOfRecords.TextAlign = ContentAlignment.TopRight;
            //
            // textBoxImportFile
            //
            this.textBoxImportFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxImportFile.Location = new Point(82, 21);
            this.textBoxImportFile.Name = "textBoxImportFile";
            this.textBoxImportFile.ReadOnly = true;
            this.textBoxImportFile.Size = new Size(292, 20);
            this.textBoxImportFile.TabIndex = 2;
            //
            // labelImportInfo
            //
            this.labelImportInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelImportInfo.Location = new Point(12, 630);
            this.labelImportInfo.Name = "labelImportInfo";
            this.labelImportInfo.Size = new Size(403, 29);
            this.labelImportInfo.TabIndex = 8;
            this.labelImportInfo.TextAlign = ContentAlignment.MiddleLeft;
            //
            // tableLayoutPanel2
            //
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.groupBoxImportDefinition, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBoxImportSelection, 0, 0);

            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new Size(484, 393);
            this.tableLayoutPanel2.TabIndex = 9;
            //
            // splitContainer1
            //
            this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer1.Size = new Size(484, 561);
            this.splitContainer1.BackColor = SystemColors.ControlDarkDark;
            this.splitContainer1.Location = new Point(12, 66);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            //
            // splitContainer1.Panel1
            //
            this.splitContainer1.Panel1.BackColor = SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel1MinSize = 280;
            //
            // splitContainer1.Panel2
            //
            this.splitContainer1.Panel2.BackColor = SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.groupBoxExampleData);
            this.splitContainer1.Panel2MinSize = 153;
            this.splitContainer1.SplitterDistance = 393;
            this.splitContainer1.TabIndex = 10;
            //
            // ImportDialog
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(508, 668);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.labelImportInfo);
            this.Controls.Add(this.localizationGroupBox4);
            this.Controls.Add(this.buttonImport);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.LanguageKey = "F_IMPORT";
            this.MinimizeBox = false;
            this.MinimumSize = new Size(524, 611);
            this.Name = "ImportDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Daten importieren";
            this.Load += new EventHandler(this.ImportDialog_Load);
            this.groupBoxExampleData.ResumeLayout(false);
            this.panelBook.ResumeLayout(false);
            this.panelBook.PerformLayout();
            this.groupBoxImportDefinition.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBoxPlusNr)).EndInit();
            ((ISupportInitialize)(this.pictureBoxPlusAuthor)).EndInit();
            ((ISupportInitialize)(this.pictureBoxPlusTitle)).EndInit();
            ((ISupportInitialize)(this.pictureBoxPlusKeyword)).EndInit();
            ((ISupportInitialize)(this.pictureBoxPlusInfo)).EndInit();
            this.groupBoxImportSelection.ResumeLayout(false);
            this.localizationGroupBox4.ResumeLayout(false);
            this.localizationGroupBox4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private LocalizationButton buttonSelectFile;
        private LocalizationGroupBox groupBoxExampleData;
        private Panel panelBook;
        private TextBox textBoxInfo;
        private LocalizationLabel label5;
        private TextBox textBoxKeywords;
        private LocalizationLabel label4;
        private TextBox textBoxAuthor;
        private LocalizationLabel labelAutor;
        private TextBox textBoxTitle;
        private LocalizationLabel label2;
        private TextBox textBoxNr;
        private LocalizationLabel label1;
        private LocalizationGroupBox groupBoxImportDefinition;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanelInfo;
        private FlowLayoutPanel flowLayoutPanelKeywords;
        private FlowLayoutPanel flowLayoutPanelTitle;
        private FlowLayoutPanel flowLayoutPanelAuthor;
        private LocalizationLabel localizationLabel1;
        private LocalizationLabel localizationLabel3;
        private LocalizationLabel localizationLabel4;
        private LocalizationLabel localizationLabel2;
        private FlowLayoutPanel flowLayoutPanelNr;
        private LocalizationLabel localizationLabel5;
        private LocalizationGroupBox groupBoxImportSelection;
        /// <summary>
        /// Each item's Tag holds that record's trimmed string array; check boxes mark rows to
        /// import, and with MultiSelect off, SelectedItems[0] is the single row used for combos and
        /// preview.
        /// </summary>
        private ListView listViewFileContents;
        private LocalizationButton buttonImport;
        private PictureBox pictureBoxPlusNr;
        private PictureBox pictureBoxPlusAuthor;
        private PictureBox pictureBoxPlusTitle;
        private PictureBox pictureBoxPlusKeyword;
        private PictureBox pictureBoxPlusInfo;
        private LocalizationGroupBox localizationGroupBox4;
        private Label labelNumberOfRecords;
        private TextBox textBoxImportFile;
        private Label labelImportInfo;
        private TableLayoutPanel tableLayoutPanel2;
        private SplitContainer splitContainer1;

        /// <summary>
        /// Ties one mapping panel to its preview box, the plus button that extends it, and the
        /// number of combo/text pairs created at start.
        /// </summary>
        private class PanelComboTextbox {
            public int DefaultComboCount { get; set; }
            public Panel Panel { get; set; }
            public TextBox TextBox { get; set; }
            /// <summary>
            /// Compared by reference against the click sender in pictureBoxPlus_Click.
            /// </summary>
            public Control AddComboSender { get; set; }
            public string DataKey { get; set; }
        }
    }
}
