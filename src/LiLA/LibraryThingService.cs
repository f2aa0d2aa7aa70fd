/*
 * Looks up books on LibraryThing and returns cover images from a local cache folder. GetEntries
 * pulls an ISBN out of the query and builds at most one entry from the author, title and note
 * fields of the XML reply. Every error ends in an empty list. The Cover overloads only read JPEG
 * files already under the data path. When the stored LibraryThing value is empty,
 * Cover(SingleData) tries an ISBN found in the entry's Info text, and it writes that ISBN back
 * into the entry only if a cached image exists.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Net;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

namespace LiLA
{
    class LibraryThingService : OnlineData.OnlineService
    {
        #region Verträge

        /// <summary>
        /// Whether this service is used depends entirely on the database's UseLibraryThing setting.
        /// </summary>
        public bool Active
        {
            get
            {
                return AlterVerwalterDatabase.UseLibraryThing;
            }
        }

        #endregion
        const string STR_LibraryThingcache = "librarythingcache";

        #region OnlineData.OnlineService Members

        public IEnumerable<OnlineData.Entry> GetEntries(string query)
        {
            string isbn = OnlineData.IsbnExtraction(query);
            string req = isbn != null ? "isbn=" + isbn : "name=" + query;
            var ret = new List<OnlineData.Entry>();
            try
            {
                // A query without a recognisable ISBN makes no request and returns an empty list.
                if (isbn != null)
                {
                    string sr = "http://www.librarything.com/services/rest/1.1/?method=librarything.ck.getwork&apikey=YOUR_LIBRARYTHING_API_KEY&" + req;
                    var xml = new XmlDocument();
                    using (var wc = new WebClient())
                        xml.LoadXml(wc.DownloadString(sr.Replace(" ", "%20")));
                    // Any stat other than "ok" leaves the list empty. A missing element throws,
                    // and the catch below absorbs it.
                    if (xml.GetElementsByTagName("response")[0].Attributes.GetNamedItem("stat").Value == "ok")
                    {
                        string autor = xml.GetElementsByTagName("author")[0].InnerText;
                        // Info starts with "ISBN " plus the ISBN found in the query and is never
                        // empty, so each type 16 fact is joined with "; ", e.g. "ISBN 123; A; B".
                        string titel = string.Empty, info = "ISBN " + isbn;
                        foreach (XmlElement node in xml.GetElementsByTagName("field"))
                        {
                            // The title comes from the first field of type 41 or 21 in document
                            // order. Later title fields are ignored.
                            switch (node.Attributes.GetNamedItem("type").Value)
                            {
                                case "41":
                                case "21":
                                    if (titel.Length == 0)
                                        titel = node.GetElementsByTagName("fact")[0].InnerText;
                                    break;
                                case "16":
                                    if (info.Length != 0)
                                        info += "; ";
                                    info += node.GetElementsByTagName("fact")[0].InnerText;
                                    break;
                            }
                        }
                        var entry = new OnlineData.Entry()
                        {
                            Autor = autor,
                            Titel = titel,
                            Info = info,
                            Isbn = isbn,
                            Service = "LibraryThing"
                        };
                        ret.Add(entry);
                    }
                }
            }
            catch
            {
            }
            // The entry is added as the last step, so any exception before that returns an empty
            // list.
            return ret;
        }
        public Image KnownCover(XmlDatabase.SingleData sd)
        {
            string isbn = sd["LibraryThing"];
            // Only the stored ISBN is tried here. If it is empty, the result is null and Info is
            // never searched.
            return isbn.Length > 0 ? Cover(isbn) : null;
        }
        public Image Cover(XmlDatabase.SingleData sd)
        {
            string isbn = sd["LibraryThing"];
            if (isbn.Length == 0)
            {
                isbn = OnlineData.IsbnExtraction(sd["Info"]);
                if (isbn != null)
                {
                    var ret = Cover(isbn);
                    if (ret != null)
                    {
                        sd["LibraryThing"] = isbn;
                        return ret;
                    }
                }
            }
            // This line is reached with the stored ISBN, or with a null or empty one when Info
            // gave nothing usable. In that case Cover(string) returns null.
            return Cover(isbn);
        }
        public Image Cover(string isbn)
        {
            if (isbn == null || isbn.Length == 0)
                return null;
            // For example, ISBN "123" maps to the file l123.jpg in the librarythingcache folder
            // under DataPath.
            string path = Path.Combine(Path.Combine(AlterVerwalterDatabase.DataPath, STR_LibraryThingcache),
                string.Format(CultureInfo.InvariantCulture, "l{0}.jpg", isbn));
            try
            {
                // A missing file returns null. A file that cannot be loaded as an image throws,
                // and the catch turns that into null.
                return !File.Exists(path) ? null : new Bitmap(path);
            }
            catch
            {
            }
            return null;
        }

        #endregion
    }
}
