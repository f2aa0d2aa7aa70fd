// SKELETON, to be replaced: only the signatures its callers need, so the build compiles while
// the real class is written.
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LiLA
{
    internal class Main : AlterVerwalterForm
    {
        internal void UpdateStatistics() { }
    }
}
