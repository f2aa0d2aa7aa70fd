namespace LiLA
{
    internal partial class BarcodeDialog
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
            this.labelCurrentReader = new LocalizationLabel();
            this.barcodeTextBox = new BarcodeTextBox();
            this.listBoxMessages = new System.Windows.Forms.ListBox();
            this.timerScanComplete = new System.Windows.Forms.Timer(this.components);
            this.timerResetReader = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelCurrentReader
            // 
            this.labelCurrentReader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurrentReader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentReader.LanguageKey = "";
            this.labelCurrentReader.Location = new System.Drawing.Point(12, 9);
            this.labelCurrentReader.Name = "labelCurrentReader";
            this.labelCurrentReader.Size = new System.Drawing.Size(296, 20);
            this.labelCurrentReader.TabIndex = 0;
            this.labelCurrentReader.LanguageChanged += new System.EventHandler(this.labelCurrentReader_LanguageChanged);
            // 
            // barcodeTextBox
            // 
            this.barcodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.barcodeTextBox.BarcodeNext = null;
            this.barcodeTextBox.Location = new System.Drawing.Point(12, 32);
            this.barcodeTextBox.Name = "barcodeTextBox";
            this.barcodeTextBox.Size = new System.Drawing.Size(296, 20);
            this.barcodeTextBox.TabIndex = 1;
            this.barcodeTextBox.TextChanged += new System.EventHandler(this.barcodeTextBox_TextChanged);
            // 
            // listBoxMessages
            // 
            this.listBoxMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxMessages.HorizontalScrollbar = true;
            this.listBoxMessages.IntegralHeight = false;
            this.listBoxMessages.Location = new System.Drawing.Point(12, 58);
            this.listBoxMessages.Name = "listBoxMessages";
            this.listBoxMessages.Size = new System.Drawing.Size(296, 330);
            this.listBoxMessages.TabIndex = 2;
            this.listBoxMessages.TabStop = false;
            // 
            // timerScanComplete
            // 
            this.timerScanComplete.Tick += new System.EventHandler(this.timerScanComplete_Tick);
            // 
            // timerResetReader
            // 
            this.timerResetReader.Tick += new System.EventHandler(this.timerResetReader_Tick);
            // 
            // BarcodeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 400);
            this.Controls.Add(this.listBoxMessages);
            this.Controls.Add(this.barcodeTextBox);
            this.Controls.Add(this.labelCurrentReader);
            this.Icon = global::LiLA.Properties.Resources.lila;
            this.LanguageKey = "F_BARCODING";
            this.MinimumSize = new System.Drawing.Size(240, 160);
            this.Name = "BarcodeDialog";
            this.Text = "Barcode | LiLA!";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private LocalizationLabel labelCurrentReader;
        private BarcodeTextBox barcodeTextBox;
        private System.Windows.Forms.ListBox listBoxMessages;
        private System.Windows.Forms.Timer timerScanComplete;
        private System.Windows.Forms.Timer timerResetReader;
    }
}
