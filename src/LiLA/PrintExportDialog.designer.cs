namespace LiLA {
	partial class PrintExportDialog {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.WebBrowser webBrowser1;
		private LocalizationButton buttonCancel;
		private LocalizationButton buttonPrint;
		private LocalizationButton buttonSave;
		private LocalizationButton buttonIncreaseFontSize;
		private LocalizationButton buttonDecreaseFontSize;
		private LocalizationButton buttonPreview;
		private LocalizationLabel labelColumns;
		private System.Windows.Forms.ListBox listBoxColumns;
		private LocalizationRadioButton radioButtonBarcodes;
		private LocalizationRadioButton radioButtonList;
		private LocalizationRadioButton radioButtonPrintWidthBarcode;
		private LocalizationRadioButton radioButtonPrintWidthText;
		private LocalizationRadioButton radioButtonPrintWidth2xBarcode;
		private LocalizationCheckBox checkBoxLines;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabControl tabControlPrintOrExport;
		private System.Windows.Forms.TabPage tabPagePrint;
		private System.Windows.Forms.TabPage tabPageExport;
		private System.Windows.Forms.ImageList imageList1;
		private LocalizationGroupBox groupBoxPrintType;
		private LocalizationGroupBox groupBoxPrintWidth;
		private LocalizationCheckBox checkBoxExportIncludeHeader;
		private LocalizationGroupBox localizationGroupBox1;
		private LocalizationRadioButton radioButtonSepCharSemicolon;
		private LocalizationRadioButton radioButtonSepCharComma;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.buttonCancel = new LocalizationButton();
			this.buttonPrint = new LocalizationButton();
			this.buttonSave = new LocalizationButton();
			this.buttonIncreaseFontSize = new LocalizationButton();
			this.buttonDecreaseFontSize = new LocalizationButton();
			this.buttonPreview = new LocalizationButton();
			this.labelColumns = new LocalizationLabel();
			this.listBoxColumns = new System.Windows.Forms.ListBox();
			this.radioButtonBarcodes = new LocalizationRadioButton();
			this.radioButtonList = new LocalizationRadioButton();
			this.radioButtonPrintWidthText = new LocalizationRadioButton();
			this.radioButtonPrintWidth2xBarcode = new LocalizationRadioButton();
			this.radioButtonPrintWidthBarcode = new LocalizationRadioButton();
			this.checkBoxLines = new LocalizationCheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabControlPrintOrExport = new System.Windows.Forms.TabControl();
			this.tabPagePrint = new System.Windows.Forms.TabPage();
			this.groupBoxPrintWidth = new LocalizationGroupBox();
			this.groupBoxPrintType = new LocalizationGroupBox();
			this.tabPageExport = new System.Windows.Forms.TabPage();
			this.localizationGroupBox1 = new LocalizationGroupBox();
			this.radioButtonSepCharSemicolon = new LocalizationRadioButton();
			this.radioButtonSepCharComma = new LocalizationRadioButton();
			this.checkBoxExportIncludeHeader = new LocalizationCheckBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.tabControlPrintOrExport.SuspendLayout();
			this.tabPagePrint.SuspendLayout();
			this.groupBoxPrintWidth.SuspendLayout();
			this.groupBoxPrintType.SuspendLayout();
			this.tabPageExport.SuspendLayout();
			this.localizationGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// webBrowser1
			// 
			this.webBrowser1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.webBrowser1.Location = new System.Drawing.Point(12, 12);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new System.Drawing.Size(471, 429);
			this.webBrowser1.TabIndex = 0;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.LanguageKey = "B_CANCEL";
			this.buttonCancel.Location = new System.Drawing.Point(525, 447);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPrint.LanguageKey = "B_PRINT";
			this.buttonPrint.Location = new System.Drawing.Point(444, 447);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(75, 23);
			this.buttonPrint.TabIndex = 8;
			this.buttonPrint.Text = "Drucken";
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonSave.LanguageKey = "_SAVE";
			this.buttonSave.Location = new System.Drawing.Point(12, 447);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 6;
			this.buttonSave.Text = "Speichern";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonIncreaseFontSize
			// 
			this.buttonIncreaseFontSize.LanguageKey = "";
			this.buttonIncreaseFontSize.Location = new System.Drawing.Point(1, 5);
			this.buttonIncreaseFontSize.Name = "buttonIncreaseFontSize";
			this.buttonIncreaseFontSize.Size = new System.Drawing.Size(23, 23);
			this.buttonIncreaseFontSize.TabIndex = 0;
			this.buttonIncreaseFontSize.Text = "+";
			this.buttonIncreaseFontSize.UseVisualStyleBackColor = true;
			this.buttonIncreaseFontSize.Click += new System.EventHandler(this.buttonIncreaseFontSize_Click);
			// 
			// buttonDecreaseFontSize
			// 
			this.buttonDecreaseFontSize.LanguageKey = "";
			this.buttonDecreaseFontSize.Location = new System.Drawing.Point(1, 34);
			this.buttonDecreaseFontSize.Name = "buttonDecreaseFontSize";
			this.buttonDecreaseFontSize.Size = new System.Drawing.Size(23, 23);
			this.buttonDecreaseFontSize.TabIndex = 1;
			this.buttonDecreaseFontSize.Text = "-";
			this.buttonDecreaseFontSize.UseVisualStyleBackColor = true;
			this.buttonDecreaseFontSize.Click += new System.EventHandler(this.buttonDecreaseFontSize_Click);
			// 
			// buttonPreview
			// 
			this.buttonPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPreview.LanguageKey = "B_PREVIEW";
			this.buttonPreview.Location = new System.Drawing.Point(363, 447);
			this.buttonPreview.Name = "buttonPreview";
			this.buttonPreview.Size = new System.Drawing.Size(75, 23);
			this.buttonPreview.TabIndex = 7;
			this.buttonPreview.Text = "Vorschau";
			this.buttonPreview.UseVisualStyleBackColor = true;
			this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
			// 
			// labelColumns
			// 
			this.labelColumns.AutoSize = true;
			this.labelColumns.LanguageKey = "L_COLUMNS";
			this.labelColumns.Location = new System.Drawing.Point(-3, 0);
			this.labelColumns.Name = "labelColumns";
			this.labelColumns.Size = new System.Drawing.Size(46, 13);
			this.labelColumns.TabIndex = 25;
			this.labelColumns.Text = "Spalten:";
			// 
			// listBoxColumns
			// 
			this.listBoxColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listBoxColumns.FormattingEnabled = true;
			this.listBoxColumns.Location = new System.Drawing.Point(0, 16);
			this.listBoxColumns.Name = "listBoxColumns";
			this.listBoxColumns.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxColumns.Size = new System.Drawing.Size(108, 134);
			this.listBoxColumns.TabIndex = 2;
			// 
			// radioButtonBarcodes
			// 
			this.radioButtonBarcodes.LanguageKey = "_BARCODE";
			this.radioButtonBarcodes.Location = new System.Drawing.Point(6, 42);
			this.radioButtonBarcodes.Name = "radioButtonBarcodes";
			this.radioButtonBarcodes.Size = new System.Drawing.Size(75, 17);
			this.radioButtonBarcodes.TabIndex = 4;
			this.radioButtonBarcodes.Text = "Barcode";
			this.radioButtonBarcodes.UseVisualStyleBackColor = true;
			this.radioButtonBarcodes.CheckedChanged += new System.EventHandler(this.radioButtonBarcodesList_CheckedChanged);
			// 
			// radioButtonList
			// 
			this.radioButtonList.Checked = true;
			this.radioButtonList.LanguageKey = "_LIST";
			this.radioButtonList.Location = new System.Drawing.Point(6, 19);
			this.radioButtonList.Name = "radioButtonList";
			this.radioButtonList.Size = new System.Drawing.Size(75, 17);
			this.radioButtonList.TabIndex = 3;
			this.radioButtonList.TabStop = true;
			this.radioButtonList.Text = "Liste";
			this.radioButtonList.UseVisualStyleBackColor = true;
			this.radioButtonList.CheckedChanged += new System.EventHandler(this.radioButtonBarcodesList_CheckedChanged);
			// 
			// radioButtonPrintWidthText
			// 
			this.radioButtonPrintWidthText.AutoSize = true;
			this.radioButtonPrintWidthText.LanguageKey = "_WIDTH_TEXT";
			this.radioButtonPrintWidthText.Location = new System.Drawing.Point(6, 65);
			this.radioButtonPrintWidthText.Name = "radioButtonPrintWidthText";
			this.radioButtonPrintWidthText.Size = new System.Drawing.Size(74, 17);
			this.radioButtonPrintWidthText.TabIndex = 2;
			this.radioButtonPrintWidthText.Text = "Text width";
			this.radioButtonPrintWidthText.UseVisualStyleBackColor = true;
			this.radioButtonPrintWidthText.CheckedChanged += new System.EventHandler(this.radioButtonPrintWidth_CheckedChanged);
			// 
			// radioButtonPrintWidth2xBarcode
			// 
			this.radioButtonPrintWidth2xBarcode.AutoSize = true;
			this.radioButtonPrintWidth2xBarcode.Checked = true;
			this.radioButtonPrintWidth2xBarcode.LanguageKey = "_WIDTH_DOUBLE_BARCODE";
			this.radioButtonPrintWidth2xBarcode.Location = new System.Drawing.Point(6, 42);
			this.radioButtonPrintWidth2xBarcode.Name = "radioButtonPrintWidth2xBarcode";
			this.radioButtonPrintWidth2xBarcode.Size = new System.Drawing.Size(79, 17);
			this.radioButtonPrintWidth2xBarcode.TabIndex = 1;
			this.radioButtonPrintWidth2xBarcode.TabStop = true;
			this.radioButtonPrintWidth2xBarcode.Text = "2x Barcode";
			this.radioButtonPrintWidth2xBarcode.UseVisualStyleBackColor = true;
			this.radioButtonPrintWidth2xBarcode.CheckedChanged += new System.EventHandler(this.radioButtonPrintWidth_CheckedChanged);
			// 
			// radioButtonPrintWidthBarcode
			// 
			this.radioButtonPrintWidthBarcode.AutoSize = true;
			this.radioButtonPrintWidthBarcode.LanguageKey = "_WIDTH_BARCODE";
			this.radioButtonPrintWidthBarcode.Location = new System.Drawing.Point(6, 19);
			this.radioButtonPrintWidthBarcode.Name = "radioButtonPrintWidthBarcode";
			this.radioButtonPrintWidthBarcode.Size = new System.Drawing.Size(65, 17);
			this.radioButtonPrintWidthBarcode.TabIndex = 0;
			this.radioButtonPrintWidthBarcode.Text = "Barcode";
			this.radioButtonPrintWidthBarcode.UseVisualStyleBackColor = true;
			this.radioButtonPrintWidthBarcode.CheckedChanged += new System.EventHandler(this.radioButtonPrintWidth_CheckedChanged);
			// 
			// checkBoxLines
			// 
			this.checkBoxLines.AutoSize = true;
			this.checkBoxLines.LanguageKey = "_LINES";
			this.checkBoxLines.Location = new System.Drawing.Point(43, 22);
			this.checkBoxLines.Name = "checkBoxLines";
			this.checkBoxLines.Size = new System.Drawing.Size(54, 17);
			this.checkBoxLines.TabIndex = 26;
			this.checkBoxLines.Text = "Linien";
			this.checkBoxLines.UseVisualStyleBackColor = true;
			this.checkBoxLines.CheckedChanged += new System.EventHandler(this.checkBoxLines_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.tabControlPrintOrExport);
			this.panel1.Controls.Add(this.labelColumns);
			this.panel1.Controls.Add(this.listBoxColumns);
			this.panel1.Location = new System.Drawing.Point(492, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(108, 429);
			this.panel1.TabIndex = 27;
			// 
			// tabControlPrintOrExport
			// 
			this.tabControlPrintOrExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlPrintOrExport.Controls.Add(this.tabPagePrint);
			this.tabControlPrintOrExport.Controls.Add(this.tabPageExport);
			this.tabControlPrintOrExport.Location = new System.Drawing.Point(0, 159);
			this.tabControlPrintOrExport.Name = "tabControlPrintOrExport";
			this.tabControlPrintOrExport.SelectedIndex = 0;
			this.tabControlPrintOrExport.Size = new System.Drawing.Size(108, 270);
			this.tabControlPrintOrExport.TabIndex = 26;
			this.tabControlPrintOrExport.SelectedIndexChanged += new System.EventHandler(this.tabControlPrintOrExport_SelectedIndexChanged);
			// 
			// tabPagePrint
			// 
			this.tabPagePrint.Controls.Add(this.groupBoxPrintWidth);
			this.tabPagePrint.Controls.Add(this.groupBoxPrintType);
			this.tabPagePrint.Controls.Add(this.buttonIncreaseFontSize);
			this.tabPagePrint.Controls.Add(this.checkBoxLines);
			this.tabPagePrint.Controls.Add(this.buttonDecreaseFontSize);
			this.tabPagePrint.Location = new System.Drawing.Point(4, 22);
			this.tabPagePrint.Margin = new System.Windows.Forms.Padding(0);
			this.tabPagePrint.Name = "tabPagePrint";
			this.tabPagePrint.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.tabPagePrint.Size = new System.Drawing.Size(100, 244);
			this.tabPagePrint.TabIndex = 0;
			// 
			// groupBoxPrintWidth
			// 
			this.groupBoxPrintWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPrintWidth.Controls.Add(this.radioButtonPrintWidthText);
			this.groupBoxPrintWidth.Controls.Add(this.radioButtonPrintWidthBarcode);
			this.groupBoxPrintWidth.Controls.Add(this.radioButtonPrintWidth2xBarcode);
			this.groupBoxPrintWidth.LanguageKey = "G_PRINTWIDTH";
			this.groupBoxPrintWidth.Location = new System.Drawing.Point(0, 154);
			this.groupBoxPrintWidth.Name = "groupBoxPrintWidth";
			this.groupBoxPrintWidth.Size = new System.Drawing.Size(100, 88);
			this.groupBoxPrintWidth.TabIndex = 28;
			this.groupBoxPrintWidth.TabStop = false;
			this.groupBoxPrintWidth.Text = "Druckbreite";
			// 
			// groupBoxPrintType
			// 
			this.groupBoxPrintType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPrintType.Controls.Add(this.radioButtonList);
			this.groupBoxPrintType.Controls.Add(this.radioButtonBarcodes);
			this.groupBoxPrintType.LanguageKey = "G_PRINTTYPE";
			this.groupBoxPrintType.Location = new System.Drawing.Point(0, 71);
			this.groupBoxPrintType.Name = "groupBoxPrintType";
			this.groupBoxPrintType.Size = new System.Drawing.Size(100, 67);
			this.groupBoxPrintType.TabIndex = 27;
			this.groupBoxPrintType.TabStop = false;
			this.groupBoxPrintType.Text = "Print type";
			// 
			// tabPageExport
			// 
			this.tabPageExport.Controls.Add(this.localizationGroupBox1);
			this.tabPageExport.Controls.Add(this.checkBoxExportIncludeHeader);
			this.tabPageExport.Location = new System.Drawing.Point(4, 22);
			this.tabPageExport.Name = "tabPageExport";
			this.tabPageExport.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageExport.Size = new System.Drawing.Size(100, 244);
			this.tabPageExport.TabIndex = 1;
			// 
			// localizationGroupBox1
			// 
			this.localizationGroupBox1.Controls.Add(this.radioButtonSepCharSemicolon);
			this.localizationGroupBox1.Controls.Add(this.radioButtonSepCharComma);
			this.localizationGroupBox1.LanguageKey = "G_SEPARATION_CHAR";
			this.localizationGroupBox1.Location = new System.Drawing.Point(0, 55);
			this.localizationGroupBox1.Name = "localizationGroupBox1";
			this.localizationGroupBox1.Size = new System.Drawing.Size(100, 71);
			this.localizationGroupBox1.TabIndex = 3;
			this.localizationGroupBox1.TabStop = false;
			this.localizationGroupBox1.Text = "Separation char";
			// 
			// radioButtonSepCharSemicolon
			// 
			this.radioButtonSepCharSemicolon.AutoSize = true;
			this.radioButtonSepCharSemicolon.Checked = true;
			this.radioButtonSepCharSemicolon.LanguageKey = "R_SEPCHAR_SEMICOLON";
			this.radioButtonSepCharSemicolon.Location = new System.Drawing.Point(7, 44);
			this.radioButtonSepCharSemicolon.Name = "radioButtonSepCharSemicolon";
			this.radioButtonSepCharSemicolon.Size = new System.Drawing.Size(84, 17);
			this.radioButtonSepCharSemicolon.TabIndex = 1;
			this.radioButtonSepCharSemicolon.TabStop = true;
			this.radioButtonSepCharSemicolon.Text = "; (semicolon)";
			this.radioButtonSepCharSemicolon.UseVisualStyleBackColor = true;
			// 
			// radioButtonSepCharComma
			// 
			this.radioButtonSepCharComma.AutoSize = true;
			this.radioButtonSepCharComma.LanguageKey = "R_SEPCHAR_COMMA";
			this.radioButtonSepCharComma.Location = new System.Drawing.Point(7, 20);
			this.radioButtonSepCharComma.Name = "radioButtonSepCharComma";
			this.radioButtonSepCharComma.Size = new System.Drawing.Size(71, 17);
			this.radioButtonSepCharComma.TabIndex = 0;
			this.radioButtonSepCharComma.Text = ", (comma)";
			this.radioButtonSepCharComma.UseVisualStyleBackColor = true;
			this.radioButtonSepCharComma.CheckedChanged += new System.EventHandler(this.radioButtonSepCharComma_CheckedChanged);
			// 
			// checkBoxExportIncludeHeader
			// 
			this.checkBoxExportIncludeHeader.AutoSize = true;
			this.checkBoxExportIncludeHeader.Checked = true;
			this.checkBoxExportIncludeHeader.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxExportIncludeHeader.LanguageKey = "C_INCLUDE_HEADER";
			this.checkBoxExportIncludeHeader.Location = new System.Drawing.Point(0, 22);
			this.checkBoxExportIncludeHeader.Name = "checkBoxExportIncludeHeader";
			this.checkBoxExportIncludeHeader.Size = new System.Drawing.Size(96, 17);
			this.checkBoxExportIncludeHeader.TabIndex = 0;
			this.checkBoxExportIncludeHeader.Text = "include header";
			this.checkBoxExportIncludeHeader.UseVisualStyleBackColor = true;
			this.checkBoxExportIncludeHeader.CheckedChanged += new System.EventHandler(this.checkBoxExportIncludeHeader_CheckedChanged);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// PrintExportDialog
			// 
			this.AcceptButton = this.buttonPrint;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(612, 482);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonPreview);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonPrint);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.webBrowser1);
			this.Icon = global::LiLA.Properties.Resources.lila;
			this.LanguageKey = "F_PRINT_EXPORT";
			this.MinimumSize = new System.Drawing.Size(357, 467);
			this.Name = "PrintExportDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Drucken & Exportieren | LiLA!";
			this.Load += new System.EventHandler(this.PrintDialog_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabControlPrintOrExport.ResumeLayout(false);
			this.tabPagePrint.ResumeLayout(false);
			this.tabPagePrint.PerformLayout();
			this.groupBoxPrintWidth.ResumeLayout(false);
			this.groupBoxPrintWidth.PerformLayout();
			this.groupBoxPrintType.ResumeLayout(false);
			this.tabPageExport.ResumeLayout(false);
			this.tabPageExport.PerformLayout();
			this.localizationGroupBox1.ResumeLayout(false);
			this.localizationGroupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
