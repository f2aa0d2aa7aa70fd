/*
 * Holds the table names for stored data, and helpers that add a .xml extension when it is missing
 * and can join the result onto a directory.
 */
using System.IO;

namespace LiLA
   {
   internal class Common
      {
      internal const string DB_BOOKS = "Books";
      internal const string DB_READERS = "Readers";
      internal const string DB_RENTED = "BookRents";
      internal const string DB_SETTINGS = "Settings";

      internal static string AdjustFileName(string fileName)
         {
         // The check ignores case, so "Books.XML" stays as it is.
         if (!fileName.EndsWith(".xml", System.StringComparison.OrdinalIgnoreCase))
            fileName += ".xml";

         return fileName;
         }

      internal static string AdjustFileName(string path, string fileName)
         {
         if (path == null)
            return AdjustFileName(fileName);

         return Path.Combine(path, AdjustFileName(fileName));
         }
      }
   }
