using System;

namespace LiLA {
	/// <summary>
	/// A control whose text comes from the language resources.
	/// </summary>
	internal interface ILanguageKey {
		/// <summary>
		/// Key to use in language resources.
		/// </summary>
		string LanguageKey { get; set; }

		/// <summary>
		/// Calls the language changed event.
		/// </summary>
		void CallLanguageChanged();

		/// <summary>
		/// Occurs when language has changed.
		/// </summary>
		event EventHandler LanguageChanged;
	}
}
