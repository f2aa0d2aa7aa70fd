using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LiLA {
	internal class LocalizationColumnHeader : ColumnHeader, ILanguageKey {
		/// <summary>
		/// Leaves LanguageKey null and Text at its default.
		/// </summary>
		public LocalizationColumnHeader() { }
		public LocalizationColumnHeader(string langKey) {
			LanguageKey = langKey;
			// Text is translated once here; a later language switch does not update it unless a
			// handler does.
			Text = Localization.Translation(langKey);
		}

		/// <summary>
		/// Gets or sets the language key.
		/// </summary>
		/// <value>The language key.</value>
		[Description("Key to use in language resources."), Category("Appearance")]
		public string LanguageKey { get; set; }

		/// <summary>
		/// Calls the language changed event.
		/// </summary>
		public void CallLanguageChanged() {
			if (LanguageChanged != null)
				LanguageChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Occurs when language has changed.
		/// </summary>
		[Description("Occurs when language has changed."), Category("Behavior")]
		public event EventHandler LanguageChanged;

	}
}
