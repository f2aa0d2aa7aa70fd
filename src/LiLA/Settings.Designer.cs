namespace LiLA
{
    partial class Settings
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonLanguageEnglish = new System.Windows.Forms.RadioButton();
            this.radioButtonLanguageGerman = new System.Windows.Forms.RadioButton();
            this.buttonOK = new LiLA.LocalizationButton();
            this.groupBoxBarcode = new LiLA.LocalizationGroupBox();
            this.checkBoxDeleteBarcodesBeforePrint = new LiLA.LocalizationCheckBox();
            this.buttonChangeBarcodeDir = new System.Windows.Forms.Button();
            this.textBoxBarcodeDirectory = new System.Windows.Forms.TextBox();
            this.localizationLabel2 = new LiLA.LocalizationLabel();
            this.localizationGroupBox1 = new LiLA.LocalizationGroupBox();
            this.groupBoxBarcodeScanner = new LiLA.LocalizationGroupBox();
            this.localizationLabel4 = new LiLA.LocalizationLabel();
            this.localizationLabel3 = new LiLA.LocalizationLabel();
            this.numericUpDownReaderResetSeconds = new System.Windows.Forms.NumericUpDown();
            this.checkBoxScannerSendsReturn = new LiLA.LocalizationCheckBox();
            this.checkBoxPlayBarcodeSuccess = new LiLA.LocalizationCheckBox();
            this.checkBoxPlayFailSound = new LiLA.LocalizationCheckBox();
            this.checkBoxBarcodeMode = new LiLA.LocalizationCheckBox();
            this.groupBoxGeneral = new LiLA.LocalizationGroupBox();
            this.textBoxBookPrefix = new System.Windows.Forms.TextBox();
            this.textBoxReaderPrefix = new System.Windows.Forms.TextBox();
            this.localizationLabel1 = new LiLA.LocalizationLabel();
            this.labelReaderPrefix = new LiLA.LocalizationLabel();
            this.checkBoxReopenWorkspace = new LiLA.LocalizationCheckBox();
            this.checkBoxUseLibraryThing = new LiLA.LocalizationCheckBox();
            this.checkBoxUseGoogle = new LiLA.LocalizationCheckBox();
            this.checkBoxUseAntolin = new LiLA.LocalizationCheckBox();
            this.buttonImport = new LiLA.LocalizationButton();
            this.groupBoxOnlineDatabases = new LiLA.LocalizationGroupBox();
            this.checkBoxUseOpenLibrary = new System.Windows.Forms.CheckBox();
            this.checkBoxUseAmazon = new LiLA.LocalizationCheckBox();
            this.groupBoxAutomaticBackup = new LiLA.LocalizationGroupBox();
            this.labelKeepBackups = new LiLA.LocalizationLabel();
            this.numericUpDownNumBackups = new System.Windows.Forms.NumericUpDown();
            this.buttonChangeBackupDir = new System.Windows.Forms.Button();
            this.textBoxBackupDirectory = new System.Windows.Forms.TextBox();
            this.checkBoxBackupAtIntervals = new LiLA.LocalizationCheckBox();
            this.checkBoxBackupAtStartup = new LiLA.LocalizationCheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBoxBarcode.SuspendLayout();
            this.localizationGroupBox1.SuspendLayout();
            this.groupBoxBarcodeScanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReaderResetSeconds)).BeginInit();
            this.groupBoxGeneral.SuspendLayout();
            this.groupBoxOnlineDatabases.SuspendLayout();
            this.groupBoxAutomaticBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumBackups)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.radioButtonLanguageEnglish);
            this.groupBox1.Controls.Add(this.radioButtonLanguageGerman);
            this.groupBox1.Location = new System.Drawing.Point(266, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(121, 83);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sprache / Language";
            // 
            // radioButtonLanguageEnglish
            // 
            this.radioButtonLanguageEnglish.AutoSize = true;
            this.radioButtonLanguageEnglish.Location = new System.Drawing.Point(7, 48);
            this.radioButtonLanguageEnglish.Name = "radioButtonLanguageEnglish";
            this.radioButtonLanguageEnglish.Size = new System.Drawing.Size(59, 17);
            this.radioButtonLanguageEnglish.TabIndex = 1;
            this.radioButtonLanguageEnglish.TabStop = true;
            this.radioButtonLanguageEnglish.Text = "English";
            this.radioButtonLanguageEnglish.UseVisualStyleBackColor = true;
            this.radioButtonLanguageEnglish.CheckedChanged += new System.EventHandler(this.radioButtonLanguages_CheckedChanged);
            // 
            // radioButtonLanguageGerman
            // 
            this.radioButtonLanguageGerman.AutoSize = true;
            this.radioButtonLanguageGerman.Location = new System.Drawing.Point(7, 25);
            this.radioButtonLanguageGerman.Name = "radioButtonLanguageGerman";
            this.radioButtonLanguageGerman.Size = new System.Drawing.Size(65, 17);
            this.radioButtonLanguageGerman.TabIndex = 0;
            this.radioButtonLanguageGerman.TabStop = true;
            this.radioButtonLanguageGerman.Text = "Deutsch";
            this.radioButtonLanguageGerman.UseVisualStyleBackColor = true;
            this.radioButtonLanguageGerman.CheckedChanged += new System.EventHandler(this.radioButtonLanguages_CheckedChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.LanguageKey = "B_OK";
            this.buttonOK.Location = new System.Drawing.Point(335, 603);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBoxBarcode
            // 
            this.groupBoxBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBarcode.Controls.Add(this.checkBoxDeleteBarcodesBeforePrint);
            this.groupBoxBarcode.Controls.Add(this.buttonChangeBarcodeDir);
            this.groupBoxBarcode.Controls.Add(this.textBoxBarcodeDirectory);
            this.groupBoxBarcode.Controls.Add(this.localizationLabel2);
            this.groupBoxBarcode.LanguageKey = "G_BARCODE_PRINTING";
            this.groupBoxBarcode.Location = new System.Drawing.Point(9, 54);
            this.groupBoxBarcode.Name = "groupBoxBarcode";
            this.groupBoxBarcode.Size = new System.Drawing.Size(378, 100);
            this.groupBoxBarcode.TabIndex = 2;
            this.groupBoxBarcode.TabStop = false;
            this.groupBoxBarcode.Text = "Barcode printing";
            // 
            // checkBoxDeleteBarcodesBeforePrint
            // 
            this.checkBoxDeleteBarcodesBeforePrint.AutoSize = true;
            this.checkBoxDeleteBarcodesBeforePrint.LanguageKey = "C_EMPTY_BARCODE_DIR";
            this.checkBoxDeleteBarcodesBeforePrint.Location = new System.Drawing.Point(6, 73);
            this.checkBoxDeleteBarcodesBeforePrint.Name = "checkBoxDeleteBarcodesBeforePrint";
            this.checkBoxDeleteBarcodesBeforePrint.Size = new System.Drawing.Size(359, 17);
            this.checkBoxDeleteBarcodesBeforePrint.TabIndex = 8;
            this.checkBoxDeleteBarcodesBeforePrint.Text = "empty barcode output directory before printing (all GIFs will be deleted!)";
            this.checkBoxDeleteBarcodesBeforePrint.UseVisualStyleBackColor = true;
            this.checkBoxDeleteBarcodesBeforePrint.CheckedChanged += new System.EventHandler(this.checkBoxDeleteBarcodesBeforePrint_CheckedChanged);
            // 
            // buttonChangeBarcodeDir
            // 
            this.buttonChangeBarcodeDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChangeBarcodeDir.Location = new System.Drawing.Point(339, 42);
            this.buttonChangeBarcodeDir.Name = "buttonChangeBarcodeDir";
            this.buttonChangeBarcodeDir.Size = new System.Drawing.Size(33, 23);
            this.buttonChangeBarcodeDir.TabIndex = 7;
            this.buttonChangeBarcodeDir.Text = "...";
            this.buttonChangeBarcodeDir.UseVisualStyleBackColor = true;
            this.buttonChangeBarcodeDir.Click += new System.EventHandler(this.buttonChangeBarcodeDir_Click);
            // 
            // textBoxBarcodeDirectory
            // 
            this.textBoxBarcodeDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBarcodeDirectory.Location = new System.Drawing.Point(6, 44);
            this.textBoxBarcodeDirectory.Name = "textBoxBarcodeDirectory";
            this.textBoxBarcodeDirectory.ReadOnly = true;
            this.textBoxBarcodeDirectory.Size = new System.Drawing.Size(327, 20);
            this.textBoxBarcodeDirectory.TabIndex = 6;
            // 
            // localizationLabel2
            // 
            this.localizationLabel2.AutoSize = true;
            this.localizationLabel2.LanguageKey = "L_BARCODE_DIRECTORY";
            this.localizationLabel2.Location = new System.Drawing.Point(6, 23);
            this.localizationLabel2.Name = "localizationLabel2";
            this.localizationLabel2.Size = new System.Drawing.Size(126, 13);
            this.localizationLabel2.TabIndex = 5;
            this.localizationLabel2.Text = "Barcode output directory:";
            // 
            // localizationGroupBox1
            // 
            this.localizationGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.localizationGroupBox1.Controls.Add(this.groupBoxBarcodeScanner);
            this.localizationGroupBox1.Controls.Add(this.checkBoxBarcodeMode);
            this.localizationGroupBox1.Controls.Add(this.groupBoxBarcode);
            this.localizationGroupBox1.LanguageKey = null;
            this.localizationGroupBox1.Location = new System.Drawing.Point(12, 323);
            this.localizationGroupBox1.Name = "localizationGroupBox1";
            this.localizationGroupBox1.Size = new System.Drawing.Size(398, 274);
            this.localizationGroupBox1.TabIndex = 15;
            this.localizationGroupBox1.TabStop = false;
            this.localizationGroupBox1.Text = "Barcodes";
            // 
            // groupBoxBarcodeScanner
            // 
            this.groupBoxBarcodeScanner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBarcodeScanner.Controls.Add(this.localizationLabel4);
            this.groupBoxBarcodeScanner.Controls.Add(this.localizationLabel3);
            this.groupBoxBarcodeScanner.Controls.Add(this.numericUpDownReaderResetSeconds);
            this.groupBoxBarcodeScanner.Controls.Add(this.checkBoxScannerSendsReturn);
            this.groupBoxBarcodeScanner.Controls.Add(this.checkBoxPlayBarcodeSuccess);
            this.groupBoxBarcodeScanner.Controls.Add(this.checkBoxPlayFailSound);
            this.groupBoxBarcodeScanner.LanguageKey = "G_SCANNER_DIALOG";
            this.groupBoxBarcodeScanner.Location = new System.Drawing.Point(9, 164);
            this.groupBoxBarcodeScanner.Name = "groupBoxBarcodeScanner";
            this.groupBoxBarcodeScanner.Size = new System.Drawing.Size(378, 100);
            this.groupBoxBarcodeScanner.TabIndex = 6;
            this.groupBoxBarcodeScanner.TabStop = false;
            this.groupBoxBarcodeScanner.Text = "Scanner-Dialog";
            // 
            // localizationLabel4
            // 
            this.localizationLabel4.AutoSize = true;
            this.localizationLabel4.LanguageKey = "_SECONDS";
            this.localizationLabel4.Location = new System.Drawing.Point(288, 72);
            this.localizationLabel4.Name = "localizationLabel4";
            this.localizationLabel4.Size = new System.Drawing.Size(56, 13);
            this.localizationLabel4.TabIndex = 10;
            this.localizationLabel4.Text = "Sekunden";
            // 
            // localizationLabel3
            // 
            this.localizationLabel3.AutoSize = true;
            this.localizationLabel3.LanguageKey = "L_TIME_TO_RESET_SCANNED_READER";
            this.localizationLabel3.Location = new System.Drawing.Point(6, 72);
            this.localizationLabel3.Name = "localizationLabel3";
            this.localizationLabel3.Size = new System.Drawing.Size(210, 13);
            this.localizationLabel3.TabIndex = 9;
            this.localizationLabel3.Text = "Zeit bis zum Reset des gescannten Lesers:";
            // 
            // numericUpDownReaderResetSeconds
            // 
            this.numericUpDownReaderResetSeconds.Location = new System.Drawing.Point(238, 70);
            this.numericUpDownReaderResetSeconds.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownReaderResetSeconds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownReaderResetSeconds.Name = "numericUpDownReaderResetSeconds";
            this.numericUpDownReaderResetSeconds.Size = new System.Drawing.Size(44, 20);
            this.numericUpDownReaderResetSeconds.TabIndex = 7;
            this.numericUpDownReaderResetSeconds.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownReaderResetSeconds.ValueChanged += new System.EventHandler(this.numericUpDownReaderResetSeconds_ValueChanged);
            // 
            // checkBoxScannerSendsReturn
            // 
            this.checkBoxScannerSendsReturn.AutoSize = true;
            this.checkBoxScannerSendsReturn.LanguageKey = "C_SCANNER_SENDS_RETURN";
            this.checkBoxScannerSendsReturn.Location = new System.Drawing.Point(211, 24);
            this.checkBoxScannerSendsReturn.Name = "checkBoxScannerSendsReturn";
            this.checkBoxScannerSendsReturn.Size = new System.Drawing.Size(150, 17);
            this.checkBoxScannerSendsReturn.TabIndex = 6;
            this.checkBoxScannerSendsReturn.Text = "Scanner sendet RETURN";
            this.checkBoxScannerSendsReturn.UseVisualStyleBackColor = true;
            this.checkBoxScannerSendsReturn.CheckedChanged += new System.EventHandler(this.checkBoxScannerSendsReturn_CheckedChanged);
            // 
            // checkBoxPlayBarcodeSuccess
            // 
            this.checkBoxPlayBarcodeSuccess.AutoSize = true;
            this.checkBoxPlayBarcodeSuccess.LanguageKey = "C_PLAY_BARCODE_SUCCESS_SOUND";
            this.checkBoxPlayBarcodeSuccess.Location = new System.Drawing.Point(6, 24);
            this.checkBoxPlayBarcodeSuccess.Name = "checkBoxPlayBarcodeSuccess";
            this.checkBoxPlayBarcodeSuccess.Size = new System.Drawing.Size(168, 17);
            this.checkBoxPlayBarcodeSuccess.TabIndex = 4;
            this.checkBoxPlayBarcodeSuccess.Text = "Sound bei erfolgreichem Scan";
            this.checkBoxPlayBarcodeSuccess.UseVisualStyleBackColor = true;
            this.checkBoxPlayBarcodeSuccess.CheckedChanged += new System.EventHandler(this.checkBoxPlayBarcodeSuccess_CheckedChanged);
            // 
            // checkBoxPlayFailSound
            // 
            this.checkBoxPlayFailSound.AutoSize = true;
            this.checkBoxPlayFailSound.LanguageKey = "C_PLAY_BARCODE_FAIL_SOUND";
            this.checkBoxPlayFailSound.Location = new System.Drawing.Point(6, 47);
            this.checkBoxPlayFailSound.Name = "checkBoxPlayFailSound";
            this.checkBoxPlayFailSound.Size = new System.Drawing.Size(163, 17);
            this.checkBoxPlayFailSound.TabIndex = 5;
            this.checkBoxPlayFailSound.Text = "Sound bei fehlerhaftem Scan";
            this.checkBoxPlayFailSound.UseVisualStyleBackColor = true;
            this.checkBoxPlayFailSound.CheckedChanged += new System.EventHandler(this.checkBoxPlayFailSound_CheckedChanged);
            // 
            // checkBoxBarcodeMode
            // 
            this.checkBoxBarcodeMode.AutoSize = true;
            this.checkBoxBarcodeMode.LanguageKey = "C_BARCODE_MODE";
            this.checkBoxBarcodeMode.Location = new System.Drawing.Point(9, 26);
            this.checkBoxBarcodeMode.Name = "checkBoxBarcodeMode";
            this.checkBoxBarcodeMode.Size = new System.Drawing.Size(101, 17);
            this.checkBoxBarcodeMode.TabIndex = 3;
            this.checkBoxBarcodeMode.Text = "Barcode-Modus";
            this.checkBoxBarcodeMode.UseVisualStyleBackColor = true;
            this.checkBoxBarcodeMode.CheckedChanged += new System.EventHandler(this.checkBoxBarcodeMode_CheckedChanged);
            // 
            // groupBoxGeneral
            // 
            this.groupBoxGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGeneral.Controls.Add(this.textBoxBookPrefix);
            this.groupBoxGeneral.Controls.Add(this.textBoxReaderPrefix);
            this.groupBoxGeneral.Controls.Add(this.localizationLabel1);
            this.groupBoxGeneral.Controls.Add(this.groupBox1);
            this.groupBoxGeneral.Controls.Add(this.labelReaderPrefix);
            this.groupBoxGeneral.Controls.Add(this.checkBoxReopenWorkspace);
            this.groupBoxGeneral.LanguageKey = "G_GENERAL_SETTINGS";
            this.groupBoxGeneral.Location = new System.Drawing.Point(12, 12);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(398, 111);
            this.groupBoxGeneral.TabIndex = 16;
            this.groupBoxGeneral.TabStop = false;
            this.groupBoxGeneral.Text = "Allgemeine Einstellungen";
            // 
            // textBoxBookPrefix
            // 
            this.textBoxBookPrefix.Location = new System.Drawing.Point(114, 82);
            this.textBoxBookPrefix.Name = "textBoxBookPrefix";
            this.textBoxBookPrefix.Size = new System.Drawing.Size(100, 20);
            this.textBoxBookPrefix.TabIndex = 4;
            this.textBoxBookPrefix.TextChanged += new System.EventHandler(this.textBoxBookPrefix_TextChanged);
            // 
            // textBoxReaderPrefix
            // 
            this.textBoxReaderPrefix.Location = new System.Drawing.Point(114, 56);
            this.textBoxReaderPrefix.Name = "textBoxReaderPrefix";
            this.textBoxReaderPrefix.Size = new System.Drawing.Size(100, 20);
            this.textBoxReaderPrefix.TabIndex = 3;
            this.textBoxReaderPrefix.TextChanged += new System.EventHandler(this.textBoxReaderPrefix_TextChanged);
            // 
            // localizationLabel1
            // 
            this.localizationLabel1.AutoSize = true;
            this.localizationLabel1.LanguageKey = "L_BOOK_ID_PREFIX";
            this.localizationLabel1.Location = new System.Drawing.Point(6, 85);
            this.localizationLabel1.Name = "localizationLabel1";
            this.localizationLabel1.Size = new System.Drawing.Size(101, 13);
            this.localizationLabel1.TabIndex = 2;
            this.localizationLabel1.Text = "Buchnummer Präfix:";
            // 
            // labelReaderPrefix
            // 
            this.labelReaderPrefix.AutoSize = true;
            this.labelReaderPrefix.LanguageKey = "L_READER_ID_PREFIX";
            this.labelReaderPrefix.Location = new System.Drawing.Point(6, 59);
            this.labelReaderPrefix.Name = "labelReaderPrefix";
            this.labelReaderPrefix.Size = new System.Drawing.Size(102, 13);
            this.labelReaderPrefix.TabIndex = 1;
            this.labelReaderPrefix.Text = "Lesernummer Präfix:";
            // 
            // checkBoxReopenWorkspace
            // 
            this.checkBoxReopenWorkspace.AutoSize = true;
            this.checkBoxReopenWorkspace.LanguageKey = "C_REOPEN_WORKSPACE_ON_STARTUP";
            this.checkBoxReopenWorkspace.Location = new System.Drawing.Point(6, 26);
            this.checkBoxReopenWorkspace.Name = "checkBoxReopenWorkspace";
            this.checkBoxReopenWorkspace.Size = new System.Drawing.Size(164, 17);
            this.checkBoxReopenWorkspace.TabIndex = 0;
            this.checkBoxReopenWorkspace.Text = "reopen workspace on startup";
            this.checkBoxReopenWorkspace.UseVisualStyleBackColor = true;
            this.checkBoxReopenWorkspace.CheckedChanged += new System.EventHandler(this.checkBoxReopenWorkspace_CheckedChanged);
            // 
            // checkBoxUseLibraryThing
            // 
            this.checkBoxUseLibraryThing.AutoSize = true;
            this.checkBoxUseLibraryThing.LanguageKey = "C_USE_LIBRARYTHING";
            this.checkBoxUseLibraryThing.Location = new System.Drawing.Point(220, 23);
            this.checkBoxUseLibraryThing.Name = "checkBoxUseLibraryThing";
            this.checkBoxUseLibraryThing.Size = new System.Drawing.Size(84, 17);
            this.checkBoxUseLibraryThing.TabIndex = 7;
            this.checkBoxUseLibraryThing.Text = "LibraryThing";
            this.checkBoxUseLibraryThing.UseVisualStyleBackColor = true;
            this.checkBoxUseLibraryThing.CheckedChanged += new System.EventHandler(this.checkBoxUseLibraryThing_CheckedChanged);
            // 
            // checkBoxUseGoogle
            // 
            this.checkBoxUseGoogle.AutoSize = true;
            this.checkBoxUseGoogle.LanguageKey = "C_USE_GOOGLE";
            this.checkBoxUseGoogle.Location = new System.Drawing.Point(6, 46);
            this.checkBoxUseGoogle.Name = "checkBoxUseGoogle";
            this.checkBoxUseGoogle.Size = new System.Drawing.Size(93, 17);
            this.checkBoxUseGoogle.TabIndex = 6;
            this.checkBoxUseGoogle.Text = "Google Books";
            this.checkBoxUseGoogle.UseVisualStyleBackColor = true;
            this.checkBoxUseGoogle.CheckedChanged += new System.EventHandler(this.checkBoxUseGoogle_CheckedChanged);
            // 
            // checkBoxUseAntolin
            // 
            this.checkBoxUseAntolin.AutoSize = true;
            this.checkBoxUseAntolin.LanguageKey = "C_USE_ANTOLIN";
            this.checkBoxUseAntolin.Location = new System.Drawing.Point(6, 23);
            this.checkBoxUseAntolin.Name = "checkBoxUseAntolin";
            this.checkBoxUseAntolin.Size = new System.Drawing.Size(130, 17);
            this.checkBoxUseAntolin.TabIndex = 5;
            this.checkBoxUseAntolin.Text = "Antolin (Kinderbücher)";
            this.checkBoxUseAntolin.UseVisualStyleBackColor = true;
            this.checkBoxUseAntolin.CheckedChanged += new System.EventHandler(this.checkBoxUseAntolin_CheckedChanged);
            // 
            // buttonImport
            // 
            this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImport.LanguageKey = "B_IMPORT_DATA";
            this.buttonImport.Location = new System.Drawing.Point(12, 603);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(141, 23);
            this.buttonImport.TabIndex = 17;
            this.buttonImport.Text = "Daten importieren";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // groupBoxOnlineDatabases
            // 
            this.groupBoxOnlineDatabases.Controls.Add(this.checkBoxUseOpenLibrary);
            this.groupBoxOnlineDatabases.Controls.Add(this.checkBoxUseAmazon);
            this.groupBoxOnlineDatabases.Controls.Add(this.checkBoxUseAntolin);
            this.groupBoxOnlineDatabases.Controls.Add(this.checkBoxUseLibraryThing);
            this.groupBoxOnlineDatabases.Controls.Add(this.checkBoxUseGoogle);
            this.groupBoxOnlineDatabases.LanguageKey = "G_USE_ONLINE_DATABASES";
            this.groupBoxOnlineDatabases.Location = new System.Drawing.Point(12, 129);
            this.groupBoxOnlineDatabases.Name = "groupBoxOnlineDatabases";
            this.groupBoxOnlineDatabases.Size = new System.Drawing.Size(398, 74);
            this.groupBoxOnlineDatabases.TabIndex = 18;
            this.groupBoxOnlineDatabases.TabStop = false;
            this.groupBoxOnlineDatabases.Text = "Online-Datenbanken verwenden";
            // 
            // checkBoxUseOpenLibrary
            // 
            this.checkBoxUseOpenLibrary.AutoSize = true;
            this.checkBoxUseOpenLibrary.Location = new System.Drawing.Point(220, 46);
            this.checkBoxUseOpenLibrary.Name = "checkBoxUseOpenLibrary";
            this.checkBoxUseOpenLibrary.Size = new System.Drawing.Size(86, 17);
            this.checkBoxUseOpenLibrary.TabIndex = 9;
            this.checkBoxUseOpenLibrary.Text = "Open Library";
            this.checkBoxUseOpenLibrary.UseVisualStyleBackColor = true;
            this.checkBoxUseOpenLibrary.CheckedChanged += new System.EventHandler(this.checkBoxUseOpenLibrary_CheckedChanged);
            // 
            // checkBoxUseAmazon
            // 
            this.checkBoxUseAmazon.AutoSize = true;
            this.checkBoxUseAmazon.LanguageKey = "C_USE_AMAZON";
            this.checkBoxUseAmazon.Location = new System.Drawing.Point(135, 36);
            this.checkBoxUseAmazon.Name = "checkBoxUseAmazon";
            this.checkBoxUseAmazon.Size = new System.Drawing.Size(64, 17);
            this.checkBoxUseAmazon.TabIndex = 8;
            this.checkBoxUseAmazon.Text = "Amazon";
            this.checkBoxUseAmazon.UseVisualStyleBackColor = true;
            this.checkBoxUseAmazon.Visible = false;
            this.checkBoxUseAmazon.CheckedChanged += new System.EventHandler(this.checkBoxUseAmazon_CheckedChanged);
            // 
            // groupBoxAutomaticBackup
            // 
            this.groupBoxAutomaticBackup.Controls.Add(this.labelKeepBackups);
            this.groupBoxAutomaticBackup.Controls.Add(this.numericUpDownNumBackups);
            this.groupBoxAutomaticBackup.Controls.Add(this.buttonChangeBackupDir);
            this.groupBoxAutomaticBackup.Controls.Add(this.textBoxBackupDirectory);
            this.groupBoxAutomaticBackup.Controls.Add(this.checkBoxBackupAtIntervals);
            this.groupBoxAutomaticBackup.Controls.Add(this.checkBoxBackupAtStartup);
            this.groupBoxAutomaticBackup.LanguageKey = "G_AUTOMATIC_BACKUP";
            this.groupBoxAutomaticBackup.Location = new System.Drawing.Point(12, 209);
            this.groupBoxAutomaticBackup.Name = "groupBoxAutomaticBackup";
            this.groupBoxAutomaticBackup.Size = new System.Drawing.Size(398, 108);
            this.groupBoxAutomaticBackup.TabIndex = 19;
            this.groupBoxAutomaticBackup.TabStop = false;
            this.groupBoxAutomaticBackup.Text = "Automatisches Backup";
            // 
            // labelKeepBackups
            // 
            this.labelKeepBackups.AutoSize = true;
            this.labelKeepBackups.LanguageKey = "L_BACKUPS_TO_KEEP";
            this.labelKeepBackups.Location = new System.Drawing.Point(57, 78);
            this.labelKeepBackups.Name = "labelKeepBackups";
            this.labelKeepBackups.Size = new System.Drawing.Size(97, 13);
            this.labelKeepBackups.TabIndex = 11;
            this.labelKeepBackups.Text = "Backups aufheben";
            // 
            // numericUpDownNumBackups
            // 
            this.numericUpDownNumBackups.Location = new System.Drawing.Point(6, 76);
            this.numericUpDownNumBackups.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownNumBackups.Name = "numericUpDownNumBackups";
            this.numericUpDownNumBackups.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownNumBackups.TabIndex = 10;
            this.numericUpDownNumBackups.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownNumBackups.ValueChanged += new System.EventHandler(this.numericUpDownNumBackups_ValueChanged);
            // 
            // buttonChangeBackupDir
            // 
            this.buttonChangeBackupDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChangeBackupDir.Location = new System.Drawing.Point(354, 48);
            this.buttonChangeBackupDir.Name = "buttonChangeBackupDir";
            this.buttonChangeBackupDir.Size = new System.Drawing.Size(33, 23);
            this.buttonChangeBackupDir.TabIndex = 9;
            this.buttonChangeBackupDir.Text = "...";
            this.buttonChangeBackupDir.UseVisualStyleBackColor = true;
            this.buttonChangeBackupDir.Click += new System.EventHandler(this.buttonChangeBackupDir_Click);
            // 
            // textBoxBackupDirectory
            // 
            this.textBoxBackupDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBackupDirectory.Location = new System.Drawing.Point(6, 50);
            this.textBoxBackupDirectory.Name = "textBoxBackupDirectory";
            this.textBoxBackupDirectory.ReadOnly = true;
            this.textBoxBackupDirectory.Size = new System.Drawing.Size(342, 20);
            this.textBoxBackupDirectory.TabIndex = 8;
            // 
            // checkBoxBackupAtIntervals
            // 
            this.checkBoxBackupAtIntervals.AutoSize = true;
            this.checkBoxBackupAtIntervals.LanguageKey = "C_AT_INTERVALS";
            this.checkBoxBackupAtIntervals.Location = new System.Drawing.Point(220, 23);
            this.checkBoxBackupAtIntervals.Name = "checkBoxBackupAtIntervals";
            this.checkBoxBackupAtIntervals.Size = new System.Drawing.Size(77, 17);
            this.checkBoxBackupAtIntervals.TabIndex = 1;
            this.checkBoxBackupAtIntervals.Text = "regelmäßig";
            this.checkBoxBackupAtIntervals.UseVisualStyleBackColor = true;
            this.checkBoxBackupAtIntervals.CheckedChanged += new System.EventHandler(this.checkBoxBackupAtIntervals_CheckedChanged);
            // 
            // checkBoxBackupAtStartup
            // 
            this.checkBoxBackupAtStartup.AutoSize = true;
            this.checkBoxBackupAtStartup.LanguageKey = "C_AT_PROGRAM_START";
            this.checkBoxBackupAtStartup.Location = new System.Drawing.Point(6, 23);
            this.checkBoxBackupAtStartup.Name = "checkBoxBackupAtStartup";
            this.checkBoxBackupAtStartup.Size = new System.Drawing.Size(118, 17);
            this.checkBoxBackupAtStartup.TabIndex = 0;
            this.checkBoxBackupAtStartup.Text = "beim Programmstart";
            this.checkBoxBackupAtStartup.UseVisualStyleBackColor = true;
            this.checkBoxBackupAtStartup.CheckedChanged += new System.EventHandler(this.checkBoxBackupAtStartup_CheckedChanged);
            // 
            // Settings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 638);
            this.Controls.Add(this.groupBoxAutomaticBackup);
            this.Controls.Add(this.groupBoxOnlineDatabases);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.groupBoxGeneral);
            this.Controls.Add(this.localizationGroupBox1);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LanguageKey = "_SETTINGS";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Einstellungen";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxBarcode.ResumeLayout(false);
            this.groupBoxBarcode.PerformLayout();
            this.localizationGroupBox1.ResumeLayout(false);
            this.localizationGroupBox1.PerformLayout();
            this.groupBoxBarcodeScanner.ResumeLayout(false);
            this.groupBoxBarcodeScanner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReaderResetSeconds)).EndInit();
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            this.groupBoxOnlineDatabases.ResumeLayout(false);
            this.groupBoxOnlineDatabases.PerformLayout();
            this.groupBoxAutomaticBackup.ResumeLayout(false);
            this.groupBoxAutomaticBackup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumBackups)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonLanguageEnglish;
        private System.Windows.Forms.RadioButton radioButtonLanguageGerman;
        private LocalizationButton buttonOK;
        private LocalizationGroupBox groupBoxBarcode;
        private LocalizationLabel localizationLabel2;
        private System.Windows.Forms.TextBox textBoxBarcodeDirectory;
        private System.Windows.Forms.Button buttonChangeBarcodeDir;
        private LocalizationCheckBox checkBoxDeleteBarcodesBeforePrint;
        private LocalizationGroupBox localizationGroupBox1;
        private LocalizationCheckBox checkBoxBarcodeMode;
        private LocalizationGroupBox groupBoxGeneral;
        private LocalizationCheckBox checkBoxReopenWorkspace;
        private LocalizationLabel labelReaderPrefix;
        private System.Windows.Forms.TextBox textBoxBookPrefix;
        private System.Windows.Forms.TextBox textBoxReaderPrefix;
        private LocalizationLabel localizationLabel1;
        private LocalizationCheckBox checkBoxPlayFailSound;
        private LocalizationCheckBox checkBoxPlayBarcodeSuccess;
        private LocalizationGroupBox groupBoxBarcodeScanner;
        private LocalizationCheckBox checkBoxUseAntolin;
        private LocalizationCheckBox checkBoxUseLibraryThing;
        private LocalizationCheckBox checkBoxUseGoogle;
        private LocalizationButton buttonImport;
        private LocalizationCheckBox checkBoxScannerSendsReturn;
        private LocalizationGroupBox groupBoxOnlineDatabases;
        private LocalizationGroupBox groupBoxAutomaticBackup;
        private LocalizationCheckBox checkBoxBackupAtStartup;
        private System.Windows.Forms.Button buttonChangeBackupDir;
        private System.Windows.Forms.TextBox textBoxBackupDirectory;
        private LocalizationCheckBox checkBoxBackupAtIntervals;
        private System.Windows.Forms.NumericUpDown numericUpDownNumBackups;
        private LocalizationLabel labelKeepBackups;
        private System.Windows.Forms.NumericUpDown numericUpDownReaderResetSeconds;
        private LocalizationLabel localizationLabel4;
        private LocalizationLabel localizationLabel3;
        private LocalizationCheckBox checkBoxUseAmazon;
        private System.Windows.Forms.CheckBox checkBoxUseOpenLibrary;
    }
}
