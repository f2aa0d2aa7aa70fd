using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;

using System.IO;
using System.Text;

namespace LiLA
   {
   /// <summary>
   /// Writer for csv data
   /// </summary>
   public sealed class CsvWriter: IDisposable
      {
      /// <summary>
      /// Carriage return and line feed replacement
      /// </summary>
      public string CarriageReturnAndLineFeedReplacement { get; set; }

      /// <summary>
      /// Separation char
      /// </summary>
      public string SeparationChar
         {
         // A null separator falls back to a comma.
         get => _SeparationChar ?? ",";
         set => _SeparationChar = value;
         }

      private string _SeparationChar;
      private readonly StreamWriter _streamWriter;

      /// <summary>
      /// Inits a new instance of the CsvWriter class
      /// </summary>
      /// <param name="filePath">CSV file path</param>
      public CsvWriter(string filePath)
         {
         // Any existing file at the path is replaced by a new UTF-8 file.
         if (File.Exists(filePath))
            File.Delete(filePath);

         _streamWriter = new StreamWriter(filePath, false, System.Text.Encoding.UTF8);
         }

      /// <summary>
      /// Inits a new instance of the CsvWriter class
      /// </summary>
      /// <param name="stream">Target Stream</param>
      public CsvWriter(MemoryStream stream)
         {
         // AutoFlush pushes every write into the MemoryStream at once, so its contents are
         // complete without disposing the writer.
         _streamWriter = new StreamWriter(stream, System.Text.Encoding.UTF8);
         _streamWriter.AutoFlush = true;
         }

      /// <summary>
      /// Writes a record
      /// </summary>
      /// <param name="fields">Field collection</param>
      public void WriteRecord(IList<string> fields)
         {
         for(int i = 0; i < fields.Count; ++i)
            {
            // A field is quoted when it holds the separator, a line break or a quote, and quotes
            // are doubled, so a"b is written as "a""b". A null field throws here.
            bool hasSeparatorChar = fields[i].Contains(SeparationChar) || fields[i].IndexOfAny(new[] { '\r', '\n' }) >= 0;
            bool hasQuote = fields[i].Contains("\"");
            string replacement = hasQuote ? fields[i].Replace("\"", "\"\"") : fields[i];

            if(CarriageReturnAndLineFeedReplacement != null)
               {
               if(replacement.Contains("\r") || replacement.Contains("\n"))
                  {
                  // Line breaks also force quoting. "\r\n" is replaced before the single
                  // characters, so one pair yields one replacement, not two.
                  hasSeparatorChar = true;

                  replacement = replacement.Replace("\r\n", CarriageReturnAndLineFeedReplacement);
                  replacement = replacement.Replace("\r", CarriageReturnAndLineFeedReplacement);
                  replacement = replacement.Replace("\n", CarriageReturnAndLineFeedReplacement);
                  }
               }

            // Each field is written as an optional quote, the text, an optional quote, then the
            // separator. The last field gets no separator, and the record ends with a newline.
            _streamWriter.Write(string.Format("{0}{1}{0}{2}",
               hasSeparatorChar || hasQuote ? "\"" : string.Empty,
               replacement,
               i < fields.Count - 1 ? SeparationChar : string.Empty));
            }
         _streamWriter.WriteLine();
         }

      /// <summary>
      /// Disposes the writer
      /// </summary>
      public void Dispose()
         {
         if(_streamWriter == null)
            return;

         _streamWriter.Close();
         _streamWriter.Dispose();
         }
      }
   }
