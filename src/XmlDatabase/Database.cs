using System.Collections.Generic;

namespace XmlDatabase
{
	/// <summary>
	/// Hold a set of database instances.
	/// </summary>
	/// <remarks>
	/// This is only required to be global for the interactive tool.
	/// </remarks>
	internal class Database
	{
		#region log fucntionality
		internal static bool LoggingEnabled { get; set; }

		/// <summary>
		/// Log that a changed to a SingleData has been done.
		/// </summary>
		/// <param name="sd"><c>SingleData</c> for which the chenge was done.</param>
		/// <param name="field">Field that was changed.</param>
		/// <param name="content">New value.</param>
		internal static void Log(SingleData sd, string field, string content)
		{
		}
		/// <summary>
		/// Log that the SingleData has been added or removed.
		/// </summary>
		/// <param name="sd"><c>SingleData</c> that was added or removed.</param>
		/// <param name="info">Will be: "added", "removed" or "imported".</param>
		internal static void Log(SingleData sd, string info)
		{
		}
		#endregion

		/// <summary>
		/// Single shared instance, created on the first read of Instance.
		/// </summary>
		private static Database db = null;
		internal static Database Instance
		{
			get { return db ?? (db = new Database()); }
		}

		private readonly Dictionary<string, MultipleData> _Database = new Dictionary<string, MultipleData>();

		private Database() { }

		/// <summary>
		/// Returns the existing MultipleData for this name or creates one, so repeated calls with
		/// one name share one object. A null name throws from the dictionary, and an empty one
		/// throws from the MultipleData constructor.
		/// </summary>
		internal MultipleData RegisterDatabase(string name)
		{
			if (!_Database.ContainsKey(name))
				_Database[name] = new MultipleData(name);
			return _Database[name];
		}
	}
}
