/*
 * Carries the database name MultipleData reports after a load.
 */
using System;

namespace XmlDatabase
{
	internal class DataLoadedEventArgs : EventArgs
	{
		internal DataLoadedEventArgs(string name)
		{
			Name = name;
		}
		internal string Name { get; private set; }
	}
}
