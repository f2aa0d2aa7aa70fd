using System;
using System.Windows.Forms;

namespace LiLA
{
    /// <summary>
    /// Shows a book's current data beside the data found online, so they can be merged.
    /// </summary>
    internal partial class MergeOnlineData : LocalizationForm
    {
        /// <summary>
        /// The merged values, set on OK only.
        /// </summary>
        internal string Author { get; private set; }
        internal string Title { get; private set; }
        internal string Info { get; private set; }

        internal MergeOnlineData(string author, string title, string info)
        {
            InitializeComponent();
            Localization.ApplyLocalization(this);
            textBoxAuthor.Text = author;
            textBoxTitle.Text = title;
            textBoxInfo.Text = info;
        }

        /// <summary>
        /// Looks the book up once the window shows: by the ISBN found in the texts, else by the
        /// title. Without a result the window closes as cancelled.
        /// </summary>
        private void MergeOnlineData_Shown(object sender, EventArgs e)
        {
            string query = OnlineData.IsbnExtraction(textBoxAuthor.Text + " " + textBoxTitle.Text + " " + textBoxInfo.Text) ?? textBoxTitle.Text;
            OnlineData data;
            using (new WaitCursor())
                data = new OnlineData(query, this);
            if (!data.Valid)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            textBoxFoundAuthor.Text = data.Author;
            textBoxFoundTitle.Text = data.Title;
            textBoxFoundInfo.Text = data.Info;
        }

        private void buttonAppendData_Click(object sender, EventArgs e)
        {
            textBoxInfo.Text = OnlineData.MergeInfo(textBoxInfo.Text, textBoxFoundInfo.Text);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Author = textBoxAuthor.Text;
            Title = textBoxTitle.Text;
            Info = textBoxInfo.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
