namespace LiLA
{
    internal partial class ReportView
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
            this.textBoxSearch = new BarcodeTextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.buttonBookProlong = new LocalizationButton();
            this.buttonBookUnrent = new LocalizationButton();
            this.buttonRentBook = new LocalizationButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.radioButtonHistory = new LocalizationRadioButton();
            this.radioButtonOverdueOnly = new LocalizationRadioButton();
            this.radioButtonCountersBooks = new LocalizationRadioButton();
            this.buttonDetails = new LocalizationButton();
            this.radioButtonCountersReader = new LocalizationRadioButton();
            this.comboBoxTimeRange = new System.Windows.Forms.ComboBox();
            this.label1 = new LocalizationLabel();
            this.buttonEmptyFilterBox = new LocalizationButton();
            this.labelInfo = new LocalizationLabel();
            this.buttonPrint = new LocalizationButton();
            this.SuspendLayout();
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearch.BarcodeNext = null;
            this.textBoxSearch.Location = new System.Drawing.Point(266, 35);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(243, 20);
            this.textBoxSearch.TabIndex = 4;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 62);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(569, 351);
            this.listView1.TabIndex = 6;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.VirtualMode = true;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView1_RetrieveVirtualItem);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // buttonBookProlong
            // 
            this.buttonBookProlong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBookProlong.Enabled = false;
            this.buttonBookProlong.LanguageKey = "B_EXTEND";
            this.buttonBookProlong.Location = new System.Drawing.Point(425, 419);
            this.buttonBookProlong.Name = "buttonBookProlong";
            this.buttonBookProlong.Size = new System.Drawing.Size(75, 23);
            this.buttonBookProlong.TabIndex = 11;
            this.buttonBookProlong.Text = "Verlängern";
            this.buttonBookProlong.UseVisualStyleBackColor = true;
            this.buttonBookProlong.Click += new System.EventHandler(this.buttonBookProlong_Click);
            // 
            // buttonBookUnrent
            // 
            this.buttonBookUnrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBookUnrent.Enabled = false;
            this.buttonBookUnrent.LanguageKey = "B_RETURN";
            this.buttonBookUnrent.Location = new System.Drawing.Point(344, 419);
            this.buttonBookUnrent.Name = "buttonBookUnrent";
            this.buttonBookUnrent.Size = new System.Drawing.Size(75, 23);
            this.buttonBookUnrent.TabIndex = 10;
            this.buttonBookUnrent.Text = "Rückgabe";
            this.buttonBookUnrent.UseVisualStyleBackColor = true;
            this.buttonBookUnrent.Click += new System.EventHandler(this.buttonBookUnrent_Click);
            // 
            // buttonRentBook
            // 
            this.buttonRentBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRentBook.Enabled = false;
            this.buttonRentBook.LanguageKey = "B_RENT_BOOK";
            this.buttonRentBook.Location = new System.Drawing.Point(506, 419);
            this.buttonRentBook.Name = "buttonRentBook";
            this.buttonRentBook.Size = new System.Drawing.Size(75, 23);
            this.buttonRentBook.TabIndex = 12;
            this.buttonRentBook.Text = "Ausleihen";
            this.buttonRentBook.UseVisualStyleBackColor = true;
            this.buttonRentBook.Click += new System.EventHandler(this.buttonRentBook_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // radioButtonHistory
            // 
            this.radioButtonHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonHistory.AutoSize = true;
            this.radioButtonHistory.LanguageKey = "R_RENT_HISTORY";
            this.radioButtonHistory.Location = new System.Drawing.Point(205, 12);
            this.radioButtonHistory.Name = "radioButtonHistory";
            this.radioButtonHistory.Size = new System.Drawing.Size(90, 17);
            this.radioButtonHistory.TabIndex = 1;
            this.radioButtonHistory.Text = "Verleihhistorie";
            this.radioButtonHistory.UseVisualStyleBackColor = true;
            this.radioButtonHistory.CheckedChanged += new System.EventHandler(this.radioButtonHistory_CheckedChanged);
            // 
            // radioButtonOverdueOnly
            // 
            this.radioButtonOverdueOnly.AutoSize = true;
            this.radioButtonOverdueOnly.Checked = true;
            this.radioButtonOverdueOnly.LanguageKey = "R_OVERDUE_BOOKS";
            this.radioButtonOverdueOnly.Location = new System.Drawing.Point(12, 12);
            this.radioButtonOverdueOnly.Name = "radioButtonOverdueOnly";
            this.radioButtonOverdueOnly.Size = new System.Drawing.Size(112, 17);
            this.radioButtonOverdueOnly.TabIndex = 0;
            this.radioButtonOverdueOnly.TabStop = true;
            this.radioButtonOverdueOnly.Text = "Überfällige Bücher";
            this.radioButtonOverdueOnly.UseVisualStyleBackColor = true;
            this.radioButtonOverdueOnly.CheckedChanged += new System.EventHandler(this.radioButtonOverdueOnly_CheckedChanged);
            // 
            // radioButtonCountersBooks
            // 
            this.radioButtonCountersBooks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonCountersBooks.AutoSize = true;
            this.radioButtonCountersBooks.LanguageKey = "R_RENT_FREQUENCY_BOOKS";
            this.radioButtonCountersBooks.Location = new System.Drawing.Point(303, 12);
            this.radioButtonCountersBooks.Name = "radioButtonCountersBooks";
            this.radioButtonCountersBooks.Size = new System.Drawing.Size(140, 17);
            this.radioButtonCountersBooks.TabIndex = 2;
            this.radioButtonCountersBooks.Text = "Verleihhäufigkeit Bücher";
            this.radioButtonCountersBooks.UseVisualStyleBackColor = true;
            this.radioButtonCountersBooks.CheckedChanged += new System.EventHandler(this.radioButtonCountersBooks_CheckedChanged);
            // 
            // buttonDetails
            // 
            this.buttonDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDetails.Enabled = false;
            this.buttonDetails.LanguageKey = "B_DETAILS";
            this.buttonDetails.Location = new System.Drawing.Point(12, 419);
            this.buttonDetails.Name = "buttonDetails";
            this.buttonDetails.Size = new System.Drawing.Size(75, 23);
            this.buttonDetails.TabIndex = 8;
            this.buttonDetails.Text = "Details";
            this.buttonDetails.UseVisualStyleBackColor = true;
            this.buttonDetails.Click += new System.EventHandler(this.buttonDetails_Click);
            // 
            // radioButtonCountersReader
            // 
            this.radioButtonCountersReader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonCountersReader.AutoSize = true;
            this.radioButtonCountersReader.LanguageKey = "R_RENT_FREQUENCY_READERS";
            this.radioButtonCountersReader.Location = new System.Drawing.Point(449, 12);
            this.radioButtonCountersReader.Name = "radioButtonCountersReader";
            this.radioButtonCountersReader.Size = new System.Drawing.Size(132, 17);
            this.radioButtonCountersReader.TabIndex = 3;
            this.radioButtonCountersReader.Text = "Verleihhäufigkeit Leser";
            this.radioButtonCountersReader.UseVisualStyleBackColor = true;
            this.radioButtonCountersReader.CheckedChanged += new System.EventHandler(this.radioButtonCountersReader_CheckedChanged);
            // 
            // comboBoxTimeRange
            // 
            this.comboBoxTimeRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeRange.FormattingEnabled = true;
            this.comboBoxTimeRange.Location = new System.Drawing.Point(72, 35);
            this.comboBoxTimeRange.Name = "comboBoxTimeRange";
            this.comboBoxTimeRange.Size = new System.Drawing.Size(172, 21);
            this.comboBoxTimeRange.TabIndex = 7;
            this.comboBoxTimeRange.SelectedIndexChanged += new System.EventHandler(this.comboBoxTimeRange_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.LanguageKey = "L_TIME_RANGE";
            this.label1.Location = new System.Drawing.Point(9, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Zeitraum:";
            // 
            // buttonEmptyFilterBox
            // 
            this.buttonEmptyFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEmptyFilterBox.BackgroundImage = global::LiLA.Properties.Resources.Cross;
            this.buttonEmptyFilterBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEmptyFilterBox.LanguageKey = null;
            this.buttonEmptyFilterBox.Location = new System.Drawing.Point(515, 40);
            this.buttonEmptyFilterBox.Name = "buttonEmptyFilterBox";
            this.buttonEmptyFilterBox.Size = new System.Drawing.Size(11, 10);
            this.buttonEmptyFilterBox.TabIndex = 5;
            this.buttonEmptyFilterBox.UseVisualStyleBackColor = true;
            this.buttonEmptyFilterBox.Click += new System.EventHandler(this.buttonEmptyFilterBox_Click);
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfo.LanguageKey = null;
            this.labelInfo.Location = new System.Drawing.Point(93, 424);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(245, 18);
            this.labelInfo.TabIndex = 24;
            this.labelInfo.Text = "-";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrint.BackgroundImage = global::LiLA.Properties.Resources.print_save_1;
            this.buttonPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonPrint.LanguageKey = "";
            this.buttonPrint.Location = new System.Drawing.Point(546, 33);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(35, 23);
            this.buttonPrint.TabIndex = 9;
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // ReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 454);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonEmptyFilterBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxTimeRange);
            this.Controls.Add(this.radioButtonCountersReader);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.buttonDetails);
            this.Controls.Add(this.buttonBookUnrent);
            this.Controls.Add(this.buttonBookProlong);
            this.Controls.Add(this.radioButtonCountersBooks);
            this.Controls.Add(this.radioButtonOverdueOnly);
            this.Controls.Add(this.radioButtonHistory);
            this.Controls.Add(this.buttonRentBook);
            this.Controls.Add(this.textBoxSearch);
            this.Icon = global::LiLA.Properties.Resources.lila;
            this.LanguageKey = "F_REPORTING";
            this.MinimumSize = new System.Drawing.Size(531, 189);
            this.Name = "ReportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auswertung | LiLA!";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportView_FormClosing);
            this.Load += new System.EventHandler(this.ReportView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private BarcodeTextBox textBoxSearch;
        private System.Windows.Forms.ListView listView1;
        private LocalizationButton buttonRentBook;
        private System.Windows.Forms.Timer timer1;
        private LocalizationButton buttonBookUnrent;
        private LocalizationButton buttonBookProlong;
        private LocalizationRadioButton radioButtonHistory;
        private LocalizationRadioButton radioButtonOverdueOnly;
        private LocalizationRadioButton radioButtonCountersBooks;
        private LocalizationButton buttonDetails;
        private LocalizationRadioButton radioButtonCountersReader;
        private System.Windows.Forms.ComboBox comboBoxTimeRange;
        private LocalizationLabel label1;
        private LocalizationButton buttonEmptyFilterBox;
        private LocalizationLabel labelInfo;
        private LocalizationButton buttonPrint;
    }
}
