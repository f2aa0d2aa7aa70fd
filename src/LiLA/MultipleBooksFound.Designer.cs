namespace LiLA
{
    internal partial class MultipleBooksFound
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
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeaderTitle = new LocalizationColumnHeader();
            this.columnHeaderAuthor = new LocalizationColumnHeader();
            this.columnHeaderInfo = new LocalizationColumnHeader();
            this.columnHeaderService = new LocalizationColumnHeader();
            this.buttonSelect = new LocalizationButton();
            this.buttonCancel = new LocalizationButton();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTitle,
            this.columnHeaderAuthor,
            this.columnHeaderInfo,
            this.columnHeaderService});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(576, 247);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeaderTitle
            // 
            this.columnHeaderTitle.LanguageKey = "_TITLE";
            this.columnHeaderTitle.Text = "Titel";
            // 
            // columnHeaderAuthor
            // 
            this.columnHeaderAuthor.LanguageKey = "_AUTHOR";
            this.columnHeaderAuthor.Text = "Autor";
            // 
            // columnHeaderInfo
            // 
            this.columnHeaderInfo.LanguageKey = "_INFO";
            this.columnHeaderInfo.Text = "Info";
            // 
            // columnHeaderService
            // 
            this.columnHeaderService.LanguageKey = "_SERVICE";
            this.columnHeaderService.Text = "Quelle";
            // 
            // buttonSelect
            // 
            this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelect.LanguageKey = "B_SELECT";
            this.buttonSelect.Location = new System.Drawing.Point(432, 265);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(75, 23);
            this.buttonSelect.TabIndex = 1;
            this.buttonSelect.Text = "Auswählen";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.LanguageKey = "B_CANCEL";
            this.buttonCancel.Location = new System.Drawing.Point(513, 265);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // MultipleBooksFound
            // 
            this.AcceptButton = this.buttonSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonCancel);
            this.Icon = global::LiLA.Properties.Resources.lila;
            this.LanguageKey = "F_MULTIPLEBOOKS";
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 150);
            this.Name = "MultipleBooksFound";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mehrere Bücher gefunden | LiLA!";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView listView1;
        private LocalizationColumnHeader columnHeaderTitle;
        private LocalizationColumnHeader columnHeaderAuthor;
        private LocalizationColumnHeader columnHeaderInfo;
        private LocalizationColumnHeader columnHeaderService;
        private LocalizationButton buttonSelect;
        private LocalizationButton buttonCancel;
    }
}
