using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LiLA {
	/// <summary>
	/// Button with language key.
	/// </summary>
	internal class LocalizationButton : Button, ILanguageKey {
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
			// With no handlers attached nothing happens; otherwise handlers run on the calling
			// thread, in subscription order, with this button as sender.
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
