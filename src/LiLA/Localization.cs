using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace LiLA
{
    /// <summary>
    /// Texts of the translation keys in the current language (German or English). Only the
    /// resource culture changes; Thread.CurrentCulture stays, since stored dates use it.
    /// </summary>
    internal static class Localization
    {
        private static CultureInfo _Culture;

        /// <summary>
        /// Starts in the stored language. The neutral resources are English.
        /// </summary>
        private static CultureInfo Culture
        {
            get
            {
                if (_Culture == null)
                {
                    _Culture = CultureFor(AlterVerwalterDatabase.LanguageCode);
                }
                return _Culture;
            }
        }

        private static CultureInfo CultureFor(string languageCode)
        {
            return languageCode == "de" ? new CultureInfo("de") : CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// The key's text; a string that is no key comes back as it is.
        /// </summary>
        internal static string Translation(string key)
        {
            if (string.IsNullOrEmpty(key))
                return key;
            return Properties.Resources.ResourceManager.GetString(key, Culture) ?? key;
        }

        /// <summary>
        /// "de" is German, every other code English; the code is stored in the settings.
        /// </summary>
        internal static void SetCulture(string languageCode)
        {
            languageCode = languageCode == "de" ? "de" : "en";
            _Culture = CultureFor(languageCode);
            Properties.Resources.Culture = _Culture;
            AlterVerwalterDatabase.LanguageCode = languageCode;
        }

        /// <summary>
        /// German to English and English to German.
        /// </summary>
        internal static void NextLanguage()
        {
            SetCulture(Culture.TwoLetterISOLanguageName == "de" ? "en" : "de");
        }

        /// <summary>
        /// Shows the key's text without changing the control's LanguageKey.
        /// </summary>
        internal static void SetKeyedText(Control control, string key)
        {
            control.Text = Translation(key);
        }

        internal static void ApplyLocalization(IEnumerable<Control> controls)
        {
            foreach (var control in controls)
                ApplyLocalization(control);
        }

        /// <summary>
        /// Translates the control, every control below it and the columns of its list views;
        /// nothing for null.
        /// </summary>
        internal static void ApplyLocalization(Control control)
        {
            if (control == null)
                return;
            Apply(control);
            if (control is ListView listView)
                foreach (ColumnHeader column in listView.Columns)
                    Apply(column);
            foreach (Control child in control.Controls)
                ApplyLocalization(child);
        }

        private static void Apply(object item)
        {
            if (!(item is ILanguageKey lk))
                return;
            if (!string.IsNullOrEmpty(lk.LanguageKey))
            {
                if (item is Control control)
                    control.Text = Translation(lk.LanguageKey);
                else
                    ((ColumnHeader)item).Text = Translation(lk.LanguageKey);
            }
            lk.CallLanguageChanged();
        }
    }
}
