// SKELETON, to be replaced: only the signatures its callers need, so the build compiles while
// the real class is written.
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LiLA
{
    internal class GoogleService : OnlineData.OnlineService
    {
        public bool Active => AlterVerwalterDatabase.UseGoogle;
        public IEnumerable<OnlineData.Entry> GetEntries(string query) { return new List<OnlineData.Entry>(); }
        public Image Cover(XmlDatabase.SingleData sd) { return null; }
        public Image Cover(string isbn) { return null; }
        public Image KnownCover(XmlDatabase.SingleData sd) { return null; }
    }
}
