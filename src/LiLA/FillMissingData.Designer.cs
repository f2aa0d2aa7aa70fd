namespace LiLA
{
    internal partial class FillMissingData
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
            this.labelInfo = new LocalizationLabel();
            this.label1 = new LocalizationLabel();
            this.textBoxNr = new System.Windows.Forms.TextBox();
            this.label2 = new LocalizationLabel();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelAutor = new LocalizationLabel();
            this.textBoxAuthor = new System.Windows.Forms.TextBox();
            this.label4 = new LocalizationLabel();
            this.textBoxKeywords = new System.Windows.Forms.TextBox();
            this.label5 = new LocalizationLabel();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.buttonSave = new LocalizationButton();
            this.buttonSkip = new LocalizationButton();
            this.buttonCancelImport = new LocalizationButton();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfo.Location = new System.Drawing.Point(12, 9);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(454, 42);
            this.labelInfo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.LanguageKey = null;
            this.label1.Location = new System.Drawing.Point(12, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nr.:";
            // 
            // textBoxNr
            // 
            this.textBoxNr.Location = new System.Drawing.Point(87, 54);
            this.textBoxNr.Name = "textBoxNr";
            this.textBoxNr.Size = new System.Drawing.Size(154, 20);
            this.textBoxNr.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.LanguageKey = "_TITLE_COLON";
            this.label2.Location = new System.Drawing.Point(12, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Titel:";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTitle.Location = new System.Drawing.Point(87, 80);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(379, 20);
            this.textBoxTitle.TabIndex = 4;
            // 
            // labelAutor
            // 
            this.labelAutor.AutoSize = true;
            this.labelAutor.LanguageKey = "_AUTHOR_COLON";
            this.labelAutor.Location = new System.Drawing.Point(12, 109);
            this.labelAutor.Name = "labelAutor";
            this.labelAutor.Size = new System.Drawing.Size(38, 13);
            this.labelAutor.TabIndex = 5;
            this.labelAutor.Text = "Autor:";
            // 
            // textBoxAuthor
            // 
            this.textBoxAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAuthor.Location = new System.Drawing.Point(87, 106);
            this.textBoxAuthor.Name = "textBoxAuthor";
            this.textBoxAuthor.Size = new System.Drawing.Size(379, 20);
            this.textBoxAuthor.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.LanguageKey = "_KEYWORDS_COLON";
            this.label4.Location = new System.Drawing.Point(12, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Schlagworte:";
            // 
            // textBoxKeywords
            // 
            this.textBoxKeywords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxKeywords.Location = new System.Drawing.Point(87, 132);
            this.textBoxKeywords.Name = "textBoxKeywords";
            this.textBoxKeywords.Size = new System.Drawing.Size(379, 20);
            this.textBoxKeywords.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.LanguageKey = "_INFO_COLON";
            this.label5.Location = new System.Drawing.Point(12, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Info:";
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInfo.Location = new System.Drawing.Point(87, 158);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInfo.Size = new System.Drawing.Size(379, 72);
            this.textBoxInfo.TabIndex = 10;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.LanguageKey = "B_SAVE_TITLE";
            this.buttonSave.Location = new System.Drawing.Point(130, 242);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(108, 23);
            this.buttonSave.TabIndex = 11;
            this.buttonSave.Text = "Übernehmen";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSkip
            // 
            this.buttonSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSkip.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.buttonSkip.LanguageKey = "B_SKIP_TITLE";
            this.buttonSkip.Location = new System.Drawing.Point(244, 242);
            this.buttonSkip.Name = "buttonSkip";
            this.buttonSkip.Size = new System.Drawing.Size(108, 23);
            this.buttonSkip.TabIndex = 12;
            this.buttonSkip.Text = "Überspringen";
            this.buttonSkip.UseVisualStyleBackColor = true;
            // 
            // buttonCancelImport
            // 
            this.buttonCancelImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancelImport.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancelImport.LanguageKey = "B_CANCEL_IMPORT";
            this.buttonCancelImport.Location = new System.Drawing.Point(358, 242);
            this.buttonCancelImport.Name = "buttonCancelImport";
            this.buttonCancelImport.Size = new System.Drawing.Size(108, 23);
            this.buttonCancelImport.TabIndex = 13;
            this.buttonCancelImport.Text = "Import abbrechen";
            this.buttonCancelImport.UseVisualStyleBackColor = true;
            // 
            // FillMissingData
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancelImport;
            this.ClientSize = new System.Drawing.Size(478, 277);
            this.Controls.Add(this.buttonCancelImport);
            this.Controls.Add(this.buttonSkip);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxKeywords);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxAuthor);
            this.Controls.Add(this.labelAutor);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxNr);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::LiLA.Properties.Resources.lila;
            this.LanguageKey = "F_FILL_MISSING_DATA";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FillMissingData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fehlende Daten ergänzen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private LocalizationLabel labelInfo;
        private LocalizationLabel label1;
        private System.Windows.Forms.TextBox textBoxNr;
        private LocalizationLabel label2;
        private System.Windows.Forms.TextBox textBoxTitle;
        private LocalizationLabel labelAutor;
        private System.Windows.Forms.TextBox textBoxAuthor;
        private LocalizationLabel label4;
        private System.Windows.Forms.TextBox textBoxKeywords;
        private LocalizationLabel label5;
        private System.Windows.Forms.TextBox textBoxInfo;
        private LocalizationButton buttonSave;
        private LocalizationButton buttonSkip;
        private LocalizationButton buttonCancelImport;
    }
}
