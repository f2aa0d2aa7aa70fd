using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Collections.Generic;

namespace XmlDatabase
{
	/// <summary>
	/// Holds a hashtale of database entries in the form of
	/// SingleData, in which a single field is the key.
	/// </summary>
	internal class MultipleData
	{
		private readonly string _Name;
		private string _FileName = null;

		/// <summary>
		/// The name must not be empty; it is sent with the load and save events.
		/// </summary>
		internal MultipleData(string name)
		{
			if (name == null || name.Length == 0)
				throw new ArgumentException("Cannot have an empty DB name.", nameof(name));
			_Name = name;
		}

		#region notification handling
		internal event EventHandler<DataSavedEventArgs> DataSaved;
		private void callDelegateSaved()
		{
			DataSaved?.Invoke(this, new DataSavedEventArgs(_Name));
		}

		internal event EventHandler<DataLoadedEventArgs> DataLoaded;
		private void callDelegateLoaded()
		{
			DataLoaded?.Invoke(this, new DataLoadedEventArgs(_Name));
		}

		internal event EventHandler<DataChangedEventArgs> DataDeleted;
		private void callDelegateDeleted(SingleData sd)
		{
			DataDeleted?.Invoke(this, new DataChangedEventArgs(sd));
		}

		internal event EventHandler<DataChangedEventArgs> DataAdded;
		private void callDelegateAdded(SingleData sd)
		{
			DataAdded?.Invoke(this, new DataChangedEventArgs(sd));
		}

		internal event EventHandler<DataChangedEventArgs> DataChanged;
		private void callDelegateChanged(SingleData sd)
		{
			callDelegateChanged(this, new DataChangedEventArgs(sd));
		}
		/// <summary>
		/// This is also the handler attached to every stored SingleData, so a field change is
		/// raised again here with the record as sender.
		/// </summary>
		private void callDelegateChanged(object sender, DataChangedEventArgs args)
		{
			DataChanged?.Invoke(sender, args);
		}

		/// <summary>
		/// Raised once by AddMany in place of one DataAdded per record; the Data of the args is
		/// null.
		/// </summary>
		internal event EventHandler<DataChangedEventArgs> DataChangedMany;
		private void callDelegateChangedMany()
		{
			callDelegateChangedMany(this, new DataChangedEventArgs(null));
		}
		private void callDelegateChangedMany(object sender, DataChangedEventArgs args)
		{
			DataChangedMany?.Invoke(sender, args);
		}
		#endregion

		/// <summary>
		/// Draws again while the GUID is already in use as an id. Repeats are practically never
		/// needed.
		/// </summary>
		internal string GenerateGuid()
		{
			string ret;
			do
			{
				ret = Guid.NewGuid().ToString();
			} while (this[ret] != null);
			return ret;
		}

		private readonly Dictionary<string, SingleData> _Data = new Dictionary<string, SingleData>();

		#region content managing (add, remove, dict-like)
		internal SingleData this[string id]
		{
			// An unknown id gives null rather than an exception.
			get
			{
				lock (_Data)
					return _Data.ContainsKey(id) ? _Data[id] : null;
			}
			// value must not be null and its Id must equal the key. The old record's handler is
			// detached before the new one is attached, so a replaced record no longer raises
			// DataChanged here. Replacing raises DataChanged; a new id raises DataAdded.
			set
			{
				lock (_Data)
				{
					if (id != value.Id)
						throw new ArgumentException("IDs do not match while adding", nameof(id));
					bool update = _Data.ContainsKey(id);
					if (update)
						_Data[id].DataChanged -= callDelegateChanged;
					_Data[id] = value;
					value.DataChanged += callDelegateChanged;
					if (update)
					{
						callDelegateChanged(value);
						Database.Log(value, "changed");
					}
					else
					{
						callDelegateAdded(value);
						Database.Log(value, "added");
					}
				}
			}
		}

		/// <summary>
		/// Unlike the indexer setter, this refuses an id that already exists. The indexer locks
		/// _Data again, which is allowed because the lock is re-entrant.
		/// </summary>
		internal void Add(SingleData sd)
		{
			lock (_Data)
			{
				if (_Data.ContainsKey(sd.Id))
					throw new ArgumentException("SingleData with the same ID already exists!", nameof(sd));
				this[sd.Id] = sd;
			}
		}

