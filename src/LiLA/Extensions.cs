/*
 * Small StringBuilder helpers for building separator-joined lists, plus TimeSpan helpers that
 * measure a span back from now.
 */
using System.Text;
using System.Data.OleDb;

using IO = System.IO;
using System.Management;
using System.Windows.Forms;
using System;
using System.Drawing.Printing;
using System.Xml.XPath;

namespace LiLA
{
	static public class Extensions
	{
		/// <summary>
		/// Adds the separator only when the builder already has text: on an empty builder, "a" then
		/// "b" gives "a; b".
		/// </summary>
		public static StringBuilder AppendWithInsert(this StringBuilder sb, string s, string insert = "; ")
		{
			if (sb.Length > 0)
				sb.Append(insert);
			return sb.Append(s);
		}

		public static StringBuilder AppendWithInsertIfContent(this StringBuilder sb, string s, string insert = "; ")
		{
			if (s != null && s.Length > 0)
				return sb.AppendWithInsert(s, insert);
			else
				return sb;
		}

		public static StringBuilder AppendWithInsertIfNotZero(this StringBuilder sb, int n, string insert = "; ")
		{
			if (n != 0)
				return sb.AppendWithInsert(n.ToString(), insert);
			else
				return sb;
		}

		/// <summary>
		/// Ignores the receiver and measures from the same date years back to now, so one year
		/// spans 365 or 366 days.
		/// </summary>
		static public TimeSpan FromYears(this TimeSpan ts, int years)
		{
			var now = DateTime.Now;
			var timeBack = now.AddYears(-years);
			return now - timeBack;
		}

		static public TimeSpan FromMonths(this TimeSpan ts, int months)
		{
			var now = DateTime.Now;
			var timeBack = now.AddMonths(-months);
			return now - timeBack;
		}
	}
}
