using System;

namespace LiLA
{
    internal static class FuzzyString
    {
        /// <summary>
        /// How alike two strings are: 100 for equal strings, 0 for nothing alike; from the
        /// Levenshtein distance relative to the longer string.
        /// </summary>
        internal static int GetSimilarIndex(string a, string b)
        {
            int longer = Math.Max(a.Length, b.Length);
            if (longer == 0)
                return 100;
            var d = new int[b.Length + 1];
            for (int j = 0; j <= b.Length; j++)
                d[j] = j;
            for (int i = 1; i <= a.Length; i++)
            {
                int diagonal = d[0];
                d[0] = i;
                for (int j = 1; j <= b.Length; j++)
                {
                    int above = d[j];
                    d[j] = Math.Min(Math.Min(d[j] + 1, d[j - 1] + 1), diagonal + (a[i - 1] == b[j - 1] ? 0 : 1));
                    diagonal = above;
                }
            }
            return 100 * (longer - d[b.Length]) / longer;
        }
    }
}
