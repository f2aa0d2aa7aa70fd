using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace LiLA
{
    /// <summary>
    /// Book data and covers from the Google Books volume search.
    /// </summary>
    internal class GoogleService : OnlineData.OnlineService
    {
        #region OnlineService

        public bool Active => AlterVerwalterDatabase.UseGoogle;

        /// <summary>
        /// Searches by ISBN when the query holds one, else by the query text. Returns an empty list
        /// on a null query or on any failure.
        /// </summary>
        public IEnumerable<OnlineData.Entry> GetEntries(string query)
        {
            var ret = new List<OnlineData.Entry>();
            try
            {
                if (query != null)
                {
                    var isbn = OnlineData.IsbnExtraction(query);
                    var req = WebRequest.Create("https://www.googleapis.com/books/v1/volumes?q=" + (isbn != null ? "isbn:" + isbn : Uri.EscapeDataString(query)));
                    using (var response = req.GetResponse())
                    {
                        var ser = new DataContractJsonSerializer(typeof(Google_Root));
                        var result = (Google_Root)ser.ReadObject(response.GetResponseStream());
                        // A search without hits has no "items"; the catch then returns the empty list.
                        foreach (var item in result.items)
                            ret.Add(GenerateEntry(item.volumeInfo));
                    }
                }
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// Info is written as OpenLibraryService writes it: subtitle, pages, year, publisher, then
        /// each ISBN as "ISBN x". Isbn is the first of them.
        /// </summary>
        private static Entry GenerateEntry(Google_VolumeInfo volume)
        {
            var authors = new StringBuilder();
            var info = new StringBuilder();

            if (volume.authors != null)
                foreach (var author in volume.authors)
                    authors.AppendWithInsert(author, "; ");

            info.AppendWithInsertIfContent(volume.subtitle, "; ");
            if (volume.pageCount > 0)
                info.AppendWithInsert(volume.pageCount + " " + Localization.Translation("_PAGES"), "; ");
            // publishedDate is "2005", "2005-03" or "2005-03-01".
            int year = 0;
            if (volume.publishedDate?.Length >= 4)
                int.TryParse(volume.publishedDate.Substring(0, 4), NumberStyles.None, CultureInfo.InvariantCulture, out year);
            info.AppendWithInsertIfNotZero(year, "; ");
            info.AppendWithInsertIfContent(volume.publisher, "; ");
            // Types are ISBN_10, ISBN_13 or OTHER (e.g. "OCLC:123"), which is no ISBN.
            if (volume.industryIdentifiers != null)
                foreach (var id in volume.industryIdentifiers)
                    if (id.type.StartsWith("ISBN", StringComparison.Ordinal))
                        info.AppendWithInsertIfContent("ISBN " + id.identifier, "; ");

            return new Entry()
            {
                Autor = authors.ToString(),
                Titel = volume.title ?? string.Empty,
                Info = info.ToString(),
                Isbn = OnlineData.IsbnExtraction(info.ToString()) ?? string.Empty,
                ThumbnailUrl = volume.imageLinks?.thumbnail,
                Service = "Google"
            };
        }

        /// <summary>
        /// Uses only an ISBN already stored in the record's "Google" field.
        /// </summary>
        public Image KnownCover(XmlDatabase.SingleData sd)
        {
            string isbn = sd["Google"];
            return isbn.Length > 0 ? Cover(isbn) : null;
        }

        /// <summary>
        /// With an empty "Google" field the ISBN in Info is tried, and stored once it gave a cover.
        /// </summary>
        public Image Cover(XmlDatabase.SingleData sd)
        {
            string isbn = sd["Google"];
            if (isbn.Length == 0)
            {
                isbn = OnlineData.IsbnExtraction(sd["Info"]);
                if (isbn != null)
                {
                    var cover = Cover(isbn);
                    if (cover != null)
                    {
                        sd["Google"] = isbn;
                        return cover;
                    }
                }
            }
            return Cover(isbn);
        }

        /// <summary>
        /// The thumbnail of the first entry with one is kept as "g" plus the ISBN in the cache
        /// folder; a cached file is used without network access.
        /// </summary>
        public Image Cover(string isbn)
        {
            if (isbn == null || isbn.Length == 0)
                return null;

            var cachepath = Path.Combine(AlterVerwalterDatabase.DataPath, STR_GoogleCache);
            var cachefile = Path.Combine(cachepath, string.Format(CultureInfo.InvariantCulture, "g{0}.jpg", isbn));
            try
            {
                if (!File.Exists(cachefile))
                {
                    Directory.CreateDirectory(cachepath);
                    foreach (Entry en in GetEntries(isbn))
                        if (en.ThumbnailUrl != null)
                        {
                            using (var wclient = new WebClient())
                                wclient.DownloadFile(en.ThumbnailUrl, cachefile);
                            break;
                        }
                }
                // Nothing downloaded: Bitmap throws and null is returned.
                return new Bitmap(cachefile);
            }
            catch { }
            return null;
        }

        #endregion OnlineService

        private const string STR_GoogleCache = "googlecache";

        private class Entry : OnlineData.Entry
        {
            internal string ThumbnailUrl { get; set; }
        }

        /// <summary>
        /// The members of the volume search answer that are used; absent keys stay null or 0.
        /// </summary>
        [DataContract]
        public class Google_Root
        {
            [DataMember(Name = "items")]
            public Google_Item[] items { get; set; }
        }

        [DataContract]
        public class Google_Item
        {
            [DataMember(Name = "volumeInfo")]
            public Google_VolumeInfo volumeInfo { get; set; }
        }

        [DataContract]
        public class Google_VolumeInfo
        {
            [DataMember(Name = "title")]
            public string title { get; set; }
            [DataMember(Name = "subtitle")]
            public string subtitle { get; set; }
            [DataMember(Name = "authors")]
            public string[] authors { get; set; }
            [DataMember(Name = "publisher")]
            public string publisher { get; set; }
            [DataMember(Name = "publishedDate")]
            public string publishedDate { get; set; }
            [DataMember(Name = "pageCount")]
            public int pageCount { get; set; }
            [DataMember(Name = "industryIdentifiers")]
            public Google_Identifier[] industryIdentifiers { get; set; }
            [DataMember(Name = "imageLinks")]
            public Google_ImageLinks imageLinks { get; set; }
        }

        [DataContract]
        public class Google_Identifier
        {
            [DataMember(Name = "type")]
            public string type { get; set; }
            [DataMember(Name = "identifier")]
            public string identifier { get; set; }
        }

        [DataContract]
        public class Google_ImageLinks
        {
            [DataMember(Name = "thumbnail")]
            public string thumbnail { get; set; }
        }
    }
}