		/// <summary>
		/// Every id is checked before any record is added, so a clash adds nothing. manySd is
		/// enumerated twice and must yield the same items both times.
		/// </summary>
		public void AddMany(IEnumerable<SingleData> manySd)
		{
			lock (_Data)
			{
				foreach (SingleData sdt in manySd)
					if (_Data.ContainsKey(sdt.Id))
						throw new ArgumentException("SingleData with the same ID already exists!", "sd");
				foreach (SingleData sd in manySd)
				{
					_Data[sd.Id] = sd;
					sd.DataChanged += callDelegateChanged;
					Database.Log(sd, "imported");
				}
				callDelegateChangedMany();
			}
		}

		/// <summary>
		/// Returns the removed record, or null with no event if the id is unknown. The record's
		/// handler is detached before DataDeleted is raised.
		/// </summary>
		internal SingleData Remove(string id)
		{
			lock (_Data)
			{
				SingleData ret = null;
				if (_Data.ContainsKey(id))
				{
					ret = _Data[id];
					ret.DataChanged -= callDelegateChanged;
					_Data.Remove(id);
					callDelegateDeleted(ret);
					Database.Log(ret, "removed");
				}

				return ret;
			}
		}

		public void Clear()
		{
			lock (_Data)
				_Data.Clear();
		}

		internal int Count { get { return _Data.Count; } }
		internal IList<SingleData> Values
		{
			get
			{
				lock (_Data)
				{
					return new List<SingleData>(_Data.Values); // create a copy to avoid needing locks for enumeration
				}
			}
		}

		/// <summary>
		/// Selects all <c>SingleData</c>-entries in a multiple database that meet the conditions.
		/// </summary>
		/// <param name="fieldValuePair">Field-value pair to be matched. If null, no condition will be imposed.</param>
		/// <returns>The subset that matches; empty enumeration if none.</returns>
		internal IEnumerable<SingleData> Select(FieldValuePair fieldValuePair)
		{
			return Select(new FieldValuePair[] { fieldValuePair }, Values);
		}

		/// <summary>
		/// Selects all <c>SingleData</c>-entries in a multiple database that meet the conditions.
		/// This method needs to be implemented externally if more complicated comparisons should be supported
		/// in the future.
		/// </summary>
		/// <param name="fieldValuePair1">First field-value pair to be matched. If null, no condition will be imposed.</param>
		/// <param name="fieldValuePair2">Second field-value pair to be matched. If null, no condition will be imposed.</param>
		/// <returns>The subset that matches; empty enumeration if none.</returns>
		internal IEnumerable<SingleData> Select(FieldValuePair fieldValuePair1, FieldValuePair fieldValuePair2)
		{
			return Select(new FieldValuePair[] { fieldValuePair1, fieldValuePair2 }, Values);
		}

		/// <summary>
		/// Selects all <c>SingleData</c>-entries in a multiple database that meet the conditions given by pairs.
		/// This method can be used if the same selection should be done in several different databases.
		/// </summary>
		/// <param name="pairs">List of field-value pairs to be matched. If null, no condition will be imposed.</param>
		/// <param name="source">An enumeration of source data.</param>
		/// <returns>The subset that matches; empty enumeration if none.</returns>
		internal static IEnumerable<SingleData> Select(FieldValuePair[] pairs, IEnumerable<SingleData> source)
		{
			return _Select(pairs, source, false);
		}

