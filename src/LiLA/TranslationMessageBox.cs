/*
 * Shows standard message boxes, either with text and title looked up as translation keys or with
 * untranslated text and no title.
 */
using System.Windows.Forms;

namespace LiLA
{
    /// <summary>
    /// Message boxes whose text and title are translation keys.
    /// </summary>
    internal static class TranslationMessageBox
    {
        internal static DialogResult Show(string textKey, string titleKey, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            // Both keys are translated before the call; buttons, icon and default button pass
            // through unchanged.
            return MessageBox.Show(Localization.Translation(textKey), Localization.Translation(titleKey), buttons, icon, defaultButton);
        }

        internal static DialogResult ShowNoTranslate(string text)
        {
            return MessageBox.Show(text);
        }
    }
}
