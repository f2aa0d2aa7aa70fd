using System.Windows.Forms;

namespace LiLA
{
    /// <summary>
    /// Text box that takes a scanned barcode; in barcode mode Return moves on to BarcodeNext
    /// (see AlterVerwalterForm.ProcessCmdKey).
    /// </summary>
    internal class BarcodeTextBox : TextBox
    {
        /// <summary>
        /// The control that gets the focus, or the button that is clicked, after a scan.
        /// </summary>
        public Control BarcodeNext { get; set; }
    }
}
