namespace LiLA
{
    internal partial class AboutDialog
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
            this.pictureBoxAbout = new System.Windows.Forms.PictureBox();
            this.linkLabelAbout = new LocalizationLinkLabel();
            this.labelLicense = new LocalizationLabel();
            this.buttonClose = new LocalizationButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxAbout
            // 
            this.pictureBoxAbout.Image = global::LiLA.Properties.Resources.aboutlila;
            this.pictureBoxAbout.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxAbout.Name = "pictureBoxAbout";
            this.pictureBoxAbout.Size = new System.Drawing.Size(400, 120);
            this.pictureBoxAbout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxAbout.TabIndex = 0;
            this.pictureBoxAbout.TabStop = false;
            // 
            // linkLabelAbout
            // 
            this.linkLabelAbout.LanguageKey = "LL_ABOUT";
            this.linkLabelAbout.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.linkLabelAbout.Location = new System.Drawing.Point(12, 144);
            this.linkLabelAbout.Name = "linkLabelAbout";
            this.linkLabelAbout.Size = new System.Drawing.Size(400, 60);
            this.linkLabelAbout.TabIndex = 1;
            this.linkLabelAbout.Text = "LiLA!";
            // 
            // labelLicense
            // 
            this.labelLicense.LanguageKey = "L_NO_LICENSE";
            this.labelLicense.Location = new System.Drawing.Point(12, 212);
            this.labelLicense.Name = "labelLicense";
            this.labelLicense.Size = new System.Drawing.Size(400, 60);
            this.labelLicense.TabIndex = 2;
            this.labelLicense.Text = "Keine Lizenz";
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.LanguageKey = "B_CLOSE";
            this.buttonClose.Location = new System.Drawing.Point(312, 280);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Schließen";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // AboutDialog
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(424, 315);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelLicense);
            this.Controls.Add(this.linkLabelAbout);
            this.Controls.Add(this.pictureBoxAbout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::LiLA.Properties.Resources.lila;
            this.LanguageKey = "F_ABOUT";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Über LiLA!";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAbout)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBoxAbout;
        private LocalizationLinkLabel linkLabelAbout;
        private LocalizationLabel labelLicense;
        private LocalizationButton buttonClose;
    }
}
