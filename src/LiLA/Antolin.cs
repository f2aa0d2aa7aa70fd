/*
 * Reads the Antolin book list, a semicolon-separated table kept as one file per day in the data
 * folder, and uses it to find entries and cover images by ISBN or title. DownloadAsync starts a
 * single background fetch; until it has set file, CsvData stays null and every search returns an
 * empty list. CsvData parses the file once and fills keyToIndex from the header row, which
 * AntolinEntry then needs to read its columns. Covers are fetched by Antolin book id and cached as
 * image files in the data folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace LiLA
{
    /// <summary>
    /// Liest ggf online vorhandene Rezensionen von Büchern für Kinder/Jugendliche ein
    /// </summary>
    internal static class Antolin
    {
        static readonly string STR_UserAgent = "LiLA/" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(2) + " (lila@contact.example)";

        #region Verwaltung Daten
        /// <summary>
        /// Guards the check of file and downloading together, so concurrent callers start at most
        /// one download.
        /// </summary>
        static readonly object locker = new object();
        static bool downloading;
        internal static void DownloadAsync()
        {
            lock (locker)
            {
                // Once a list is known for this run, later calls do nothing.
                if (file == null && !downloading)
                {
                    downloading = true;
                    ThreadPool.QueueUserWorkItem(_doIt);
                }
            }
        }

        private static void _doIt(object notUsed)
        {
            DoIt();
            // A failed download leaves file null, so a later call tries again.
            downloading = false;
        }

        const string STR_AntolinExt = ".antolin";
        static string file;
#pragma warning disable SCS0018 // Path traversal
        private static void DoIt()
        {
            string lilafolder = AlterVerwalterDatabase.DataPath;
            if (file == null)
            {
                // Today's date in yy-MM-dd form names the cached list, so a file from any other
                // day counts as stale.
                string heute = DateTime.Now.ToString("yy-MM-dd", CultureInfo.InvariantCulture);
                // Each stale list is deleted, and today's one, if present, is taken without
                // downloading.
                string[] found = Directory.GetFiles(lilafolder, "*" + STR_AntolinExt);
                if (found.Length != 0)
                {
                    foreach (string f in found)
                    {
                        if (Path.GetFileNameWithoutExtension(f) == heute)
                        {
                            file = f; // die ist aktuell
                        }
                        else
                        {
                            File.Delete(f);
                        }
                    }
                }
                // wenn wir hier eine haben, ist sie aktuell 
                if (file == null)
                {
                    try
                    {
                        using (WebClient wc = new WebClient())
                        {
                            // ChangeExtension on the bare date yields the file name with the
                            // .antolin extension inside the data folder.
                            string nur = Path.Combine(lilafolder, Path.ChangeExtension(heute, STR_AntolinExt));
                            wc.Headers.Add("User-Agent", STR_UserAgent);
                            wc.DownloadFile("https://www.antolin.de/all/downloads/antolingesamt.csv", nur);
                            // file is set only after DownloadFile completes; any failure is
                            // swallowed and leaves it null.
                            file = nur;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
#pragma warning restore SCS0018 // Path traversal
        static CsvReader csvReader;
        internal static CsvReader CsvData
        {
            get
            {
                // Parsed once per run; the encoding is detected from the file, with code page 1252
                // as the fallback.
                if (csvReader == null && file != null)
                {
                    var enc = TextFileEncodingDetector.DetectTextFileEncoding(file, Encoding.GetEncoding(1252));
                    csvReader = new CsvReader(file, ';', enc);
                    // Header names are stored lowercased against their column index, so lookups
                    // use names such as isbn13 or book_id.
                    keyToIndex.Clear();
                    if (csvReader.Count>0)
                    {
                        for (int j = 0; j < csvReader[0].Count; ++j)
                        {
                            keyToIndex[csvReader[0][j].ToLowerInvariant()] = j;
                        }
                    }
                }
                return csvReader;
            }
        }
        const string STR_Isbn10 = "isbn";
        const string STR_Isbn13 = "isbn13";
        const string STR_Autor = "autor";
        const string STR_Titel = "titel";
        const string STR_Verlag = "verlag";
        const string STR_Klasse = "klasse";
        const string STR_BookId = "book_id";
        readonly static Dictionary<string, int> keyToIndex = new Dictionary<string, int>();
        internal static IEnumerable<OnlineData.Entry> GetEntries(string search)
        {
            List<OnlineData.Entry> result = new List<OnlineData.Entry>();
            if (search!=null && search.Length>0)
            {
                string searchU = search.Trim().ToLowerInvariant();
                CsvReader csv = CsvData;
                var d = keyToIndex;
                // At least a header row and one data row are needed.
                if (csv != null && d != null && csv.Count > 1 && d.Count > 0)
                {
                    try
                    {
                        // A missing header column throws here and is caught below, giving an empty
                        // result.
                        int isbn10 = d[STR_Isbn10];
                        int isbn13 = d[STR_Isbn13];
                        Dictionary<string, OnlineData.Entry> all = new Dictionary<string, OnlineData.Entry>();
                        for (int j = 1; j < csv.Count; ++j)
                        {
                            // Exact match on the trimmed, lowercased search text against the ISBN
                            // columns; an ISBN-10 may end in X.
                            if (csv[j][isbn10].ToLowerInvariant()==searchU || csv[j][isbn13]==searchU)
                            {
                                // Rows without a publisher are dropped, and rows equal in title,
                                // author, publisher and grade to an earlier one are skipped; the
                                // rest are keyed by book id, so a repeated id keeps the last row.
                                AntolinEntry e = new AntolinEntry(csv[j]);
                                if (e.Verlag.Length>0)
                                { // die Duplikate etwas raus filtern
                                    bool doppelt = false;
                                    foreach (AntolinEntry x in all.Values)
                                    {
                                        if (e.Titel==x.Titel 
                                            && e.Autor==x.Autor
                                            && e.Verlag==x.Verlag
                                            && e.Klasse==x.Klasse)
                                        {
                                            doppelt = true;
                                            break;
                                        }
                                    }
                                    if (!doppelt)
                                    {
                                        all[e.ID] = e;
                                    }
                                }
                            }
                        }
                        // Only when no exact ISBN match survived is every row scored with
                        // FuzzyValue, keeping those above 20; this path has no duplicate filter.
                        if (all.Count==0)
                        { // zweiter Versuch über Fuzzy search
                            for (int j = 1; j < csv.Count; ++j)
                            {
                                AntolinEntry e = new AntolinEntry(csv[j]);
                                if (e.FuzzyValue(searchU)>20)
                                {
                                    result.Add(e);
                                }
                            }

                        }
                        else
                        {
                            // Exact matches are returned directly as the dictionary's values, so
                            // result is not used on this path.
                            return all.Values;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // An exception partway through the fuzzy pass returns the entries added before it.
            return result;
        }

        /// <summary>
        /// One list row read through keyToIndex, so CsvData must have been loaded first; Isbn
        /// prefers the 13-digit column and falls back to ISBN-10 when it is empty.
        /// </summary>
        internal class AntolinEntry : OnlineData.Entry
        {
            const string STR_SemicolonBlank = "; ";
            const string STR_ISBN = "ISBN ";
            internal AntolinEntry(List<string> csvData)
            {
                Autor = csvData[keyToIndex[STR_Autor]];
                Titel = csvData[keyToIndex[STR_Titel]];
                Verlag = csvData[keyToIndex[STR_Verlag]];
                Isbn10 = csvData[keyToIndex[STR_Isbn10]];
                Isbn13 = csvData[keyToIndex[STR_Isbn13]];
                Klasse = csvData[keyToIndex[STR_Klasse]];
                ID = csvData[keyToIndex[STR_BookId]];
                Isbn = Isbn13.Length > 0 ? Isbn13 : Isbn10;
                Info = CalculateInfo();
                Service = "Antolin";
            }
            internal string Verlag { get; private set; }
            internal string Isbn10 { get; private set; }
            internal string Isbn13 { get; private set; }
            internal string Klasse { get; private set; }
            /// <summary>
            /// Antolin-Id
            /// </summary>
            internal string ID { get; private set; }
            /// <summary>
            /// Joins publisher, ISBN and translated grade with a semicolon and blank, skipping
            /// empty parts; publisher X, ISBN 9783000000000 and grade 3 give X; ISBN 9783000000000;
            /// followed by the grade label and 3.
            /// </summary>
            private string CalculateInfo()
            {
                StringBuilder sb = new StringBuilder();
                if (Verlag.Length>0)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(STR_SemicolonBlank);
                    }
                    sb.Append(Verlag);
                }
                if (Isbn.Length>0)
                {
                    if (sb.Length>0)
                    {
                        sb.Append(STR_SemicolonBlank);
                    }
                    sb.Append(STR_ISBN + Isbn);
                }
                if (Klasse.Length > 0)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(STR_SemicolonBlank);
                    }
                    sb.Append(Localization.Translation("_ANTOLIN_GRADE") + Klasse);
                }
                return sb.ToString();
            }

            /// <summary>
            /// Antolin nimmt natürlich auch ISBN-Fragen an.
            /// </summary>
            protected override bool MatchIsbn(string query)
            {
                // Both sides are trimmed, and a query matching either ISBN column counts.
                return Isbn13.Trim() == query.Trim() || Isbn10.Trim() == query.Trim();
            }
        }

        /// <summary>
        /// Among the ISBN hits, returns the first whose lowercased title contains, or is contained
        /// in, the given title, or whose similarity index with it exceeds 20; for the title
        /// Drachenreise Band 1, an entry titled Drachenreise matches by containment.
        /// </summary>
        internal static OnlineData.Entry GetEntry(string isbn, string title)
        {
            IEnumerable<OnlineData.Entry> list = GetEntries(isbn);
            string probeU = title.ToLowerInvariant();
            foreach (OnlineData.Entry e in list)
            {
                string entryU = e.Titel.ToLowerInvariant();
                if (probeU.Contains(entryU) || entryU.Contains(probeU) || FuzzyString.GetSimilarIndex(probeU, entryU)> 20)
                {
                    return e;
                }
            }
            return null;
        }
        internal static Image Cover(string isbn)
        {
            // Tries the cover of each entry in result order and returns the first that loads.
            foreach (AntolinEntry e in GetEntries(isbn))
            {
                Image img = CoverFromId(e.ID);
                if (img != null)
                {
                    return img;
                }
            }
            return null;
        }
        /// <summary>
        /// A stored Antolin id is used as is. Otherwise the ISBN from Info is searched and matched
        /// by title, and the matching id is written back into the record, so later calls skip the
        /// search. With no title match any entry's cover for that ISBN is accepted, and with no
        /// ISBN the empty id yields null.
        /// </summary>
        internal static Image Cover(XmlDatabase.SingleData sd)
        {
            string antolin = sd["Antolin"];
            if (antolin.Length==0)
            {
                string isbn = OnlineData.IsbnExtraction(sd["Info"]);
                if (isbn != null)
                {
                    var t = GetEntry(isbn, sd["Titel"]);
                    if (t != null)
                    {
                        antolin = sd["Antolin"] = ((AntolinEntry)t).ID;
                    }
                    else
                    {
                        return Cover(isbn);
                    }
                }
            }
            return CoverFromId(antolin);
        }
        #endregion Verwaltung Daten
        #region Online-Verwendung
        const string STR_Antolincache = "antolincache";
        /// <summary>
        /// Liefert Bild im Cachedir; holt, wenn noetig, dies auch von webseite
        /// Antolin verweigerte Logzugriffe auf die Bilder, daher muss das mit temporärem Download gemacht werden.
        /// </summary>
#pragma warning disable SCS0018 // Path traversal
        internal static Image CoverFromId(string antolinId)
        {
            // Returns the cover for a book id from the antolincache folder under the data path,
            // downloading it there first when missing; id 4711 is cached as a4711.jpg. An empty id
            // returns null, and any failure during download or loading also yields null.
            if (antolinId.Length==0)
            {
                return null;
            }
            string fileName = antolinId + ".jpg";
            string cacheFolder = Path.Combine(AlterVerwalterDatabase.DataPath, STR_Antolincache);
            string cov = Path.Combine(cacheFolder, string.Format(CultureInfo.InvariantCulture, "a{0}", fileName));
            try
            {
                if (!File.Exists(cov))
                {
                    if (!Directory.Exists(cacheFolder))
                    {
                        Directory.CreateDirectory(cacheFolder);
                    }
                    using (WebClient wc = new WebClient())
                    {
                        wc.Headers.Add("User-Agent", STR_UserAgent);
                        wc.DownloadFile("https://www.antolin.de/covers/" + fileName, cov);
                    }
                }
                return new Bitmap(cov);
            }
            catch
            {
            }
            return null;
        }
#pragma warning restore SCS0018 // Path traversal




        #endregion Online-Verwendung
    }
}
