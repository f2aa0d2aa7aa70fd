/*
 * Carries the changed SingleData; null when MultipleData reports bulk imports.
 */
using System;

namespace XmlDatabase
{
	internal class DataChangedEventArgs : EventArgs
	{
		internal DataChangedEventArgs(SingleData sd)
		{
			Data = sd;
		}
		internal SingleData Data { get; private set; }
	}
}
