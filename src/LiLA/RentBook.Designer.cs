namespace LiLA
{
    internal partial class RentBook
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelReaders = new LocalizationLabel();
            this.textBoxReader = new BarcodeTextBox();
            this.buttonEmptyReader = new LocalizationButton();
            this.listViewReaders = new System.Windows.Forms.ListView();
            this.columnHeaderReaderId = new LocalizationColumnHeader();
            this.columnHeaderName = new LocalizationColumnHeader();
            this.labelBooks = new LocalizationLabel();
            this.textBoxBook = new BarcodeTextBox();
            this.buttonEmptyBook = new LocalizationButton();
            this.listViewBooks = new System.Windows.Forms.ListView();
            this.columnHeaderBookId = new LocalizationColumnHeader();
            this.columnHeaderAuthor = new LocalizationColumnHeader();
            this.columnHeaderTitle = new LocalizationColumnHeader();
            this.labelCurrentReader = new LocalizationLabel();
            this.labelReader = new LocalizationLabel();
            this.labelCurrentBook = new LocalizationLabel();
            this.labelBook = new LocalizationLabel();
            this.labelUntil = new LocalizationLabel();
            this.dateTimePickerUntil = new System.Windows.Forms.DateTimePicker();
            this.buttonRent = new LocalizationButton();
            this.labelLog = new LocalizationLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelReaders
            // 
            this.labelReaders.AutoSize = true;
            this.labelReaders.LanguageKey = "_READERS";
            this.labelReaders.Location = new System.Drawing.Point(9, 9);
            this.labelReaders.Name = "labelReaders";
            this.labelReaders.Size = new System.Drawing.Size(31, 13);
            this.labelReaders.TabIndex = 0;
            this.labelReaders.Text = "Leser";
            // 
            // textBoxReader
            // 
            this.textBoxReader.BarcodeNext = this.textBoxBook;
            this.textBoxReader.Location = new System.Drawing.Point(12, 25);
            this.textBoxReader.Name = "textBoxReader";
            this.textBoxReader.Size = new System.Drawing.Size(255, 20);
            this.textBoxReader.TabIndex = 1;
            this.textBoxReader.TextChanged += new System.EventHandler(this.textBoxReader_TextChanged);
            // 
            // buttonEmptyReader
            // 
            this.buttonEmptyReader.BackgroundImage = global::LiLA.Properties.Resources.Cross;
            this.buttonEmptyReader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEmptyReader.LanguageKey = null;
            this.buttonEmptyReader.Location = new System.Drawing.Point(273, 30);
            this.buttonEmptyReader.Name = "buttonEmptyReader";
            this.buttonEmptyReader.Size = new System.Drawing.Size(11, 10);
            this.buttonEmptyReader.TabIndex = 2;
            this.buttonEmptyReader.TabStop = false;
            this.buttonEmptyReader.UseVisualStyleBackColor = true;
            this.buttonEmptyReader.Click += new System.EventHandler(this.buttonEmptyReader_Click);
            // 
            // listViewReaders
            // 
            this.listViewReaders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewReaders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderReaderId,
            this.columnHeaderName});
            this.listViewReaders.FullRowSelect = true;
            this.listViewReaders.HideSelection = false;
            this.listViewReaders.Location = new System.Drawing.Point(12, 51);
            this.listViewReaders.MultiSelect = false;
            this.listViewReaders.Name = "listViewReaders";
            this.listViewReaders.Size = new System.Drawing.Size(272, 250);
            this.listViewReaders.TabIndex = 3;
            this.listViewReaders.UseCompatibleStateImageBehavior = false;
            this.listViewReaders.View = System.Windows.Forms.View.Details;
            this.listViewReaders.VirtualMode = true;
            this.listViewReaders.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewReaders_RetrieveVirtualItem);
            this.listViewReaders.SelectedIndexChanged += new System.EventHandler(this.listViewReaders_SelectedIndexChanged);
            // 
            // columnHeaderReaderId
            // 
            this.columnHeaderReaderId.LanguageKey = null;
            this.columnHeaderReaderId.Text = "#";
            this.columnHeaderReaderId.Width = 40;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.LanguageKey = "_NAME";
            this.columnHeaderName.Text = "Name";
            this.columnHeaderName.Width = 150;
            // 
            // labelBooks
            // 
            this.labelBooks.AutoSize = true;
            this.labelBooks.LanguageKey = "_BOOKS";
            this.labelBooks.Location = new System.Drawing.Point(297, 9);
            this.labelBooks.Name = "labelBooks";
            this.labelBooks.Size = new System.Drawing.Size(40, 13);
            this.labelBooks.TabIndex = 4;
            this.labelBooks.Text = "Bücher";
            // 
            // textBoxBook
            // 
            this.textBoxBook.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBook.BarcodeNext = this.buttonRent;
            this.textBoxBook.Location = new System.Drawing.Point(300, 25);
            this.textBoxBook.Name = "textBoxBook";
            this.textBoxBook.Size = new System.Drawing.Size(271, 20);
            this.textBoxBook.TabIndex = 5;
            this.textBoxBook.TextChanged += new System.EventHandler(this.textBoxBook_TextChanged);
            // 
            // buttonEmptyBook
            // 
            this.buttonEmptyBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEmptyBook.BackgroundImage = global::LiLA.Properties.Resources.Cross;
            this.buttonEmptyBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEmptyBook.LanguageKey = null;
            this.buttonEmptyBook.Location = new System.Drawing.Point(577, 30);
            this.buttonEmptyBook.Name = "buttonEmptyBook";
            this.buttonEmptyBook.Size = new System.Drawing.Size(11, 10);
            this.buttonEmptyBook.TabIndex = 6;
            this.buttonEmptyBook.TabStop = false;
            this.buttonEmptyBook.UseVisualStyleBackColor = true;
            this.buttonEmptyBook.Click += new System.EventHandler(this.buttonEmptyBook_Click);
            // 
            // listViewBooks
            // 
            this.listViewBooks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewBooks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderBookId,
            this.columnHeaderAuthor,
            this.columnHeaderTitle});
            this.listViewBooks.FullRowSelect = true;
            this.listViewBooks.HideSelection = false;
            this.listViewBooks.Location = new System.Drawing.Point(300, 51);
            this.listViewBooks.MultiSelect = false;
            this.listViewBooks.Name = "listViewBooks";
            this.listViewBooks.Size = new System.Drawing.Size(288, 250);
            this.listViewBooks.TabIndex = 7;
            this.listViewBooks.UseCompatibleStateImageBehavior = false;
            this.listViewBooks.View = System.Windows.Forms.View.Details;
            this.listViewBooks.VirtualMode = true;
            this.listViewBooks.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewBooks_RetrieveVirtualItem);
            this.listViewBooks.SelectedIndexChanged += new System.EventHandler(this.listViewBooks_SelectedIndexChanged);
            // 
            // columnHeaderBookId
            // 
            this.columnHeaderBookId.LanguageKey = null;
            this.columnHeaderBookId.Text = "#";
            this.columnHeaderBookId.Width = 40;
            // 
            // columnHeaderAuthor
            // 
            this.columnHeaderAuthor.LanguageKey = "_AUTHOR";
            this.columnHeaderAuthor.Text = "Autor";
            this.columnHeaderAuthor.Width = 90;
            // 
            // columnHeaderTitle
            // 
            this.columnHeaderTitle.LanguageKey = "_TITLE";
            this.columnHeaderTitle.Text = "Titel";
            this.columnHeaderTitle.Width = 140;
            // 
            // labelCurrentReader
            // 
            this.labelCurrentReader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCurrentReader.AutoSize = true;
            this.labelCurrentReader.LanguageKey = "L_CURRENT_READER";
            this.labelCurrentReader.Location = new System.Drawing.Point(9, 313);
            this.labelCurrentReader.Name = "labelCurrentReader";
            this.labelCurrentReader.Size = new System.Drawing.Size(83, 13);
            this.labelCurrentReader.TabIndex = 8;
            this.labelCurrentReader.Text = "Aktueller Leser:";
            // 
            // labelReader
            // 
            this.labelReader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelReader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelReader.LanguageKey = null;
            this.labelReader.Location = new System.Drawing.Point(120, 313);
            this.labelReader.Name = "labelReader";
            this.labelReader.Size = new System.Drawing.Size(468, 13);
            this.labelReader.TabIndex = 9;
            // 
            // labelCurrentBook
            // 
            this.labelCurrentBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCurrentBook.AutoSize = true;
            this.labelCurrentBook.LanguageKey = "L_CURRENT_BOOK";
            this.labelCurrentBook.Location = new System.Drawing.Point(9, 336);
            this.labelCurrentBook.Name = "labelCurrentBook";
            this.labelCurrentBook.Size = new System.Drawing.Size(79, 13);
            this.labelCurrentBook.TabIndex = 10;
            this.labelCurrentBook.Text = "Aktuelles Buch:";
            // 
            // labelBook
            // 
            this.labelBook.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelBook.LanguageKey = null;
            this.labelBook.Location = new System.Drawing.Point(120, 336);
            this.labelBook.Name = "labelBook";
            this.labelBook.Size = new System.Drawing.Size(468, 13);
            this.labelBook.TabIndex = 11;
            // 
            // labelUntil
            // 
            this.labelUntil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelUntil.AutoSize = true;
            this.labelUntil.LanguageKey = "_UNTIL";
            this.labelUntil.Location = new System.Drawing.Point(9, 362);
            this.labelUntil.Name = "labelUntil";
            this.labelUntil.Size = new System.Drawing.Size(21, 13);
            this.labelUntil.TabIndex = 12;
            this.labelUntil.Text = "bis";
            // 
            // dateTimePickerUntil
            // 
            this.dateTimePickerUntil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePickerUntil.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerUntil.Location = new System.Drawing.Point(120, 358);
            this.dateTimePickerUntil.Name = "dateTimePickerUntil";
            this.dateTimePickerUntil.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerUntil.TabIndex = 13;
            // 
            // buttonRent
            // 
            this.buttonRent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRent.Enabled = false;
            this.buttonRent.LanguageKey = "B_RENT";
            this.buttonRent.Location = new System.Drawing.Point(498, 356);
            this.buttonRent.Name = "buttonRent";
            this.buttonRent.Size = new System.Drawing.Size(90, 23);
            this.buttonRent.TabIndex = 14;
            this.buttonRent.Text = "Ausleihen";
            this.buttonRent.UseVisualStyleBackColor = true;
            this.buttonRent.Click += new System.EventHandler(this.buttonRent_Click);
            // 
            // labelLog
            // 
            this.labelLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLog.LanguageKey = null;
            this.labelLog.Location = new System.Drawing.Point(9, 388);
            this.labelLog.Name = "labelLog";
            this.labelLog.Size = new System.Drawing.Size(579, 60);
            this.labelLog.TabIndex = 15;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // RentBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 457);
            this.Controls.Add(this.labelLog);
            this.Controls.Add(this.buttonRent);
            this.Controls.Add(this.dateTimePickerUntil);
            this.Controls.Add(this.labelUntil);
            this.Controls.Add(this.labelBook);
            this.Controls.Add(this.labelCurrentBook);
            this.Controls.Add(this.labelReader);
            this.Controls.Add(this.labelCurrentReader);
            this.Controls.Add(this.listViewBooks);
            this.Controls.Add(this.buttonEmptyBook);
            this.Controls.Add(this.textBoxBook);
            this.Controls.Add(this.labelBooks);
            this.Controls.Add(this.listViewReaders);
            this.Controls.Add(this.buttonEmptyReader);
            this.Controls.Add(this.textBoxReader);
            this.Controls.Add(this.labelReaders);
            this.Icon = global::LiLA.Properties.Resources.lila;
            this.LanguageKey = "F_RENT_BOOK";
            this.MinimumSize = new System.Drawing.Size(560, 400);
            this.Name = "RentBook";
            this.Text = "Buch ausleihen | LiLA!";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RentBook_FormClosing);
            this.Load += new System.EventHandler(this.RentBook_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private LocalizationLabel labelReaders;
        private BarcodeTextBox textBoxReader;
        private LocalizationButton buttonEmptyReader;
        private System.Windows.Forms.ListView listViewReaders;
        private LocalizationColumnHeader columnHeaderReaderId;
        private LocalizationColumnHeader columnHeaderName;
        private LocalizationLabel labelBooks;
        private BarcodeTextBox textBoxBook;
        private LocalizationButton buttonEmptyBook;
        private System.Windows.Forms.ListView listViewBooks;
        private LocalizationColumnHeader columnHeaderBookId;
        private LocalizationColumnHeader columnHeaderAuthor;
        private LocalizationColumnHeader columnHeaderTitle;
        private LocalizationLabel labelCurrentReader;
        private LocalizationLabel labelReader;
        private LocalizationLabel labelCurrentBook;
        private LocalizationLabel labelBook;
        private LocalizationLabel labelUntil;
        private System.Windows.Forms.DateTimePicker dateTimePickerUntil;
        private LocalizationButton buttonRent;
        private LocalizationLabel labelLog;
        private System.Windows.Forms.Timer timer1;
    }
}
