using System;
using System.Windows.Forms;

namespace LiLA
{
    /// <summary>
    /// Shows the wait cursor while alive; Dispose brings the old cursor back.
    /// </summary>
    internal sealed class WaitCursor : IDisposable
    {
        private readonly Cursor _OldCursor = Cursor.Current;

        internal WaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = _OldCursor;
        }
    }
}
