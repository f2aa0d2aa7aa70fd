/*
 * Base form that keeps a toggled Ctrl state, routes key presses for barcode entry and adds two
 * entries to the window's system menu. ProcessCmdKey sees each key before the focused control: in
 * barcode mode a Return in a BarcodeTextBox is sent on to its BarcodeNext control, otherwise
 * OwnKeyDown subscribers get the key, and only then AcceleratorKeys and the base class. The system
 * menu is built on Load, when the handle exists, partly rebuilt on each language change, and
 * answered in WndProc.
 */
using System;
using System.Windows.Forms;

namespace LiLA
{
    /// <summary>
    /// Grundlegende Form für das Programm.
    /// </summary>
    internal partial class AlterVerwalterForm : LocalizationForm
    {
        // Verwaltung des Ctrl-Status
        // Bei Einlesen der Barcodes kommt der Ctrl-Key wohl mit, wird aber nicht immer auch sofort zurückgenommen.
        private bool _CtrlPressed;
        /// <summary>
        /// Raises CtrlChanged only when the value really changes, so setting the same value twice
        /// notifies once.
        /// </summary>
        protected bool CtrlPressed
        {
            get
            {
                return _CtrlPressed;
            }
            set
            {
                if (_CtrlPressed == value)
                    return;
                _CtrlPressed = value;
                CtrlChanged?.Invoke();
            }
        }
        protected event Action CtrlChanged;

        protected System.Threading.AutoResetEvent BarcodeReady = new System.Threading.AutoResetEvent(false);

        public AlterVerwalterForm()
        {
            Load += AlterVerwalterForm_Load;
        }

        private void AlterVerwalterForm_Load(object sender, EventArgs e)
        {
            if (AlterVerwalterDatabase.BarcodeMode)
            { // verzögern, bis BarcodeField vollständig initialisiert ist.
                // Without an AcceptButton, Return no longer presses a default button and is left
                // to the barcode handling in ProcessCmdKey.
                AcceptButton = null;
            }
            SetupSystemMenu();
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == NativeMethods.WM_KEYDOWN)
            {
                if ((keyData & Keys.Control) == Keys.Control)
                {
                    // Each keydown carrying the Control modifier flips the state instead of
                    // setting it, so a second Ctrl keydown returns it to false.
                    CtrlPressed = !CtrlPressed;
                }
                if (AlterVerwalterDatabase.BarcodeMode && msg.WParam==new IntPtr((int)Keys.Return))
                { // Auswertung Return hier, denn zu diesem Zeitpunkt ist das Key-Event bzw. noch nicht
                  // komplett an den Control weitergereicht worden.
                    if (FocusedControl is BarcodeTextBox btb)
                    {
                        var bn = btb.BarcodeNext;
                        if (bn != null)
                        {
                            if (bn is Button)
                            {
                                if (!CtrlPressed)
                                { // asynchron, da z.B. der Feldwechsel nicht auch noch unterdrückt werden soll.
                                    // click receives the button as its state argument and runs on
                                    // a pool thread.
                                    System.Threading.ThreadPool.QueueUserWorkItem(click, bn);
                                }
                                // Reset after every Return aimed at a button, so a leftover Ctrl
                                // state suppresses at most one click.
                                CtrlPressed = false;
                            }
                            else
                            {
                                bn.Focus();
                            }
                            // Returning true consumes the Return, so the text box never receives
                            // it; with no BarcodeNext the key falls through to the steps below.
                            return true;
                        }
                    }
                }
                if (OwnKeyDown != null)
                {
                    // Built from WParam alone, so the key code carries no modifier flags, unlike
                    // keyData: for Ctrl+A handlers see Keys.A.
                    var e = new KeyEventArgs((Keys)(int)msg.WParam);
                    OwnKeyDown(FocusedControl, e);
                    if (e.Handled)
                    {
                        return true;
                    }
                }
            }
            // AcceleratorKeys gets the message first; the base class is asked only when it
            // declines.
            if (AcceleratorKeys.ProcessCmdKey(ref msg, keyData) || base.ProcessCmdKey(ref msg, keyData))
            {
                return true;
            }
            return false;
        }
        protected event Action<object, KeyEventArgs> OwnKeyDown;

        #region FocusedControl
        // Das im Formular fokussierte Steuerelement herausfinden
        protected Control FocusedControl
        {
            get
            {
                return GetFocusedControl(ActiveControl);
            }
        }

        /// <summary>
        /// Depth-first search below ctrl for the first focused control: if ActiveControl is a panel
        /// holding a focused text box, the panel itself is not focused, so its children are
        /// searched and the text box is returned. Null when nothing in the subtree has focus.
        /// </summary>
        private static Control GetFocusedControl(Control ctrl)
        {
            if (ctrl == null)
            {
                return null;
            }
            if (ctrl.Focused)
            {
                return ctrl;
            }
            else
            {
                foreach (Control child in ctrl.Controls)
                {
                    if (child.Focused)
                    {
                        return child;
                    }
                    else
                    {
                        var childresult = GetFocusedControl(child);
                        if (childresult != null)
                        {
                            return childresult;
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// virtuell! momentan nicht aufgerufen. In den Formularen Befehlsgette verwenden!
        /// </summary>
        public virtual void SetStartFocus()
        {
        }
        #region Systemmenü
        const int Event_Language = 1234;
        const int Event_Windows = 1235;
        private void SetupSystemMenu()
        {
            int menu = NativeMethods.GetSystemMenu(Handle.ToInt32(), 0);
            NativeMethods.AppendMenu(new IntPtr(menu), NativeMethods.MF_SEPARATOR, IntPtr.Zero, null);
            NativeMethods.AppendMenu(new IntPtr(menu), NativeMethods.MF_STRING, new IntPtr(Event_Language), "Sprache / Language");
            AppendWindowsToFrontMenu(menu);

            LanguageChanged += AlterVerwalterForm_LanguageChanged;
        }

        private void AlterVerwalterForm_LanguageChanged(object sender, EventArgs e)
        {
            int menu = NativeMethods.GetSystemMenu(Handle.ToInt32(), 0);
            // The windows item is removed by command id and appended again with the new
            // translation, so after a switch it stays last in the menu.
            NativeMethods.DeleteMenu(new IntPtr(menu), new IntPtr(Event_Windows), NativeMethods.MF_BYCOMMAND);
            AppendWindowsToFrontMenu(menu);
        }

        private static void AppendWindowsToFrontMenu(int menu)
        {
            NativeMethods.AppendMenu(new IntPtr(menu), NativeMethods.MF_STRING, new IntPtr(Event_Windows), Localization.Translation("_ALL_WINDOWS_TO_FRONT"));
        }

        protected override void WndProc(ref Message m)
        {
            // Base processing runs first, so standard system commands behave as usual before the
            // custom ids are checked.
            base.WndProc(ref m);
            if (m.Msg == NativeMethods.WM_SYSCOMMAND)
            {
                if (m.WParam.ToInt32() == Event_Language)
                {
                    Program.SwitchLanguage();
                }
                else if (m.WParam.ToInt32() == Event_Windows)
                {
                    Program.BringOpenWindowsToFront();
                }
            }
        }
        #endregion
    }
}
