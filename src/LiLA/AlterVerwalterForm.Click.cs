using System.Windows.Forms;

namespace LiLA
{
    internal partial class AlterVerwalterForm
    {
        /// <summary>
        /// Clicks the given button on the form's own thread; queued from ProcessCmdKey.
        /// </summary>
        private void click(object button)
        {
            BeginInvoke((MethodInvoker)(() => ((Button)button).PerformClick()));
        }
    }
}
