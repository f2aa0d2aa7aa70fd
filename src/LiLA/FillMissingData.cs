using System;
using System.Windows.Forms;

namespace LiLA
{
    /// <summary>
    /// Lets the user complete an imported row that has no title or a book number already taken.
    /// OK hands back EditedBook, Ignore skips the row, Cancel asks the import to stop.
    /// </summary>
    internal partial class FillMissingData : LocalizationForm
    {
        internal FillMissingData(SingleDataBook book, bool titleMissing, bool idExistsAlready, string suggestedId)
        {
            InitializeComponent();
            labelInfo.LanguageKey = titleMissing ? "LL_MISSING_DATA_INFO_TITLE" : "LL_MISSING_DATA_INFO_ID";
            Localization.ApplyLocalization(this);

            textBoxNr.Text = idExistsAlready ? suggestedId : book.Id;
            textBoxTitle.Text = book.Title;
            textBoxAuthor.Text = book["Autor"];
            textBoxKeywords.Text = book["Schlagworte"];
            textBoxInfo.Text = Program.multilineStringToTextbox(book["Info"]);
            ActiveControl = titleMissing ? textBoxTitle : textBoxNr;
        }

        /// <summary>
        /// The book as edited; set when the dialog closes with OK.
        /// </summary>
        internal SingleDataBook EditedBook { get; private set; }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // A book cannot have an empty number, so it is asked for as in the data view.
            if (textBoxNr.Text.Trim().Length == 0)
            {
                _ = TranslationMessageBox.Show("MSG_ENTER_BOOK_ID", "MSG_TITLE_NO_BOOK_ID");
                return;
            }
            EditedBook = AlterVerwalterDatabase.MakeBook(textBoxNr.Text, textBoxTitle.Text, textBoxAuthor.Text, textBoxKeywords.Text, Program.MultilineTextboxToString(textBoxInfo.Text));
            DialogResult = DialogResult.OK;
        }
    }
}
