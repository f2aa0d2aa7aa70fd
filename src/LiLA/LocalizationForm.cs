using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LiLA {
	/// <summary>
	/// ILanguageKey implemented lila form.
	/// </summary>
	internal class LocalizationForm : Form, ILanguageKey {
		/// <summary>
		/// The DB.
		/// </summary>
		/// <value>The AVDB.</value>
		public static AlterVerwalterDatabase AVDB {
			// Static, so any caller reaches the database through Instance without a form object.
			get {
				return AlterVerwalterDatabase.Instance;
			}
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
			// Raised synchronously with this form as sender; with no subscribers the call does
			// nothing.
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
