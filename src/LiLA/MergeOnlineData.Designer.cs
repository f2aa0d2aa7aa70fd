namespace LiLA
{
    internal partial class MergeOnlineData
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
            this.labelCurrent = new LocalizationLabel();
            this.labelFound = new LocalizationLabel();
            this.labelAuthor = new LocalizationLabel();
            this.labelTitle = new LocalizationLabel();
            this.labelInfo = new LocalizationLabel();
            this.textBoxAuthor = new System.Windows.Forms.TextBox();
            this.textBoxFoundAuthor = new System.Windows.Forms.TextBox();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.textBoxFoundTitle = new System.Windows.Forms.TextBox();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.textBoxFoundInfo = new System.Windows.Forms.TextBox();
            this.buttonAppendData = new LocalizationButton();
            this.buttonOK = new LocalizationButton();
            this.buttonCancel = new LocalizationButton();
            this.SuspendLayout();
            // 
            // labelCurrent
            // 
            this.labelCurrent.AutoSize = true;
            this.labelCurrent.LanguageKey = "L_CURRENT_DATA";
            this.labelCurrent.Location = new System.Drawing.Point(80, 12);
            this.labelCurrent.Name = "labelCurrent";
            this.labelCurrent.Size = new System.Drawing.Size(60, 13);
            this.labelCurrent.TabIndex = 0;
            this.labelCurrent.Text = "Aktuelle Daten";
            // 
            // labelFound
            // 
            this.labelFound.AutoSize = true;
            this.labelFound.LanguageKey = "L_FOUND_DATA";
            this.labelFound.Location = new System.Drawing.Point(315, 12);
            this.labelFound.Name = "labelFound";
            this.labelFound.Size = new System.Drawing.Size(60, 13);
            this.labelFound.TabIndex = 1;
            this.labelFound.Text = "Online gefunden";
            // 
            // labelAuthor
            // 
            this.labelAuthor.AutoSize = true;
            this.labelAuthor.LanguageKey = "_AUTHOR_COLON";
            this.labelAuthor.Location = new System.Drawing.Point(12, 35);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(60, 13);
            this.labelAuthor.TabIndex = 2;
            this.labelAuthor.Text = "Autor:";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.LanguageKey = "_TITLE_COLON";
            this.labelTitle.Location = new System.Drawing.Point(12, 61);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(60, 13);
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "Titel:";
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.LanguageKey = "_INFO_COLON";
            this.labelInfo.Location = new System.Drawing.Point(12, 87);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(60, 13);
            this.labelInfo.TabIndex = 8;
            this.labelInfo.Text = "Info:";
            // 
            // textBoxAuthor
            // 
            this.textBoxAuthor.Location = new System.Drawing.Point(80, 32);
            this.textBoxAuthor.Name = "textBoxAuthor";
            this.textBoxAuthor.Size = new System.Drawing.Size(225, 20);
            this.textBoxAuthor.TabIndex = 3;
            // 
            // textBoxFoundAuthor
            // 
            this.textBoxFoundAuthor.Location = new System.Drawing.Point(315, 32);
            this.textBoxFoundAuthor.Name = "textBoxFoundAuthor";
            this.textBoxFoundAuthor.ReadOnly = true;
            this.textBoxFoundAuthor.Size = new System.Drawing.Size(225, 20);
            this.textBoxFoundAuthor.TabIndex = 4;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(80, 58);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(225, 20);
            this.textBoxTitle.TabIndex = 6;
            // 
            // textBoxFoundTitle
            // 
            this.textBoxFoundTitle.Location = new System.Drawing.Point(315, 58);
            this.textBoxFoundTitle.Name = "textBoxFoundTitle";
            this.textBoxFoundTitle.ReadOnly = true;
            this.textBoxFoundTitle.Size = new System.Drawing.Size(225, 20);
            this.textBoxFoundTitle.TabIndex = 7;
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Location = new System.Drawing.Point(80, 84);
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInfo.Size = new System.Drawing.Size(225, 200);
            this.textBoxInfo.TabIndex = 9;
            // 
            // textBoxFoundInfo
            // 
            this.textBoxFoundInfo.Multiline = true;
            this.textBoxFoundInfo.Location = new System.Drawing.Point(315, 84);
            this.textBoxFoundInfo.Name = "textBoxFoundInfo";
            this.textBoxFoundInfo.ReadOnly = true;
            this.textBoxFoundInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFoundInfo.Size = new System.Drawing.Size(225, 200);
            this.textBoxFoundInfo.TabIndex = 10;
            // 
            // buttonAppendData
            // 
            this.buttonAppendData.LanguageKey = "B_APPEND_DATA";
            this.buttonAppendData.Location = new System.Drawing.Point(80, 295);
            this.buttonAppendData.Name = "buttonAppendData";
            this.buttonAppendData.Size = new System.Drawing.Size(120, 23);
            this.buttonAppendData.TabIndex = 11;
            this.buttonAppendData.Text = "Daten anhängen";
            this.buttonAppendData.UseVisualStyleBackColor = true;
            this.buttonAppendData.Click += new System.EventHandler(this.buttonAppendData_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.LanguageKey = "B_OK";
            this.buttonOK.Location = new System.Drawing.Point(384, 295);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.LanguageKey = "B_CANCEL";
            this.buttonCancel.Location = new System.Drawing.Point(465, 295);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // MergeOnlineData
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(552, 330);
            this.Controls.Add(this.labelCurrent);
            this.Controls.Add(this.labelFound);
            this.Controls.Add(this.labelAuthor);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.textBoxAuthor);
            this.Controls.Add(this.textBoxFoundAuthor);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.textBoxFoundTitle);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.textBoxFoundInfo);
            this.Controls.Add(this.buttonAppendData);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::LiLA.Properties.Resources.lila;
            this.LanguageKey = "F_MERGE";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MergeOnlineData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Daten zusammenführen | LiLA!";
            this.Shown += new System.EventHandler(this.MergeOnlineData_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private LocalizationLabel labelCurrent;
        private LocalizationLabel labelFound;
        private LocalizationLabel labelAuthor;
        private LocalizationLabel labelTitle;
        private LocalizationLabel labelInfo;
        private System.Windows.Forms.TextBox textBoxAuthor;
        private System.Windows.Forms.TextBox textBoxFoundAuthor;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.TextBox textBoxFoundTitle;
        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.TextBox textBoxFoundInfo;
        private LocalizationButton buttonAppendData;
        private LocalizationButton buttonOK;
        private LocalizationButton buttonCancel;
    }
}