		/// <summary>
		/// Every pair must hold (logical and). A null pairs array, null entries in it and null
		/// records are skipped, so null or an array of only nulls selects every record. A missing
		/// field reads as the empty string, so NotEqual "x" also matches records without that
		/// field. The comparison is ordinal text order, so with Smaller, "10" counts as smaller
		/// than "9".
		/// </summary>
		private static IEnumerable<SingleData> _Select(FieldValuePair[] pairs, IEnumerable<SingleData> source, bool firstOnly)
		{
			lock (source) // we need to lock source to ensure that it will not be changed while we're building the answer; 
				          // null constants would not have locks, so a non-null constant in the call is required!
			{
				var ret = new List<SingleData>();
				foreach (var sd in source)
				{
					if (sd == null)
						continue;
					bool select = true;
					// go through all possible conditions
					foreach (var fieldValuePair in pairs ?? new FieldValuePair[0])
					{
						if (fieldValuePair == null)
							continue;
						// EqualIgnoreCase needs its own case-insensitive compare; all other
						// methods share one ordinal result.
						if (fieldValuePair.Comparison == FieldValuePairComparisonMethod.EqualIgnoreCase)
						{
							select = string.Compare(sd[fieldValuePair.Field], fieldValuePair.Value, StringComparison.OrdinalIgnoreCase) == 0;
						}
						else
						{
							var comparison = string.Compare(sd[fieldValuePair.Field], fieldValuePair.Value, StringComparison.Ordinal);
							switch (fieldValuePair.Comparison)
							{
								case FieldValuePairComparisonMethod.Equal:
									select = comparison == 0;
									break;
								case FieldValuePairComparisonMethod.NotEqual:
									select = comparison != 0;
									break;
								case FieldValuePairComparisonMethod.Smaller:
									select = comparison < 0;
									break;
								case FieldValuePairComparisonMethod.Greater:
									select = comparison > 0;
									break;
								// An unknown comparison method matches nothing.
								default:
									select = false;
									break;
							}
						}
						if (!select)
							break; // this is an 'and'-comparison --> don't check any other conditions
					}
					if (select)
					{
						ret.Add(sd);
						if (firstOnly)
							break; // there's a non-linq method FirstOrDefault that does that (therefore _firstOnly)
					}
				}
				return ret;
			}
		}
		/// <summary>
		/// Selects the first <c>SingleData</c>-entry in a multiple database that meets a simple condition.
		/// </summary>
		/// <param name="fieldValuePair">Field-vlue pair that must be met. If null, the first entry is returned (if any).</param>
		/// <returns>The first entry that has the requested content.</returns>
		/// <remarks>
		/// The method uses select and it is more effective to use <see cref="Select(XmlDatabase.FieldValuePair)">Select</see>
		/// if the condition is not simple.
		/// </remarks>
		internal SingleData SelectFirst(FieldValuePair fieldValuePair)
		{
			return SelectFirst(new FieldValuePair[] { fieldValuePair }, Values);
		}
		internal static SingleData SelectFirst(FieldValuePair fieldValuePair, IEnumerable<SingleData> source)
		{
			return SelectFirst(new FieldValuePair[] { fieldValuePair }, source);
		}

		/// <summary>
		/// Selects the first <c>SingleData</c>-entry in a multiple database that meets a simple condition.
		/// If the condition is not simple, this method can be extended and overloaded.
		/// </summary>
		/// <param name="fieldValuePair1">First field-vlue pair that must be met. If null, the first entry is returned (if any).</param>
		/// <param name="fieldValuePair2">Second field-vlue pair that must be met. If null, the first entry is returned (if any).</param>
		/// <returns>The first entry that has the requested content.</returns>
		/// <remarks>
		/// The method uses select and it is more effective to use <see cref="Select(XmlDatabase.FieldValuePair)">Select</see>
		/// if the condition is not simple.
		/// </remarks>
		internal SingleData SelectFirst(FieldValuePair fieldValuePair1, FieldValuePair fieldValuePair2)
		{
			return SelectFirst(new FieldValuePair[] { fieldValuePair1, fieldValuePair2 }, Values);
		}

		/// <summary>
		/// Selects the first <c>SingleData</c>-entry in a multiple database that meets a simple condition.
		/// This verison can be used if the same selection should be done in several databases.
		/// </summary>
		/// <param name="pairs">List of field-value pairs to be matched. If null, the first entry is returned (if any).</param>
		/// <param name="source">An enumeration of source data.</param>
		/// <returns>The first entry that has the requested content.</returns>
		/// <remarks>
		/// The method uses select and it is more effective to use <see cref="Select(XmlDatabase.FieldValuePair,FieldValuePair)">Select</see>
		/// if the condition is not simple.
		/// </remarks>
		internal static SingleData SelectFirst(FieldValuePair[] pairs, IEnumerable<SingleData> source)
		{
			// With firstOnly the scan stops at the first match, so at most one record reaches
			// FirstOrDefault.
			return _Select(pairs, source, true).FirstOrDefault();
		}
		#endregion

		#region the defaults
		private readonly List<string> _DefaultFields = new List<string>(); // this holds all default fields; it's a list b/c of order

