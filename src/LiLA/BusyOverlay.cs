using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LiLA
{
    /// <summary>
    /// A small busy window over a control while its UI thread is blocked. The window runs its own
    /// message loop on a thread of its own, so it keeps drawing.
    /// </summary>
    internal static class BusyOverlay
    {
        private static readonly Dictionary<Thread, Form> overlays = new Dictionary<Thread, Form>();

        /// <summary>
        /// Returns once the window exists, so CloseBusyOverlay may follow at once.
        /// </summary>
        internal static Thread DisplayBusyOverlay(Control control)
        {
            Rectangle area = control.RectangleToScreen(control.ClientRectangle);
            var created = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                var form = new BusyForm(area);
                form.HandleCreated += (s, e) => created.Set();
                lock (overlays)
                    overlays[Thread.CurrentThread] = form;
                Application.Run(form);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            created.WaitOne();
            return thread;
        }

        /// <summary>
        /// Closes the window on its own thread and waits for that thread to end.
        /// </summary>
        internal static void CloseBusyOverlay(Thread thread)
        {
            Form form;
            lock (overlays)
            {
                form = overlays[thread];
                overlays.Remove(thread);
            }
            form.BeginInvoke(new MethodInvoker(form.Close));
            thread.Join();
        }

        private class BusyForm : Form
        {
            private readonly Image loader = Properties.Resources.loader;

            internal BusyForm(Rectangle area)
            {
                var back = Properties.Resources.backbusy;
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                BackgroundImage = back;
                BackgroundImageLayout = ImageLayout.Center;
                ClientSize = back.Size;
                Location = new Point(area.Left + (area.Width - back.Width) / 2, area.Top + (area.Height - back.Height) / 2);
            }

            protected override bool ShowWithoutActivation => true;

            /// <summary>
            /// The loader is drawn here, not by a transparent PictureBox, which Mono leaves blank.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.DrawImage(loader, (ClientSize.Width - loader.Width) / 2, (ClientSize.Height - loader.Height) / 2, loader.Width, loader.Height);
            }
        }
    }
}
