using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LiLA
{
    /// <summary>
    /// Program-wide shortcut keys, answered by every AlterVerwalterForm.
    /// </summary>
    internal static class AcceleratorKeys
    {
        internal static readonly Dictionary<Keys, EventHandler> Accelerators = new Dictionary<Keys, EventHandler>();

        /// <summary>
        /// Runs the handler registered for the key and returns true; false when none is.
        /// </summary>
        internal static bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Accelerators.TryGetValue(keyData, out var handler) && handler != null)
            {
                handler(null, EventArgs.Empty);
                return true;
            }
            return false;
        }
    }
}