		/// <summary>
		/// Names are stored in lower case. The field is removed first so it occurs only once. An
		/// index of -1 appends; any other index must lie within 0..Count after the removal, or
		/// Insert throws. Returns the final position: with [a, b, c], AddDefaultField("C", 0) gives
		/// [c, a, b] and returns 0.
		/// </summary>
		internal int AddDefaultField(string field, int index)
		{
			lock (_DefaultFields)
			{
				RemoveDefaultField(field.ToLowerInvariant()); // remove them, we're going to insert them (or add in the list)
				if (index > -1)
					_DefaultFields.Insert(index, field.ToLowerInvariant());
				else
					_DefaultFields.Add(field.ToLowerInvariant());
				return _DefaultFields.IndexOf(field.ToLowerInvariant());
			}
		}

		internal void RemoveDefaultField(string field)
		{
			lock (_DefaultFields)
				_DefaultFields.Remove(field.ToLowerInvariant());
		}

		internal void AddDefaultField(string field)
		{
			AddDefaultField(field, -1);
		}

		/// <summary>
		/// sd[f] = sd[f] creates each missing default field as an empty string, because the getter
		/// returns empty for unknown fields. It also raises DataChanged once per record and field.
		/// With removeUnknownFields, every field that is not a default is deleted. This can run
		/// inside the loop because Fields returns a copy. The id is never among the fields and is
		/// kept.
		/// </summary>
		internal void ApplyDefaultFields(bool removeUnknownFields)
		{
			lock (_Data)
				lock (_DefaultFields)
					foreach (var sd in _Data.Values)
					{
						_DefaultFields.ForEach(sField => sd[sField] = sd[sField]);
						if (!removeUnknownFields)
							continue;
						foreach (var removeField in sd.Fields)
							if (!_DefaultFields.Contains(removeField))
								sd.DeleteField(removeField);
					}
		}

		internal bool IsDefaultField(string field)
		{
			lock (_DefaultFields)
				return (_DefaultFields.IndexOf(field.ToLowerInvariant())) > -1;
		}

		#endregion

		/// <summary>
		/// Passed to AdjustFileName with the names given to Load and Save.
		/// </summary>
		internal string DataPath { get; set; }

		#region load & save
		/// <summary>
		/// You can switch DB without changing it here
		/// </summary>
		/// <param name="filename">XML-File to load</param>
		/// <param name="adjustLoadedDB">For TABLE to XML convert, when DB and Defaults should be defined</param>
		internal void Load(string filename, bool adjustLoadedDB)
		{
			lock (_Data)
				lock (_DefaultFields)
				{
					// Logging stays off while records are read and is switched back on only after
					// DataLoaded has been raised.
					Database.LoggingEnabled = false;

					// check if load from path or file?
					filename = LiLA.Common.AdjustFileName(DataPath, filename);

					// prepare instancing variables
					string currentField = null;
					SingleData sd = null;

					XmlReader reader = null;
					// now we're supposed to load the data; the dropped records no longer report changes
					foreach (var old in _Data.Values)
						old.DataChanged -= callDelegateChanged;
					_Data.Clear();
					try
					{
						var settings = new XmlReaderSettings
						{
							IgnoreComments = true,
							IgnoreProcessingInstructions = true,
							IgnoreWhitespace = true
						};
						reader = XmlReader.Create(filename, settings);
						// Set only after the reader has opened the file.
						_FileName = filename;

						while (reader.Read())
						{
							// process every single entry in XML-File
							// for performance reason it is important here to just look for XML-Atributes and Texts
							// without this approach, everything becomes very slow

							switch (reader.NodeType)
							{

								case XmlNodeType.Element:  // The node is an element.

									// Inside an item, each child element names a field and its
									// text follows. Unless adjustLoadedDB is set, unknown names
									// become default fields.
									if (sd != null) // 1 element equals 1 tag
									{
										currentField = reader.Name;
										if (!IsDefaultField(currentField) && !adjustLoadedDB)
											AddDefaultField(currentField);  // add default field if it doesn't exist
									}
									else if (reader.Name.ToLowerInvariant() == "item") // only the collecting node carries the attributes
									{
										// The id attribute must come first; attributes before it
										// are dropped because sd is still null. An item with no id
										// is skipped together with its children.
										while (reader.MoveToNextAttribute()) // Read the attributes.
										{
											if (reader.Name.ToLowerInvariant() == "id")
												sd = new SingleData(reader.Value);
											else if (sd != null)
											{
												currentField = reader.Name;
												sd[currentField] = reader.Value;
												currentField = null; // an attribute can't span over mutiple lines, therefore it's finished here
											}
										}
										reader.MoveToElement(); // Moves the reader back to the element node.
										// A self-closing item produces no EndElement, so it has to
										// be added here, unless it had no id.
										if (reader.IsEmptyElement && sd != null) // is current element empty (attributes doesn't belong to tag <abc/>)
										{
											// A repeated id throws in Add, and the load stops at
											// that point.
											Add(sd);
											sd = null;
										}
									}
									break;

								case XmlNodeType.EndElement: //Display the end of the element.

									if (sd != null)
									{
										if (reader.Name.ToLowerInvariant() == "item")
										{
											Add(sd);
											sd = null;
										}
									}
									break;

								case XmlNodeType.Text: //Display the text in each element.

									// Field text given as a child element marks the field as long,
									// so Save writes it back as an element.
									if (currentField != null && sd != null)
									{
										// add Data to field, which should be munltilined
										sd[currentField] = reader.Value;
										SetLongField(currentField);
										currentField = null;
									}
									break;
							}
						}
					}
					catch
					{
						// if something goes wrong here,
						// simply go on without initializing.
					}
					finally
					{
						if (reader != null) reader.Close();
					}
					// With adjustLoadedDB, fields that are not defaults are deleted from every
					// record.
					ApplyDefaultFields(adjustLoadedDB); // has to happpen after file loading, because this also adds unset ones and removes unknown ones
				}
			callDelegateLoaded();
			Database.LoggingEnabled = true;
		}

