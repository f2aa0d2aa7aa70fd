/*
 * Comparers for sorting XmlDatabase.SingleData records and ListView rows, both handing the value
 * comparison to Comparer.CompareStrings with a chosen SortType and negating the result for
 * descending order. ListComparerForSingleData reads a named field and ranks empty values itself.
 * ListViewItemComparer reads a subitem's text by index. CompareStrings parses numbers or dates
 * when asked and falls back to culture-aware string comparison when parsing fails.
 */
using System;
using System.Collections;
using System.Collections.Generic; 
using System.Globalization;
using System.Windows.Forms;



namespace LiLA
{
	internal class ListComparerForSingleData : IComparer<XmlDatabase.SingleData>		// Sort the DataFile
	{   
		// Attributes
		private Comparer.SortType sortType;
		/// <summary>
		/// With the parameterless constructor, records sort ascending by the "ID" field, and
		/// sortType keeps its default value, String.
		/// </summary>
		private string column = "ID";
		private bool ascending = true;
		
		// Constructor
		public ListComparerForSingleData() 
		{  }

		public ListComparerForSingleData(string column)
		{
			this.column = column;
		}

		public ListComparerForSingleData(string column, Comparer.SortType sortType)
			:this(column)
		{
			this.sortType = sortType;
		}

		public ListComparerForSingleData(string column, Comparer.SortType sortType, bool ascending) 
			:this(column, sortType)
		{ 
			this.ascending = ascending;
		}

		// Implementation of IComparer
		int IComparer<XmlDatabase.SingleData>.Compare (XmlDatabase.SingleData x, XmlDatabase.SingleData y) 
		{                                                                 
			string xx = x[this.column];
			string yy = y[this.column];

			// Empty values are ranked before the ascending flag is applied, so they keep their
			// place in both directions. They come first for String and Number and last for Date.
			// For example, "" against "5" with Number always gives -1.
			if (xx.Length == 0) 
			{
				return (yy.Length == 0) ? 0 :
					(this.sortType == Comparer.SortType.Date) ? 1 : -1;
			}

			if (yy.Length == 0) 
			{
				return (this.sortType == Comparer.SortType.Date) ? -1 : 1;
			}

			int result = Comparer.CompareStrings(xx, yy, this.sortType);

			return (this.ascending) ? result : -result;  
		}
	} 										

    internal class ListViewItemComparer : IComparer					// Sort the DataFile
    {   
		// Attributes
		private Comparer.SortType _SortType; 

		/// <summary>
		/// Defaults to 0, the first column.
		/// </summary>
		private int _Column;
		private bool _Ascending = true;
		
		// Constructor
		internal ListViewItemComparer()
		{ }
		internal ListViewItemComparer(int nColumn)
		{
			this._Column = nColumn;
		}
		
		internal ListViewItemComparer(int nColumn, Comparer.SortType eSortType)
			:this(nColumn)
		{
			this._SortType = eSortType;
		}
		
		internal ListViewItemComparer(int nColumn, Comparer.SortType eSortType, bool bAscending)
			:this(nColumn, eSortType)
		{ 
			this._Ascending = bAscending;
		}
		
		// Implementation of IComparer
		int IComparer.Compare(Object x, Object y) 
		{                                                                 
			// Both objects must be ListViewItem instances, and _Column must be a valid SubItems
			// index for each of them.
			string xx = ((ListViewItem)x).SubItems[_Column].Text;
			string yy = ((ListViewItem)y).SubItems[_Column].Text;
			
			int nReturn = Comparer.CompareStrings(xx, yy, this._SortType);

			return (_Ascending) ? nReturn : -nReturn;  
		}
	}

    /// <summary>
    /// Provides Methods to Compare arbiturary Strings
    /// </summary>
    static internal class Comparer
    {
        internal enum SortType { String, Number, Date }

        /// <summary>
        /// Compares two strings
        /// </summary>
        /// <param name="xx"></param>
        /// <param name="yy"></param>
        internal static int CompareStrings(string xx, string yy, SortType sortType)
        {
            int compareResult;
            try
            {
                switch (sortType)
                {
                    case SortType.Number:
                        // Try compare as numbers
                        int d = 0;
                        int e = 0;
                        // Both values must parse. For "10" against "abc", the pair is compared as
                        // strings through the goto default below.
                        if (int.TryParse(xx, out d) && int.TryParse(yy, out e))
                        {
                            compareResult = d.CompareTo(e);
                            break;
                        }
                        goto default; // Goto when sorting as number fails so fallback to sorting as string

                    case SortType.Date:
                        // Try compare as date
                        DateTime a = DateTime.Parse(xx, CultureInfo.CurrentCulture);
                        DateTime b = DateTime.Parse(yy, CultureInfo.CurrentCulture);
                        compareResult = a.CompareTo(b);
                        break;

                    case SortType.String:
                    default:
                        // Culture-aware ordering, so "10" sorts before "9" when numbers fall back
                        // to this case.
                        compareResult = string.Compare(xx, yy, StringComparison.CurrentCulture);
                        break;
                }
            }
            catch
            {
                // Fallback Case
                compareResult = string.Compare(xx, yy, StringComparison.CurrentCulture);
            }
            return compareResult;
        }
    }
}
