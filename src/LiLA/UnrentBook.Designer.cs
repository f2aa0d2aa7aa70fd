namespace LiLA
{
    internal partial class UnrentBook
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
            this.buttonReturn = new LocalizationButton();
            this.labelLog = new LocalizationLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // textBoxFilter
            // 
            this.textBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFilter.BarcodeNext = this.buttonReturn;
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
            // buttonReturn
            // 
            this.buttonReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReturn.LanguageKey = "B_RETURN";
            this.buttonReturn.Location = new System.Drawing.Point(338, 280);
            this.buttonReturn.Name = "buttonReturn";
            this.buttonReturn.Size = new System.Drawing.Size(90, 23);
            this.buttonReturn.TabIndex = 4;
            this.buttonReturn.Text = "Rückgabe";
            this.buttonReturn.UseVisualStyleBackColor = true;
            this.buttonReturn.Click += new System.EventHandler(this.buttonReturn_Click);
            // 
            // labelLog
            // 
            this.labelLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLog.LanguageKey = null;
            this.labelLog.Location = new System.Drawing.Point(9, 280);
            this.labelLog.Name = "labelLog";
            this.labelLog.Size = new System.Drawing.Size(323, 44);
            this.labelLog.TabIndex = 5;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // UnrentBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 330);
            this.Controls.Add(this.labelLog);
            this.Controls.Add(this.buttonReturn);
            this.Controls.Add(this.labelRentedBy);
            this.Controls.Add(this.listViewBook);
            this.Controls.Add(this.buttonEmptyFilterBox);
            this.Controls.Add(this.textBoxFilter);
            this.Icon = global::LiLA.Properties.Resources.lila;
            this.LanguageKey = "F_RETURN";
            this.MinimumSize = new System.Drawing.Size(360, 260);
            this.Name = "UnrentBook";
            this.Text = "Rückgabe | LiLA!";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UnrentBook_FormClosing);
            this.Load += new System.EventHandler(this.UnrentBook_Load);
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
        private LocalizationButton buttonReturn;
        private LocalizationLabel labelLog;
        private System.Windows.Forms.Timer timer1;
    }
}
