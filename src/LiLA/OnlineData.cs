/*
 * Looks up book data by asking active online services for entries, scoring each against the query,
 * then either merging the top matches or letting the user pick one, which sets Author, Title, Info
 * and Valid. The constructor does all of this work, and MergeInfo joins semicolon-separated info
 * lists. Covers come from a separate service list, which is asked for a known cover before a
 * searched one, and CoverAsync runs that lookup on the thread pool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;

namespace LiLA
{
	internal class OnlineData
	{
		private static Regex isbn_prefix_regex = new Regex(@"ISBN[^\s]*\s+(\d{7,}X{0,1})");
		private static Regex isbn_regex = new Regex(@"(\d{7,}X{0,1})");

		/// <summary>
		/// Hyphens are dropped first, then a number after an ISBN token is preferred over any bare
		/// run of seven or more digits: "ISBN-13: 978-3-16-148410-0" becomes "ISBN13:
		/// 9783161484100" and yields "9783161484100". Returns null when neither pattern matches.
		/// </summary>
		internal static string IsbnExtraction(string text)
		{
			string plain_text = text.Trim().Replace("-", string.Empty);
			Match m = isbn_prefix_regex.Match(plain_text);
			if (!m.Success)
				m = isbn_regex.Match(plain_text);
			if (!m.Success)
				return null;
			return m.Groups[1].Value;
		}

		internal interface OnlineService
		{
			bool Active { get; }

			IEnumerable<Entry> GetEntries(string query);

			Image Cover(XmlDatabase.SingleData sd);
			Image Cover(string isbn);
			Image KnownCover(XmlDatabase.SingleData sd);
		}

		internal bool Valid { get; private set; }
		internal string Author { get; private set; }
		internal string Title { get; private set; }
		internal string Info { get; private set; }

		internal class Entry
		{
			internal string Autor { get; set; }
			internal string Titel { get; set; }
			internal string Isbn { get; set; }
			internal string Info { get; set; }
			public string Service { get; set; }

			/// <summary>
			/// An ISBN match scores 100. Otherwise the score is the title score plus 50 if the
			/// title contains the query, and only when that is below 10 is it replaced by the
			/// author score plus 20 for containment.
			/// </summary>
			virtual internal double FuzzyValue(string query)
			{
				if (MatchIsbn(query))
					return 100;

				var q = query.ToLowerInvariant();

				var t = Titel.ToLowerInvariant();
				var v = FuzzyString.GetSimilarIndex(t, q);
				if (t.Contains(q))
					v += 50;

				if (v < 10)
				{
					var a = Autor.ToLowerInvariant();
					v = FuzzyString.GetSimilarIndex(a, q);
					if (a.Contains(q))
						v += 20;
				}

				return v;
			}

			virtual protected bool MatchIsbn(string query)
			{ 
				return Isbn.Trim() == query.Trim();
			}
		}

		private readonly OnlineService[] dataServices = new OnlineService[] {
			new AntolinService(),
			new OpenLibraryService(),
			new LibraryThingService(),
			new GoogleService(),
			new AmazonService(),
		};

		internal OnlineData(string query, Control parent)
		{
			this.Valid = false;

			// Without a licence the about dialog is shown and the object stays invalid.
			if (!ALVIMEX.Licensing.Licensed)
			{
				using (AboutDialog ad = new AboutDialog())
				{
					ad.ShowDialog();
				}
				return;
			}

			var fzd = new Dictionary<double, Entry>(); //fuzzy dictionary
			var deep = new List<Entry>();

			var services = dataServices.Where(d => d.Active);

			foreach (var d in services)
			{
				try
				{
					var ent = new List<Entry>(d.GetEntries(query));

					var set_max = true;
					foreach (var e in ent)
					{
						var fv = e.FuzzyValue(query); //fuzzy value
						// The first entry from each service that scores below 100 is lifted to 100
						// when it is that service's only result, and to 98 otherwise, so each
						// service's first non-ISBN hit ranks near the top.
						if (set_max && fv < 100)
						{
							fv = ent.Count == 1 ? 100 : 98;
							set_max = false;
						}

						if (fv > 99)
							deep.Add(e);

						// Scores are the dictionary keys, so a taken score is lowered by one until
						// it is free: two entries at 98 end up at 98 and 97.
						while (fzd.ContainsKey(fv))
							fv--;

						fzd[fv] = e;
					}
				}
				catch
				{
					// maybe no connection
				}
			}

			try
			{
				// Merging runs when the number of top-scored entries equals the number of active
				// services, and the longest author and title win. With no active services both
				// counts are zero, so nothing is merged and Valid stays false.
				if (deep.Count == services.Count())
				{
					foreach (var e in deep)
					{
						if (Author == null || e.Autor.Length > Author.Length)
							Author = e.Autor;
						if (Title == null || e.Titel.Length > Title.Length)
							Title = e.Titel;
						this.Info = MergeInfo(this.Info, e.Info);
						this.Valid = true;
						query = e.Isbn;
					}
				}
				else if (fzd.Count > 0)
				{
					var keys = new List<double>(fzd.Keys);
					keys.Sort();
					keys.Reverse();

					deep.Clear();
					foreach (var k in keys)
					{
						deep.Add(fzd[k]);
						// Keeps the 16 highest-scored entries.
						if (deep.Count > 15)
							break;
					}

					Entry single = null;
					if (deep.Count > 1)
					{
						using (MultipleBooksFound mb = new MultipleBooksFound(deep, services.Count() > 1))
							if (mb.ShowDialog(parent) != DialogResult.Cancel)
								single = mb.SelectedItem;
					}
					else
						single = deep[0];

					if (single != null)
					{
						this.Author = single.Autor;
						this.Title = single.Titel;
						this.Info = single.Info;
						this.Valid = true;
						query = single.Isbn;
					}
				}
			} catch (Exception) { } // with editor master detail technology this error happen
		}

		internal static string MergeInfo(string p, string p2)
		{
			// If either side is null or empty, the other side is returned, or an empty string.
			// Otherwise each part of p2 is appended unless p already has an ISBN or pages part, or
			// already contains the part's text: "ISBN 1" and "ISBN 2; Hardcover" give "ISBN 1;
			// Hardcover".
			if (p == null || p.Length == 0)
				return p2 ?? string.Empty;
			if (p2 == null || p2.Length == 0)
				return p ?? string.Empty;

			string[] parts2 = p2.Split(';');

			var result = new StringBuilder(p);
			foreach (var it2 in parts2)
			{
				if (it2.Contains("ISBN") && p.Contains("ISBN"))
					continue;
				if (it2.Contains(Localization.Translation("_PAGES")) && p.Contains(Localization.Translation("_PAGES")))
					continue;
				if (p.ToLowerInvariant().Contains(it2.Trim().ToLowerInvariant()))
					continue;
				result.Append("; " + it2.Trim());
			}
			return result.ToString();
		}

		private class AsyncCoverData
		{
			internal XmlDatabase.SingleData sd;
			internal PictureBox pictureBox;
		}

		internal static void CoverAsync(XmlDatabase.SingleData sd, PictureBox pictureBoxCover)
		{
			var cd = new AsyncCoverData()
			{
				pictureBox = pictureBoxCover,
				sd = sd
			};

			// The Tag marks the latest request, so a picture box that is asked again shows only
			// the newest cover.
			pictureBoxCover.Tag = cd;
			System.Threading.ThreadPool.QueueUserWorkItem(_coverAsync, cd);
		}

		private static void _coverAsync(object coverData)
		{
			try
			{
				AsyncCoverData cd = coverData as AsyncCoverData;
				Image img = Cover(cd.sd);
				Action action = () =>
				{
					try
					{
						cd.pictureBox.Image = img;
					}
					catch { }
				};

				// Invoke moves the assignment onto the control's UI thread.
				if (cd.pictureBox.Tag == cd)
					cd.pictureBox.Invoke(action);
			}
			catch { }
		}

		static readonly OnlineService[] imageServices = new OnlineService[] {
			new AntolinService(),
			new OpenLibraryService(),
			new GoogleService(),
			new LibraryThingService(),
		};

		/// <summary>
		/// Every active service is tried for a known cover, in list order, before any service is
		/// asked to search for one.
		/// </summary>
		internal static Image Cover(XmlDatabase.SingleData sd)
		{
			foreach (var ser in imageServices)
				if (ser.Active)
					try
					{
						var i = ser.KnownCover(sd);
						if (i != null)
							return i;
					}
					catch { }

			foreach (var ser in imageServices)
				if (ser.Active)
					try
					{
						var i = ser.Cover(sd);
						if (i != null)
							return i;
					}
					catch { }

			return null;
		}

		internal static Image Cover(string isbn)
		{
			foreach (var ser in imageServices)
				if (ser.Active)
					try
					{
						var i = ser.Cover(isbn);
						if (i != null)
							return i;
					}
					catch { }

			return null;
		}
	}
}
