namespace LiLA
{
    internal partial class SpecifyRentLength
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
            this.labelQuestion = new LocalizationLabel();
            this.radioButtonChange = new LocalizationRadioButton();
            this.radioButtonJustToday = new LocalizationRadioButton();
            this.radioButtonOnlyNow = new LocalizationRadioButton();
            this.buttonOK = new LocalizationButton();
            this.buttonCancel = new LocalizationButton();
            this.SuspendLayout();
            // 
            // labelQuestion
            // 
            this.labelQuestion.LanguageKey = "L_RENT_LENGTH_DIFFERENT";
            this.labelQuestion.Location = new System.Drawing.Point(12, 12);
            this.labelQuestion.Name = "labelQuestion";
            this.labelQuestion.Size = new System.Drawing.Size(360, 40);
            this.labelQuestion.TabIndex = 0;
            this.labelQuestion.Text = "Das gewählte Rückgabedatum weicht von der üblichen Leihdauer ab. Wofür soll es gelten?";
            // 
            // radioButtonChange
            // 
            this.radioButtonChange.LanguageKey = "R_RENT_LENGTH_CHANGE";
            this.radioButtonChange.Location = new System.Drawing.Point(24, 58);
            this.radioButtonChange.Name = "radioButtonChange";
            this.radioButtonChange.Size = new System.Drawing.Size(348, 20);
            this.radioButtonChange.TabIndex = 1;
            this.radioButtonChange.Text = "Als übliche Leihdauer übernehmen";
            this.radioButtonChange.UseVisualStyleBackColor = true;
            // 
            // radioButtonJustToday
            // 
            this.radioButtonJustToday.LanguageKey = "R_RENT_LENGTH_JUST_TODAY";
            this.radioButtonJustToday.Location = new System.Drawing.Point(24, 82);
            this.radioButtonJustToday.Name = "radioButtonJustToday";
            this.radioButtonJustToday.Size = new System.Drawing.Size(348, 20);
            this.radioButtonJustToday.TabIndex = 2;
            this.radioButtonJustToday.Text = "Nur für die heutigen Ausleihen";
            this.radioButtonJustToday.UseVisualStyleBackColor = true;
            // 
            // radioButtonOnlyNow
            // 
            this.radioButtonOnlyNow.Checked = true;
            this.radioButtonOnlyNow.LanguageKey = "R_RENT_LENGTH_ONLY_NOW";
            this.radioButtonOnlyNow.Location = new System.Drawing.Point(24, 106);
            this.radioButtonOnlyNow.Name = "radioButtonOnlyNow";
            this.radioButtonOnlyNow.Size = new System.Drawing.Size(348, 20);
            this.radioButtonOnlyNow.TabIndex = 3;
            this.radioButtonOnlyNow.TabStop = true;
            this.radioButtonOnlyNow.Text = "Nur für diese Ausleihe";
            this.radioButtonOnlyNow.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.LanguageKey = "B_THATS_WHAT_WELL_DO";
            this.buttonOK.Location = new System.Drawing.Point(136, 140);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(130, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "So machen wir's";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.LanguageKey = "B_NEVER_MIND";
            this.buttonCancel.Location = new System.Drawing.Point(272, 140);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Egal";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SpecifyRentLength
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 175);
            this.Controls.Add(this.labelQuestion);
            this.Controls.Add(this.radioButtonChange);
            this.Controls.Add(this.radioButtonJustToday);
            this.Controls.Add(this.radioButtonOnlyNow);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::LiLA.Properties.Resources.lila;
            this.LanguageKey = "F_SPECIFY_RENT_LENGTH";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecifyRentLength";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Leihdauer | LiLA!";
            this.ResumeLayout(false);

        }

        private LocalizationLabel labelQuestion;
        private LocalizationRadioButton radioButtonChange;
        private LocalizationRadioButton radioButtonJustToday;
        private LocalizationRadioButton radioButtonOnlyNow;
        private LocalizationButton buttonOK;
        private LocalizationButton buttonCancel;
    }
}
