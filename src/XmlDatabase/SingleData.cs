/*
 * Stores one record as a map of lowercased field names to values, with the id kept apart in the Id
 * property. Every read, write or delete lowercases the field name, and "id" is routed to Id
 * instead of the map. Absent fields read as the empty string. Each SetData or DeleteField raises
 * DataChanged, which MultipleData relays to its own listeners.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace XmlDatabase
{
	/// <summary>
	/// A dictionary of fields and values that make an entry in a database.
	/// Some of the fields have special meaning.
	/// </summary>
	internal class SingleData
	{
		internal event EventHandler<DataChangedEventArgs> DataChanged;
		private void CallDelegateChanged()
		{
			DataChanged?.Invoke(this, new DataChangedEventArgs(this));
		}

		private readonly Dictionary<string, string> _Data = new Dictionary<string, string>();

		internal SingleData(string id)
		{
			// Goes through SetData, so an empty id throws and a null one fails on Length.
			SetData("ID", id);
		}

		internal string this[string field]
		{
			get
			{
				lock (_Data)
					if (field.ToLowerInvariant() == "id")
						return Id;
					else
						return _Data.ContainsKey(field.ToLowerInvariant()) ? _Data[field.ToLowerInvariant()] : string.Empty;
			}
			set { SetData(field.ToLowerInvariant(), value); }
		}

		public string Id { get; protected set; }

		internal void SetData(string field, string content)
		{
			lock (_Data)
				if (field.ToLowerInvariant() == "id")
				{
					if (content.Length > 0)
						Id = content;
					else
						throw new System.ArgumentException("Cannot have an empty ID", nameof(field));
				}
				else
				{
					_Data[field.ToLowerInvariant()] = content;
					Database.Log(this, field, content);
				}
			// Raised after the lock is released, so handlers may read this record again.
			CallDelegateChanged();
		}
		internal void DeleteField(string field)
		{
			lock (_Data)
			{
				// The id cannot be removed; the call then returns without raising DataChanged.
				if (field.ToLowerInvariant() == "id")
					return;
				_Data.Remove(field.ToLowerInvariant());
			}
			CallDelegateChanged();
		}

		internal IEnumerable<string> Fields
		{
			get
			{
				lock (_Data)
				{
					// A copy is returned so callers such as ApplyDefaultFields can delete fields
					// while looping over it.
					var ret = new List<string>();
					foreach (var f in _Data.Keys)
						ret.Add(f);
					return ret;
				}
			}
		}

		public override string ToString()
		{
			lock (_Data)
			{
				// Produces e.g. "42 {title=abc, year=1999}".
				var ret = new StringBuilder(Id);
				ret.Append(" {");
				var notFirst = false;
				foreach (var f in _Data.Keys)
				{
					if (notFirst)
						ret.Append(", ");
					ret.Append(f);
					ret.Append("=");
					ret.Append(_Data[f]);
					notFirst = true;
				}
				ret.Append("}");
				return ret.ToString();
			}
		}
	}
}