		internal string LastLoadPath { get { return _FileName; } }

		/// <summary>
		/// Returns the exception instead of throwing, or null on success; DataSaved is raised only
		/// on success. Short fields become attributes of item and long fields become child
		/// elements, which is the layout Load reads.
		/// </summary>
		internal System.Exception Save(string fileName)
		{
			lock (_Data)
			{
				XmlWriter writer = null;
				try
				{
					fileName = LiLA.Common.AdjustFileName(DataPath, fileName);

					var settings = new XmlWriterSettings { Indent = true };
					writer = XmlWriter.Create(fileName, settings);
					// Set once the writer exists, before any writing has succeeded.
					LastSavedPath = fileName;
					// Op-name for the whole thing
					writer.WriteStartElement("LiLA"); // naming

					foreach (var sd in _Data.Values)
					{
						writer.WriteStartElement("item"); // start a new line --> naming
						writer.WriteAttributeString("id", sd.Id);
						// XmlWriter needs all attributes before the first child element, so the
						// fields are walked twice.
						foreach (string f in sd.Fields)
							if (!IsLongField(f))
								writer.WriteAttributeString(f, sd[f]);
						foreach (string f in sd.Fields)
							if (IsLongField(f))
								writer.WriteElementString(f, sd[f]);
						writer.WriteEndElement(); // fertiger Tag now we're ready
					}

					// Ende speichern1
					writer.WriteEndElement();
				}
				catch (Exception x)
				{
					return x;
				}
				finally
				{
					if (writer != null)
					{
						// This also runs after an error, so a partly written file can remain.
						writer.Flush();
						writer.Close();
					}
				}
			}
			callDelegateSaved();
			return null;
		}

		internal string LastSavedPath { get; private set; }
		#endregion

		#region AboutField
		// the Fields that should only be stored within a field-entry, 
		// can be added here: they then are not saved as Node attributes,
		// but as Extended Node(s)

		private readonly List<string> _LongFields = new List<string>();

		/// <summary>
		/// Stored in lower case. The id is never long because it is always written as an attribute.
		/// </summary>
		internal void SetLongField(string field)
		{
			if ((!_LongFields.Contains(field.ToLowerInvariant()))
			 && (field.ToLowerInvariant() != "id"))
				_LongFields.Add(field.ToLowerInvariant());
		}
		internal void SetShortField(string field)
		{
			if (_LongFields.Contains(field.ToLowerInvariant()))
				_LongFields.Remove(field.ToLowerInvariant());
		}
		internal bool IsLongField(string field)
		{
			return (_LongFields.Contains(field.ToLowerInvariant()));
		}
		#endregion
	}
}
