// SKELETON, to be replaced: only the signatures its callers need, so the build compiles while
// the real class is written.
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LiLA
{
    internal static class BusyOverlay
    {
        internal static Thread DisplayBusyOverlay(Control control) { return null; }
        internal static void CloseBusyOverlay(Thread thread) { }
    }
}
