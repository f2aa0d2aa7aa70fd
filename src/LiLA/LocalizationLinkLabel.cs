using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace LiLA {
	/// <summary>
	/// Link label with language key.
	/// </summary>
	internal class LocalizationLinkLabel : LinkLabel, ILanguageKey {
		
		/// <summary>
		/// Links waiting for CommitLinks, keyed by display text; Add throws if the same display
		/// text is pending twice.
		/// </summary>
		private Dictionary<string, string> linksToCommit = new Dictionary<string, string>();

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

		/// <summary>
		/// Adds the link.
		/// </summary>
		/// <param name="placeholder">The placeholder text in Text.</param>
		/// <param name="display">The link's display text.</param>
		/// <param name="link">The link.</param>
		/// <param name="commit">Whether to commit the links immediately.</param>
		public void AddLink(string placeholder, string display, string link, bool commit = false) {
			// A missing placeholder records nothing; Replace swaps every occurrence, e.g. "See
			// {x}" becomes "See docs".
			if (this.Text.IndexOf(placeholder) > -1) {
				this.Text = this.Text.Replace(placeholder, display);
				linksToCommit.Add(display, link);
			}
			if (commit)
				this.CommitLinks();
		}

		/// <summary>
		/// Commits the links.
		/// </summary>
		public void CommitLinks() {
			// Link goes on the first occurrence of its text: "docs" in "See docs" gives position
			// 4, length 4.
			foreach (var item in linksToCommit) {
				int pos = this.Text.IndexOf(item.Key);
				if (pos > -1)
					this.Links.Add(pos, item.Key.Length, item.Value);
			}
			linksToCommit.Clear();
		}
	}
}
