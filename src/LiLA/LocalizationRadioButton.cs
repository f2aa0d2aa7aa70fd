using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LiLA {
	/// <summary>
	/// RadioButton with language key.
	/// </summary>
	internal class LocalizationRadioButton : RadioButton, ILanguageKey {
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
			// Raised synchronously with this radio button as sender; with nothing subscribed the
			// event field is null and the call returns.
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
