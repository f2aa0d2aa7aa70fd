/*
 * Builds a print preview, an HTML file or a CSV export from the rows of a ListView, for either all
 * rows or only the selected ones, limited to the columns picked in listBoxColumns. Every option
 * handler ends in UpdateContents. It renders a table or barcode labels into webBrowser1, or on the
 * export tab it shows the CSV text there. The chosen columns and font size are stored per calling
 * type and title, so they come back the next time the dialog opens. Barcode mode writes one GIF
 * per row into the barcode directory, and SaveHTML copies those images next to the saved page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace LiLA {

	internal partial class PrintExportDialog : AlterVerwalterForm {

		/// <summary>
		/// Source of rows and columns; it is read on every render and never changed here.
		/// </summary>
		private readonly ListView _ListView;

		/// <summary>
		/// Mirrors checkBoxLines; it adds cell borders in list mode and image borders in barcode
		/// mode.
		/// </summary>
		private bool _border;

		/// <summary>
		/// Together with _Title, this is the key under which print size and column choice are
		/// loaded and saved.
		/// </summary>
		private readonly string _CallingType;

		private readonly string _Title;

		/// <summary>
		/// When true, every output skips rows whose Selected flag is false.
		/// </summary>
		private readonly bool _SelectionOnly;

		/// <summary>
		/// Static, so the embedded barcode font is loaded once and shared by all dialog instances.
		/// </summary>
		private static PrivateFontCollection _Pfc;

		/// <summary>
		/// List box index of the column titled "#", whose text becomes the barcode; it stays -1
		/// when no such column exists.
		/// </summary>
		private readonly int _IdColumnIndex = -1;

		public PrintExportDialog(string callingType, ListView view, string title, bool selectionOnly) {
			InitializeComponent();

			Localization.ApplyLocalization(this);
			
			_CallingType = callingType;
			_SelectionOnly = selectionOnly;
			
			// A missing stored size falls back to 100, which is read as a percentage in the CSS
			// and in the barcode font sizes.
			fontSize = AlterVerwalterDatabase.GetPrintSize(callingType, title) ?? 100;

			_ListView = view;

			_Title = title;

			// Null means nothing has been stored yet, and then every column starts selected.
			var arrColumns = AlterVerwalterDatabase.GetPrintColumns(callingType, title);
			var hashColumns = arrColumns != null ? new HashSet<string>(arrColumns) : new HashSet<string>();

			foreach (ColumnHeader column in view.Columns) {
				// Items are added in column order, so list box index j matches SubItems[j] of
				// every row; the GetSelected(j) checks in all renderers rely on this.
				var iItem = listBoxColumns.Items.Add(column.Text);
				if (hashColumns.Count == 0 || hashColumns.Contains(column.Text)) {
					listBoxColumns.SelectedIndices.Add(iItem);
				}

				if (column.Text == "#") {
					_IdColumnIndex = iItem;
				}
			}

			// Without a "#" column there is no barcode source, so barcode mode cannot be chosen.
			if (_IdColumnIndex < 0) {
				radioButtonBarcodes.Enabled = false;
			}

			var imagelist = new ImageList();
			imagelist.Images.Add(Properties.Resources.save);
			imagelist.Images.Add(Properties.Resources.printer_t);
			imagelist.ColorDepth = ColorDepth.Depth8Bit;
			imagelist.ImageSize = new Size(19, 14);
			imagelist.TransparentColor = Color.Transparent;
			tabControlPrintOrExport.ImageList = imagelist;
			tabPageExport.ImageIndex = 0;
			tabPagePrint.ImageIndex = 1;

			// The handler is attached only after the initial selections, so setting them up
			// neither renders nor rewrites the stored column list.
			this.listBoxColumns.SelectedIndexChanged += new System.EventHandler(this.listBoxColumns_SelectedIndexChanged);
		}

		private void PrintDialog_Load(object sender, EventArgs e) {
			// Calls the handler with the barcode button as sender; this renders the first preview
			// and sets whether the width group is visible.
			radioButtonBarcodesList_CheckedChanged(radioButtonBarcodes, null);
			ThreadPool.QueueUserWorkItem(_checkAsync, this);
		}

		void _disableForm() {
			Enabled = false;
		}

		/// <summary>
		/// Runs on a thread-pool thread, so the form is touched only through Invoke; when the
		/// licence check fails the form is disabled while the about dialog is open and is then
		/// closed.
		/// </summary>
		void _checkAsync(object dlg) {
			if (!ALVIMEX.Licensing.Licensed) {
				var form = dlg as Form;
				form.Invoke(new Action(_disableForm));
				using (var dialog = new AboutDialog()) {
					dialog.ShowDialog();
				}
				// Enabled again first: Mono does not close a disabled form.
				form.Invoke(new Action(() => { Enabled = true; Close(); }));
			}
		}

		/// <summary>
		/// Central refresh, called by every option handler; it also stores the current font size
		/// each time.
		/// </summary>
		public void UpdateContents() {
			if (tabControlPrintOrExport.SelectedTab == tabPagePrint) {
				webBrowser1.DocumentText = radioButtonBarcodes.Checked ? barcodeHtmlFromListView(_ListView, _Title) : htmlFromListView(_ListView, _Title);
				buttonSave.Visible = buttonPreview.Visible = true;
				Localization.SetKeyedText(buttonPrint, "B_PRINT");
			} else {
				// The export tab previews the CSV as preformatted text; Save and Preview are
				// hidden because the main button saves the CSV there.
				webBrowser1.DocumentText = string.Format("<html><body><pre>{0}</pre></body></html>", csvFromListView(_ListView));
				buttonSave.Visible = buttonPreview.Visible = false;
				Localization.SetKeyedText(buttonPrint, "_SAVE");
			}

			AlterVerwalterDatabase.SetPrintSize(_CallingType, _Title, fontSize);
		}

		private string csvFromListView(ListView view) {
			using (var stream = new MemoryStream(500))
			using (var writer = new CsvWriter(stream)) {
				// Semicolon is the default because the comma radio button starts unchecked.
				writer.SeparationChar = radioButtonSepCharComma.Checked ? "," : ";";
				if (this.checkBoxExportIncludeHeader.Checked) {
					var columns = new List<string>();
					// The header follows list box order, which is column order, so it lines up
					// with the fields written per row.
					foreach (string columnText in listBoxColumns.SelectedItems) {
						columns.Add(columnText);
					}
					writer.WriteRecord(columns);
				}

				// A positive VirtualListSize means the view is virtual and Items.Count is not the
				// row count, so the size is used instead.
				var itemCount = view.VirtualListSize > 0 ? view.VirtualListSize : view.Items.Count;
				for (var i = 0; i < itemCount; i++) {
					var item = view.Items[i];
					if (!_SelectionOnly || item.Selected) {
						var columns = new List<string>();
						for (var j = 0; j < item.SubItems.Count; j++) {
							if (listBoxColumns.GetSelected(j)) {
								var subItem = removeTags(item.SubItems[j].Text);
								if (stream.Length + subItem.Length >= stream.Capacity) {
									stream.Capacity += 8192;
								}
								columns.Add(subItem);
							}
						}
						writer.WriteRecord(columns);
					}
				}

				// The writer has filled the memory stream, so it is rewound and read back as text.
				stream.Position = 0;
				return new StreamReader(stream).ReadToEnd();
			}
		}

		private string htmlFromListView(ListView view, string title) {
			var htmlTable = new StringBuilder("<html><head><style type=\"text/css\">");
			htmlTable.Append(string.Format(CultureInfo.InvariantCulture, "td {{ font-size:{0}%; vertical-align:top; }}", fontSize));
			if (_border) {
				htmlTable.Append("td, th { border-left:1px solid lightgray; border-top: solid 1px lightgray; }");
				htmlTable.Append(".noleftborder { border-left: none; }");
				htmlTable.Append(".notopborder { border-top: none; }");
			}
			htmlTable.Append(string.Format(CultureInfo.InvariantCulture, "h1 {{ font-size:{0}% }}", fontSize + 20));
			htmlTable.Append("</style>");

			String tableAttributes = "";

			if (_border) {
				// Padding grows with the font size by integer division; 100 gives 10-6=4, 105 also
				// gives 4, and 50 gives -1, which is clamped to 0.
				var cellPadding = (fontSize / 10) - 6;
				if (cellPadding < 0) {
					cellPadding = 0;
				}
				tableAttributes = String.Format(CultureInfo.InvariantCulture, " cellpadding={0}", cellPadding);
			}

			// The title fills both the window title and the h1 heading through the repeated {0}.
			htmlTable.Append(string.Format(CultureInfo.InvariantCulture, "<title>{0}</title></head><body><h1>{0}</h1><table width=100%{1}><tr>", title, tableAttributes));
			var i = 0;
			foreach (string columnText in listBoxColumns.SelectedItems) {
				// The header row has no top border, and its first cell has no left border either,
				// so the grid has no outer lines on those sides.
				var cssClass = i++ > 0 ? "<td class=\"notopborder\">" : "<td class=\"notopborder noleftborder\">";
				htmlTable.Append(string.Format(CultureInfo.InvariantCulture, "{0}<b>{1}</b></td>", cssClass, columnText));
			}
			htmlTable.Append("</tr>");

			var itemCount = view.VirtualListSize > 0 ? view.VirtualListSize : view.Items.Count;
			for (i = 0; i < itemCount; i++) {
				var item = view.Items[i];
				if (!_SelectionOnly || item.Selected) {
					htmlTable.Append("<tr>");
					// As in the header, the first chosen column has no left border.
					var cell = 0;
					for (var j = 0; j < item.SubItems.Count; j++) {
						if (listBoxColumns.GetSelected(j)) {
							var cssClass = cell++ > 0 ? "<td>" : "<td class=\"noleftborder\">";
							// Cell text goes through toHtml, so the bold markers and line breaks
							// show in the preview.
							htmlTable.Append(string.Format(CultureInfo.InvariantCulture, "{0}{1}</td>", cssClass, toHtml(item.SubItems[j].Text)));
						}
					}
					htmlTable.Append("</tr>");
				}
			}

			htmlTable.Append("</table>");
			htmlTable.Append("</body></html>");

			return htmlTable.ToString();
		}

		/// <summary>
		/// Turns the list's own markup into HTML: newlines become &lt;br/&gt;, "@!" opens bold and
		/// "@-!" closes it. An empty cell becomes &amp;nbsp; so it still renders as a cell with
		/// height.
		/// </summary>
		private static string toHtml(string text) {
			text = text.Replace(System.Environment.NewLine, "<br/>").Replace("@!", "<b>").Replace("@-!", "</b>");
			if (text.Length == 0) {
				text = "&nbsp;";
			}
			return text;
		}

		/// <summary>
		/// Labels and CSV cannot show bold, so bold markers are dropped instead of rendered.
		/// </summary>
		private static string removeTags(string text) {
			return text.Replace("@!", "").Replace("@-!", "");
		}

		private void buttonPrint_Click(object sender, EventArgs e) {
			if (tabControlPrintOrExport.SelectedTab == tabPagePrint) {
				// The print and preview dialogs work on whatever the browser currently shows, so
				// they print the last rendered output.
				webBrowser1.ShowPrintDialog();
			} else {
				SaveAsCsv();
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e) {
			Close();
		}

		private void buttonIncreaseFontSize_Click(object sender, EventArgs e) {
			fontSize += 10;
			UpdateContents();
		}

		private void buttonDecreaseFontSize_Click(object sender, EventArgs e) {
			// The size steps by 10 but never drops below 10; from 40 it goes to 30, then 30-10=20
			// is under 30 and becomes 10, and 10-10=0 is set back to 10.
			fontSize -= 10;
			if (fontSize < 30) {
				fontSize = 10;
			}

			UpdateContents();
		}

		private void buttonPreview_Click(object sender, EventArgs e) {
			webBrowser1.ShowPrintPreviewDialog();
		}

		private int fontSize = 100;

		private void listBoxColumns_SelectedIndexChanged(object sender, EventArgs e) {
			// It renders first and then stores the new column selection under the same key used in
			// the constructor.
			UpdateContents();

			var list = new List<string>();
			foreach (var item in listBoxColumns.SelectedItems) {
				list.Add(item as string);
			}
			AlterVerwalterDatabase.SetPrintColumns(_CallingType, _Title, list.ToArray());
		}

		private void SaveAsCsv() {
			var dlg = new SaveFileDialog() { Filter = Localization.Translation("SAVE_CSV") };
			if (dlg.ShowDialog() != DialogResult.OK) {
				return;
			}

			try {
				// Encoding.UTF8 makes the StreamWriter write a byte-order mark before the CSV.
				using (var sw = new StreamWriter(dlg.FileName, false, Encoding.UTF8)) {
					sw.Write(csvFromListView(_ListView));
				}
			} catch (Exception ex) {
				TranslationMessageBox.ShowNoTranslate(ex.Message);
			}
		}

		private void buttonSave_Click(object sender, EventArgs e) {
			SaveHTML();
		}

		private void SaveHTML() {
			var dlg = new SaveFileDialog() { Filter = Localization.Translation("SAVE_HTML") };
			if (dlg.ShowDialog() != DialogResult.OK) {
				return;
			}
			// Holds the file or folder being written at the moment, so the error message can name
			// it.
			var path = "";
			try {
				if (radioButtonBarcodes.Checked) {
					var text = webBrowser1.DocumentText;
					// The barcode images are copied into a folder next to the page, named after
					// the chosen file plus "_files".
					var directory = dlg.FileName + "_files";

					path = directory;
					Directory.CreateDirectory(path);

					var idx = 0;
					do {
						// Each hit is one image path inside an img src. The name runs from one
						// character past the directory, which skips the separator, up to the
						// closing quote; for example directory D followed by "\123.gif\"" yields
						// 123.gif.
						idx = text.IndexOf(AlterVerwalterDatabase.BarcodeDirectory, idx, StringComparison.OrdinalIgnoreCase);
						if (idx > -1) {
							var start = idx + AlterVerwalterDatabase.BarcodeDirectory.Length;
							var end = text.IndexOf('\"', start);
							var file = text.Substring(start + 1, end - start - 1);

							path = Path.Combine(directory, file);
							File.Copy(Path.Combine(AlterVerwalterDatabase.BarcodeDirectory, file), path, true);

							// Moves the search past this hit so the next loop finds the following
							// image.
							idx += 1;
						}
					} while (idx > -1);

					path = dlg.FileName;

					using (var sw = new StreamWriter(path)) {
						// Points the saved page at the copied images instead of the barcode
						// directory.
						sw.Write(text.Replace(AlterVerwalterDatabase.BarcodeDirectory, directory));
					}
				} else {
					path = dlg.FileName;
					using (var sw = new StreamWriter(path)) {
						sw.Write(webBrowser1.DocumentText);
					}
				}
			} catch (Exception ex) {
				// Retry calls SaveHTML again from the start, which asks for a file name again;
				// Cancel leaves the method.
				if (TranslationMessageBox.Show(string.Format(Localization.Translation("MSG_COULDNT_SAVE_TRY_AGAIN"), path, ex.Message), "MSG_ERROR_ON_SAVING", MessageBoxButtons.RetryCancel) == DialogResult.Cancel) {
					return;
				}
				SaveHTML();
			}
		}

		private Font CreateBarcodeFont(int size) {
			if (_Pfc == null) {
				_Pfc = new PrivateFontCollection();

				// The font bytes are copied into unmanaged memory because AddMemoryFont takes a
				// pointer and a length.
				using (var fontStream = this.GetType().Assembly.GetManifestResourceStream("LiLA.fre3of9x.ttf")) {
					var fontLength = (int)fontStream.Length;
					var fontPtr = Marshal.AllocCoTaskMem(fontLength);
					var fontArray = new byte[fontLength];
					fontStream.Read(fontArray, 0, fontLength);
					Marshal.Copy(fontArray, 0, fontPtr, fontLength);
					_Pfc.AddMemoryFont(fontPtr, fontLength);
					Marshal.FreeCoTaskMem(fontPtr);
				}
			}

			// The collection holds only the one embedded font, so Families[0] is that font.
			return new Font(_Pfc.Families[0], size);
		}

		private static Bitmap CreateBarcode(string data, Font font) {
			// The data is uppercased and wrapped in asterisks before drawing; for example "ab12"
			// is drawn as "*AB12*".
			data = string.Format(CultureInfo.InvariantCulture, "*{0}*", data.ToUpper(CultureInfo.InvariantCulture));

			//create a temporary bitmap to work with from which we'll get a graphics object
			var img = new Bitmap(1, 1);
			var graphics = Graphics.FromImage(img);

			//this is how big our finished bitmap will be in size...
			var bitmapSize = graphics.MeasureString(data, font);
			// Trims the measured height by an eighth of the font size in points; a 60-point font
			// loses 7.5 pixels of empty space below the glyphs.
			bitmapSize.Height -= font.SizeInPoints / 8;

			//... so let's recreate the bitmap at the correct size
			var bitmappedImg = new Bitmap(img, bitmapSize.ToSize());
			graphics.Dispose();
			img.Dispose();
			var graphicsBitmap = Graphics.FromImage(bitmappedImg);

			//set the background color
			graphicsBitmap.Clear(Color.White);

			//set the new graphics object to use sharp text rendering (aliased)
			graphicsBitmap.TextRenderingHint = TextRenderingHint.SingleBitPerPixel;

			//now we can do the actual drawing
			using (var black = new SolidBrush(Color.Black)) {
				graphicsBitmap.DrawString(data, font, black, 0, 0);
			}

			//finish up our graphics drawing, dispose and return the bitmap to the calling procedure to use
			graphicsBitmap.Flush();
			graphicsBitmap.Dispose();
			return bitmappedImg;
		}

		private void radioButtonBarcodesList_CheckedChanged(object sender, EventArgs e) {
			// Both type buttons share this handler and both fire on a switch, so reacting only to
			// the barcode button renders once per switch.
			if (sender == this.radioButtonBarcodes) {
				UpdateContents();

				this.groupBoxPrintWidth.Visible = radioButtonBarcodes.Checked;
			}
		}

		private void checkBoxLines_CheckedChanged(object sender, EventArgs e) {
			_border = checkBoxLines.Checked;
			UpdateContents();
		}

		private void radioButtonPrintWidth_CheckedChanged(object sender, EventArgs e) {
			// Unchecking the old width option also raises the event, so only the newly checked
			// button triggers a render.
			if ((sender as RadioButton).Checked) {
				UpdateContents();
			}
		}
		private string barcodeHtmlFromListView(ListView view, string title) {
			var htmlTable = new StringBuilder("<html><head><style type=\"text/css\">");
			var maximumBarcodeWidth = 0;

			var currentFile = "";

			// we might take a minute or more for a long list
			using (new WaitCursor()) {
				// Both fonts scale with fontSize by integer math; at 100 the barcode font is 60
				// and the text font 16, and at 150 they are 90 and 24.
				var barcodeFont = CreateBarcodeFont(60 * fontSize / 100);
				var font = new Font(System.Drawing.FontFamily.GenericSerif, 16 * fontSize / 100);
				var brush = new SolidBrush(Color.Black);
				var sf = new StringFormat() { Alignment = StringAlignment.Center };

				var directory = AlterVerwalterDatabase.BarcodeDirectory;
				Directory.CreateDirectory(directory);
				if (AlterVerwalterDatabase.EmptyBarcodeDirectoryBeforePrinting) {
					try {
						// currentFile keeps the path being deleted, so the error message names the
						// file that failed.
						Array.ForEach(Directory.GetFiles(directory, "*.gif"), (p) => { currentFile = p; File.Delete(currentFile); });
					} catch (Exception ex) {
						TranslationMessageBox.Show(string.Format(Localization.Translation("MSG_COULDNT_SAVE_TRY_AGAIN"), currentFile, ex.Message), "MSG_ERROR_ON_SAVING", MessageBoxButtons.OK);
					}
				}

				htmlTable.Append(string.Format(CultureInfo.InvariantCulture, "h1 {{ font-size:{0}% }}", fontSize + 20));
				// #WIDTH# is a placeholder, because the widest label is known only after all rows
				// are drawn; it is replaced at the end.
				htmlTable.Append(".bc { width: #WIDTH#px }");

				if (_border) {
					htmlTable.Append("img { border:1px solid lightgray }");
				}
				htmlTable.Append("</style>");

				htmlTable.Append(string.Format(CultureInfo.InvariantCulture, "<title>{0}</title></head><body><h1>{0}</h1>", title));

				var itemCount = view.VirtualListSize > 0 ? view.VirtualListSize : view.Items.Count;
				for (var i = 0; i < itemCount; i++) {

					var item = view.Items[i];
					if (!_SelectionOnly || item.Selected) {

						var barCode = removeTags(item.SubItems[_IdColumnIndex].Text);
						var imgBarCode = CreateBarcode(barCode, barcodeFont);

						// This Graphics object on the barcode image is used only to measure the
						// text of the selected columns, including the "#" column.
						var g = Graphics.FromImage(imgBarCode);
						g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

						float fTextHeight = 0;
						float maxTextWidth = 0;
						for (var j = 0; j < item.SubItems.Count; j++) {
							if (listBoxColumns.GetSelected(j)) {
								var size = g.MeasureString(removeTags(item.SubItems[j].Text), font);
								fTextHeight += size.Height;
								maxTextWidth = Math.Max(size.Width, maxTextWidth);
							}
						}

						int width;
						// For a 200-pixel barcode and widest text 250.4, "2x" gives 400, "Barcode"
						// gives 200 and "Text" gives max(200, 251)=251.
						if (this.radioButtonPrintWidth2xBarcode.Checked) {
							width = 2 * imgBarCode.Size.Width;
						} else if (this.radioButtonPrintWidthBarcode.Checked) {
							width = imgBarCode.Size.Width;
						} else if (this.radioButtonPrintWidthText.Checked) {
							width = Math.Max(imgBarCode.Size.Width, (int)maxTextWidth + 1);
						} else { // default
							width = imgBarCode.Size.Width;
						}

						maximumBarcodeWidth = Math.Max(width, maximumBarcodeWidth);

						Bitmap imgExtended;
						// Nonzero text height means columns were selected; the label is then
						// stacked top to bottom: other columns centered, the barcode centered,
						// then the "#" text if it is selected.
						if (fTextHeight > 1) {
							imgExtended = new Bitmap(width, imgBarCode.Size.Height + (int)fTextHeight);

							g.Dispose();
							g = Graphics.FromImage(imgExtended);
							g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
							g.Clear(Color.White);

							var fDeltaTop = 0f;
							for (var j = 0; j < item.SubItems.Count; j++) {
								if (this._IdColumnIndex != j) {
									if (listBoxColumns.GetSelected(j)) {
										var sText = removeTags(item.SubItems[j].Text);
										var size = g.MeasureString(sText, font);
										var fHeight = size.Height;
										var r = new RectangleF(0, fDeltaTop, width, fHeight);
										g.DrawString(sText, font, brush, r, sf);
										fDeltaTop += fHeight;
									}
								}
							}

							g.DrawImageUnscaled(imgBarCode, (width - imgBarCode.Size.Width) / 2, (int)fDeltaTop);
							fDeltaTop += imgBarCode.Size.Height;

							if (listBoxColumns.GetSelected(this._IdColumnIndex)) {
								var size = g.MeasureString(barCode, font);
								var fHeight = size.Height;
								var r = new RectangleF(0, fDeltaTop, width, fHeight);
								g.DrawString(barCode, font, brush, r, sf);
							}
							imgBarCode.Dispose();
						} else {
							// With no text to add, the bare barcode is saved as the label.
							imgExtended = imgBarCode;
						}
						g.Dispose();

						// Files are named after the barcode text, so rows with the same "#" value
						// write to the same file.
						currentFile = barCode + ".gif";
						var path = Path.Combine(directory, currentFile);
						try {
							imgExtended.Save(path, ImageFormat.Gif);
						} catch (Exception ex) {
							TranslationMessageBox.Show(string.Format(Localization.Translation("MSG_COULDNT_SAVE_TRY_AGAIN"), currentFile, ex.Message), "MSG_ERROR_ON_SAVING", MessageBoxButtons.OK);
							// After a failed save the loop stops, but the HTML is still closed and
							// returned with the rows done so far.
							break;
						} finally {
							imgExtended.Dispose();
						}

						htmlTable.Append(string.Format(CultureInfo.InvariantCulture, "<span class=\"bc\"><img src=\"file://{0}\" /></span>", path));
					}
				}

				htmlTable.Append("</body></html>");
				// Every label span gets the largest width of all rows, so the labels line up in a
				// grid.
				htmlTable.Replace("#WIDTH#", maximumBarcodeWidth.ToString(CultureInfo.CurrentCulture));

				barcodeFont.Dispose();
				font.Dispose();
				brush.Dispose();
				sf.Dispose();
			}
			return htmlTable.ToString();
		}

		private void tabControlPrintOrExport_SelectedIndexChanged(object sender, EventArgs e) {
			// A tab switch changes what is shown between the table or barcodes and the CSV.
			UpdateContents();
		}

		private void checkBoxExportIncludeHeader_CheckedChanged(object sender, EventArgs e) {
			UpdateContents();
		}

		private void radioButtonSepCharComma_CheckedChanged(object sender, EventArgs e) {
			UpdateContents();
		}
	}
}
