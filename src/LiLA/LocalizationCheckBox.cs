using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LiLA {
	/// <summary>
	/// CheckBox with language key.
	/// </summary>
	internal class LocalizationCheckBox : CheckBox, ILanguageKey {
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
			// Only notifies handlers; the null check skips the raise when none subscribed, and the
			// checked state is left untouched.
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
