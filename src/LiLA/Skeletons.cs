// TEMPORARY skeletons of the windows still missing, so that the build compiles while they are
// written. Each helper replaces its class here by a real file of its own and deletes it from this
// file; the file goes when it is empty.
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LiLA
{
    internal class AboutDialog : LocalizationForm { }

    internal static class BusyOverlay
    {
        internal static Thread DisplayBusyOverlay(Control control) { return null; }
        internal static void CloseBusyOverlay(Thread thread) { }
    }

    internal class MergeOnlineData : LocalizationForm
    {
        internal MergeOnlineData(string author, string title, string info) { }
        internal string Author { get; private set; }
        internal string Title { get; private set; }
        internal string Info { get; private set; }
    }

    internal class MultipleBooksFound : LocalizationForm
    {
        internal MultipleBooksFound(List<OnlineData.Entry> entries, bool showService) { }
        internal OnlineData.Entry SelectedItem { get; private set; }
    }

    internal class GoogleService : OnlineData.OnlineService
    {
        public bool Active => AlterVerwalterDatabase.UseGoogle;
        public IEnumerable<OnlineData.Entry> GetEntries(string query) { return new List<OnlineData.Entry>(); }
        public Image Cover(XmlDatabase.SingleData sd) { return null; }
        public Image Cover(string isbn) { return null; }
        public Image KnownCover(XmlDatabase.SingleData sd) { return null; }
    }

    internal class FillMissingData : LocalizationForm
    {
        internal FillMissingData(SingleDataBook book, bool titleMissing, bool idExistsAlready, string suggestedId) { }
        internal SingleDataBook EditedBook { get; private set; }
    }

    internal class RentBook : AlterVerwalterForm
    {
        internal RentBook(string readerId, string bookId) { }
        internal void SetFilter(string readerId, string bookId) { }
    }

    internal class UnrentBook : HandleBookBase
    {
        internal UnrentBook(string bookId) { }
    }

    internal class ProlongBook : HandleBookBase
    {
        internal ProlongBook(string bookId) { }
    }

    internal class BarcodeDialog : AlterVerwalterForm { }

    internal class Main : AlterVerwalterForm
    {
        internal void UpdateStatistics() { }
    }

    internal class Splash : Form { }
}
