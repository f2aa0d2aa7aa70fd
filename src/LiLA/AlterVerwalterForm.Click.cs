using System.Windows.Forms;

namespace LiLA
{
    internal partial class AlterVerwalterForm
    {
        /// <summary>
        /// Clicks the given button on the form's own thread, once the form's lists match the
        /// scanned text (BarcodeReady); queued from ProcessCmdKey.
        /// </summary>
        private void click(object button)
        {
            BarcodeReady.WaitOne(10 * Program.FilterDelay);
            BeginInvoke((MethodInvoker)(() => ((Button)button).PerformClick()));
        }
    }
}
