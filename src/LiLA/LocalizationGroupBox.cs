using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LiLA {
	/// <summary>
	/// Group box with language key.
	/// </summary>
	internal class LocalizationGroupBox : GroupBox, ILanguageKey {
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
			// Handlers get this group box as sender and EventArgs.Empty; when none are attached,
			// the null check makes the call a no-op.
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
