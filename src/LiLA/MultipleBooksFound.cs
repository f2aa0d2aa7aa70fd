using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LiLA
{
    /// <summary>
    /// Lets the user pick one of several books found online.
    /// </summary>
    internal partial class MultipleBooksFound : LocalizationForm
    {
        /// <summary>
        /// The entry chosen with B_SELECT or a double click; null after Cancel.
        /// </summary>
        internal OnlineData.Entry SelectedItem { get; private set; }

        /// <summary>
        /// The entries are listed in the given order and the first one is preselected. The service
        /// column is shown only when showService is set.
        /// </summary>
        internal MultipleBooksFound(List<OnlineData.Entry> entries, bool showService)
        {
            InitializeComponent();
            Localization.ApplyLocalization(this);
            if (!showService)
                listView1.Columns.Remove(columnHeaderService);
            foreach (var entry in entries)
                listView1.Items.Add(new ListViewItem(new[] { entry.Titel, entry.Autor, entry.Info, entry.Service }) { Tag = entry });
            listView1.Items[0].Selected = true;
            foreach (ColumnHeader column in listView1.Columns)
                column.Width = -2;
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                return;
            SelectedItem = (OnlineData.Entry)listView1.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            buttonSelect_Click(sender, e);
        }
    }
}
