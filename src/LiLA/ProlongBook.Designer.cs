namespace LiLA
{
    internal partial class ProlongBook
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
            this.textBoxFilter = new BarcodeTextBox();
            this.buttonEmptyFilterBox = new LocalizationButton();
            this.listViewBook = new System.Windows.Forms.ListView();
            this.columnHeaderId = new LocalizationColumnHeader();
            this.columnHeaderTitle = new LocalizationColumnHeader();
            this.columnHeaderRentedOn = new LocalizationColumnHeader();
            this.columnHeaderReturnDue = new LocalizationColumnHeader();
            this.labelRentedBy = new LocalizationLabel();
            this.buttonExtend = new LocalizationButton();
            this.labelUntil = new LocalizationLabel();
            this.dateTimePickerUntil = new System.Windows.Forms.DateTimePicker();
            this.labelLog = new LocalizationLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // textBoxFilter
            // 
            this.textBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFilter.BarcodeNext = this.buttonExtend;
            this.textBoxFilter.Location = new System.Drawing.Point(12, 12);
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.Size = new System.Drawing.Size(395, 20);
            this.textBoxFilter.TabIndex = 0;
            this.textBoxFilter.TextChanged += new System.EventHandler(this.textBoxFilter_TextChanged);
            // 
            // buttonEmptyFilterBox
            // 
            this.buttonEmptyFilterBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEmptyFilterBox.BackgroundImage = global::LiLA.Properties.Resources.Cross;
            this.buttonEmptyFilterBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEmptyFilterBox.LanguageKey = null;
            this.buttonEmptyFilterBox.Location = new System.Drawing.Point(417, 17);
            this.buttonEmptyFilterBox.Name = "buttonEmptyFilterBox";
            this.buttonEmptyFilterBox.Size = new System.Drawing.Size(11, 10);
            this.buttonEmptyFilterBox.TabIndex = 1;
            this.buttonEmptyFilterBox.TabStop = false;
            this.buttonEmptyFilterBox.UseVisualStyleBackColor = true;
            this.buttonEmptyFilterBox.Click += new System.EventHandler(this.buttonEmptyFilterBox_Click);
            // 
            // listViewBook
            // 
            this.listViewBook.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewBook.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderId,
            this.columnHeaderTitle,
            this.columnHeaderRentedOn,
            this.columnHeaderReturnDue});
            this.listViewBook.FullRowSelect = true;
            this.listViewBook.HideSelection = false;
            this.listViewBook.Location = new System.Drawing.Point(12, 38);
            this.listViewBook.MultiSelect = false;
            this.listViewBook.Name = "listViewBook";
            this.listViewBook.Size = new System.Drawing.Size(416, 200);
            this.listViewBook.TabIndex = 2;
            this.listViewBook.UseCompatibleStateImageBehavior = false;
            this.listViewBook.View = System.Windows.Forms.View.Details;
            this.listViewBook.VirtualMode = true;
            this.listViewBook.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewBook_ColumnClick);
            this.listViewBook.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewBook_RetrieveVirtualItem);
            this.listViewBook.SelectedIndexChanged += new System.EventHandler(this.listViewBook_SelectedIndexChanged);
            // 
            // columnHeaderId
            // 
            this.columnHeaderId.LanguageKey = null;
            this.columnHeaderId.Text = "#";
            this.columnHeaderId.Width = 40;
            // 
            // columnHeaderTitle
            // 
            this.columnHeaderTitle.LanguageKey = "_TITLE";
            this.columnHeaderTitle.Text = "Titel";
            this.columnHeaderTitle.Width = 180;
            // 
            // columnHeaderRentedOn
            // 
            this.columnHeaderRentedOn.LanguageKey = "_RENTED_ON";
            this.columnHeaderRentedOn.Text = "Ausgeliehen am";
            this.columnHeaderRentedOn.Width = 90;
            // 
            // columnHeaderReturnDue
            // 
            this.columnHeaderReturnDue.LanguageKey = "_RETURN_DUE";
            this.columnHeaderReturnDue.Text = "Rückgabe bis";
            this.columnHeaderReturnDue.Width = 90;
            // 
            // labelRentedBy
            // 
            this.labelRentedBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRentedBy.LanguageKey = null;
            this.labelRentedBy.Location = new System.Drawing.Point(9, 244);
            this.labelRentedBy.Name = "labelRentedBy";
            this.labelRentedBy.Size = new System.Drawing.Size(419, 30);
            this.labelRentedBy.TabIndex = 3;
            // 
            // buttonExtend
            // 
            this.buttonExtend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExtend.LanguageKey = "B_EXTEND";
            this.buttonExtend.Location = new System.Drawing.Point(338, 280);
            this.buttonExtend.Name = "buttonExtend";
            this.buttonExtend.Size = new System.Drawing.Size(90, 23);
            this.buttonExtend.TabIndex = 6;
            this.buttonExtend.Text = "Verlängern";
            this.buttonExtend.UseVisualStyleBackColor = true;
            this.buttonExtend.Click += new System.EventHandler(this.buttonExtend_Click);
            // 
            // labelUntil
            // 
            this.labelUntil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelUntil.AutoSize = true;
            this.labelUntil.LanguageKey = "_UNTIL";
            this.labelUntil.Location = new System.Drawing.Point(9, 285);
            this.labelUntil.Name = "labelUntil";
            this.labelUntil.Size = new System.Drawing.Size(21, 13);
            this.labelUntil.TabIndex = 4;
            this.labelUntil.Text = "bis";
            // 
            // dateTimePickerUntil
            // 
            this.dateTimePickerUntil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePickerUntil.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerUntil.Location = new System.Drawing.Point(60, 281);
            this.dateTimePickerUntil.Name = "dateTimePickerUntil";
            this.dateTimePickerUntil.Size = new System.Drawing.Size(120, 20);
            this.dateTimePickerUntil.TabIndex = 5;
            // 
            // labelLog
            // 
            this.labelLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLog.LanguageKey = null;
            this.labelLog.Location = new System.Drawing.Point(9, 306);
            this.labelLog.Name = "labelLog";
            this.labelLog.Size = new System.Drawing.Size(419, 44);
            this.labelLog.TabIndex = 7;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ProlongBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 356);
            this.Controls.Add(this.labelLog);
            this.Controls.Add(this.buttonExtend);
            this.Controls.Add(this.dateTimePickerUntil);
            this.Controls.Add(this.labelUntil);
            this.Controls.Add(this.labelRentedBy);
            this.Controls.Add(this.listViewBook);
            this.Controls.Add(this.buttonEmptyFilterBox);
            this.Controls.Add(this.textBoxFilter);
            this.Icon = global::LiLA.Properties.Resources.lila;
            this.LanguageKey = "F_EXTEND";
            this.MinimumSize = new System.Drawing.Size(360, 260);
            this.Name = "ProlongBook";
            this.Text = "Verlängern | LiLA!";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProlongBook_FormClosing);
            this.Load += new System.EventHandler(this.ProlongBook_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private BarcodeTextBox textBoxFilter;
        private LocalizationButton buttonEmptyFilterBox;
        private System.Windows.Forms.ListView listViewBook;
        private LocalizationColumnHeader columnHeaderId;
        private LocalizationColumnHeader columnHeaderTitle;
        private LocalizationColumnHeader columnHeaderRentedOn;
        private LocalizationColumnHeader columnHeaderReturnDue;
        private LocalizationLabel labelRentedBy;
        private LocalizationButton buttonExtend;
        private LocalizationLabel labelUntil;
        private System.Windows.Forms.DateTimePicker dateTimePickerUntil;
        private LocalizationLabel labelLog;
        private System.Windows.Forms.Timer timer1;
    }
}
