/*
 * Carries the database name MultipleData reports after a successful save.
 */
using System;

namespace XmlDatabase
{
	internal class DataSavedEventArgs : EventArgs
	{
		internal DataSavedEventArgs(string name)
		{
			Name = name;
		}
		internal string Name { get; private set; }
	}
}
