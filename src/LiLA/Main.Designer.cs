namespace LiLA
{
    internal partial class Main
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
            this.pictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.buttonData = new LocalizationButton();
            this.buttonRentBook = new LocalizationButton();
            this.buttonReturn = new LocalizationButton();
            this.buttonExtend = new LocalizationButton();
            this.buttonReporting = new LocalizationButton();
            this.buttonScanner = new LocalizationButton();
            this.buttonSettings = new LocalizationButton();
            this.buttonAbout = new LocalizationButton();
            this.labelStatistics = new LocalizationLabel();
            this.linkLabelVersion = new LocalizationLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxTitle
            // 
            this.pictureBoxTitle.Image = global::LiLA.Properties.Resources.lilatitle;
            this.pictureBoxTitle.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxTitle.Name = "pictureBoxTitle";
            this.pictureBoxTitle.Size = new System.Drawing.Size(300, 80);
            this.pictureBoxTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTitle.TabIndex = 0;
            this.pictureBoxTitle.TabStop = false;
            // 
            // buttonData
            // 
            this.buttonData.LanguageKey = "B_DATA";
            this.buttonData.Location = new System.Drawing.Point(12, 100);
            this.buttonData.Name = "buttonData";
            this.buttonData.Size = new System.Drawing.Size(300, 30);
            this.buttonData.TabIndex = 1;
            this.buttonData.Text = "Daten";
            this.buttonData.UseVisualStyleBackColor = true;
            this.buttonData.Click += new System.EventHandler(this.buttonData_Click);
            // 
            // buttonRentBook
            // 
            this.buttonRentBook.LanguageKey = "B_RENT_BOOK";
            this.buttonRentBook.Location = new System.Drawing.Point(12, 136);
            this.buttonRentBook.Name = "buttonRentBook";
            this.buttonRentBook.Size = new System.Drawing.Size(300, 30);
            this.buttonRentBook.TabIndex = 2;
            this.buttonRentBook.Text = "Ausleihen";
            this.buttonRentBook.UseVisualStyleBackColor = true;
            this.buttonRentBook.Click += new System.EventHandler(this.buttonRentBook_Click);
            // 
            // buttonReturn
            // 
            this.buttonReturn.LanguageKey = "B_RETURN_MAIN";
            this.buttonReturn.Location = new System.Drawing.Point(12, 172);
            this.buttonReturn.Name = "buttonReturn";
            this.buttonReturn.Size = new System.Drawing.Size(300, 30);
            this.buttonReturn.TabIndex = 3;
            this.buttonReturn.Text = "Zurückgeben";
            this.buttonReturn.UseVisualStyleBackColor = true;
            this.buttonReturn.Click += new System.EventHandler(this.buttonReturn_Click);
            // 
            // buttonExtend
            // 
            this.buttonExtend.LanguageKey = "B_EXTEND_MAIN";
            this.buttonExtend.Location = new System.Drawing.Point(12, 208);
            this.buttonExtend.Name = "buttonExtend";
            this.buttonExtend.Size = new System.Drawing.Size(300, 30);
            this.buttonExtend.TabIndex = 4;
            this.buttonExtend.Text = "Verlängern";
            this.buttonExtend.UseVisualStyleBackColor = true;
            this.buttonExtend.Click += new System.EventHandler(this.buttonExtend_Click);
            // 
            // buttonReporting
            // 
            this.buttonReporting.LanguageKey = "B_REPORTING_MAIN";
            this.buttonReporting.Location = new System.Drawing.Point(12, 244);
            this.buttonReporting.Name = "buttonReporting";
            this.buttonReporting.Size = new System.Drawing.Size(300, 30);
            this.buttonReporting.TabIndex = 5;
            this.buttonReporting.Text = "Auswertung";
            this.buttonReporting.UseVisualStyleBackColor = true;
            this.buttonReporting.Click += new System.EventHandler(this.buttonReporting_Click);
            // 
            // buttonScanner
            // 
            this.buttonScanner.LanguageKey = "B_SCANNER_DIALOG";
            this.buttonScanner.Location = new System.Drawing.Point(12, 280);
            this.buttonScanner.Name = "buttonScanner";
            this.buttonScanner.Size = new System.Drawing.Size(300, 30);
            this.buttonScanner.TabIndex = 6;
            this.buttonScanner.Text = "Scanner";
            this.buttonScanner.UseVisualStyleBackColor = true;
            this.buttonScanner.Click += new System.EventHandler(this.buttonScanner_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.LanguageKey = "_SETTINGS";
            this.buttonSettings.Location = new System.Drawing.Point(12, 322);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(145, 23);
            this.buttonSettings.TabIndex = 7;
            this.buttonSettings.Text = "Einstellungen";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // buttonAbout
            // 
            this.buttonAbout.LanguageKey = "F_ABOUT";
            this.buttonAbout.Location = new System.Drawing.Point(167, 322);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(145, 23);
            this.buttonAbout.TabIndex = 8;
            this.buttonAbout.Text = "Über LiLA";
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // labelStatistics
            // 
            this.labelStatistics.LanguageKey = null;
            this.labelStatistics.Location = new System.Drawing.Point(12, 356);
            this.labelStatistics.Name = "labelStatistics";
            this.labelStatistics.Size = new System.Drawing.Size(300, 18);
            this.labelStatistics.TabIndex = 9;
            this.labelStatistics.Text = "-";
            // 
            // linkLabelVersion
            // 
            this.linkLabelVersion.LanguageKey = null;
            this.linkLabelVersion.Location = new System.Drawing.Point(12, 378);
            this.linkLabelVersion.Name = "linkLabelVersion";
            this.linkLabelVersion.Size = new System.Drawing.Size(300, 32);
            this.linkLabelVersion.TabIndex = 10;
            this.linkLabelVersion.TabStop = true;
            this.linkLabelVersion.LanguageChanged += new System.EventHandler(this.linkLabelVersion_LanguageChanged);
            this.linkLabelVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelVersion_LinkClicked);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 418);
            this.Controls.Add(this.linkLabelVersion);
            this.Controls.Add(this.labelStatistics);
            this.Controls.Add(this.buttonAbout);
            this.Controls.Add(this.buttonSettings);
            this.Controls.Add(this.buttonScanner);
            this.Controls.Add(this.buttonReporting);
            this.Controls.Add(this.buttonExtend);
            this.Controls.Add(this.buttonReturn);
            this.Controls.Add(this.buttonRentBook);
            this.Controls.Add(this.buttonData);
            this.Controls.Add(this.pictureBoxTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::LiLA.Properties.Resources.lila;
            this.LanguageKey = "F_MAIN";
            this.MaximizeBox = false;
            this.Name = "Main";
            this.Text = "LiLA!";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.Shown += new System.EventHandler(this.Main_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBoxTitle;
        private LocalizationButton buttonData;
        private LocalizationButton buttonRentBook;
        private LocalizationButton buttonReturn;
        private LocalizationButton buttonExtend;
        private LocalizationButton buttonReporting;
        private LocalizationButton buttonScanner;
        private LocalizationButton buttonSettings;
        private LocalizationButton buttonAbout;
        private LocalizationLabel labelStatistics;
        private LocalizationLinkLabel linkLabelVersion;
    }
}
