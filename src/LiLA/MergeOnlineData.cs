// SKELETON, to be replaced: only the signatures its callers need, so the build compiles while
// the real class is written.
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LiLA
{
    internal class MergeOnlineData : LocalizationForm
    {
        internal MergeOnlineData(string author, string title, string info) { }
        internal string Author { get; private set; }
        internal string Title { get; private set; }
        internal string Info { get; private set; }
    }
}
