/*
 * Queries the Open Library search API, turns the JSON results into online entries, and downloads
 * and caches cover images. GetEntries sends the query and deserializes the reply into
 * OpenLibrary_Root. When the query holds an ISBN, it returns only the document listing that ISBN,
 * otherwise every document, and GenerateEntry formats each one. The Cover methods take an ISBN
 * stored on a record or found in its Info text, fetch entries for it, save the first thumbnail
 * into a cache folder under the data path and load it as a bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace LiLA
   {
   internal class OpenLibraryService: OnlineData.OnlineService
      {
      #region IOnlineService Member

      /// <summary>
      /// The service counts as active only when AlterVerwalterDatabase.UseOpenLibrary is set.
      /// </summary>
      public bool Active => AlterVerwalterDatabase.UseOpenLibrary;

      public IEnumerable<OnlineData.Entry> GetEntries(string query)
         {
         var ret = new List<OnlineData.Entry>();

         try
            {
         // A null query sends no request and returns an empty list.
         if(query != null)
            {
            // The fields parameter limits the reply to the keys OpenLibrary_Doc maps. The query is
            // escaped so spaces and symbols survive in the URL.
            var req = (HttpWebRequest)WebRequest.Create("https://openlibrary.org/search.json?fields=title,author_name,publish_year,publisher,number_of_pages_median,subtitle,cover_i,isbn&q=" + Uri.EscapeDataString(query));
            req.UserAgent = STR_UserAgent;

            var ser = new DataContractJsonSerializer(typeof(OpenLibrary_Root));

            OpenLibrary_Root result;
            // The response is disposed once read. Any network or parsing error is swallowed by the
            // catch below, so callers get an empty list instead of an exception.
            using(var response = (HttpWebResponse)req.GetResponse())
               result = ser.ReadObject(response.GetResponseStream()) as OpenLibrary_Root;

            // If the query holds an ISBN, only a document whose isbn list holds exactly that
            // string is returned, and the first such document wins.
            var isbn = OnlineData.IsbnExtraction(query);

            if(isbn != null)
               {
               OpenLibrary_Doc result_book = null;

               foreach(var t in result.docs)
                  {
                  if(t.isbn == null)
                     continue;

                  foreach(var t2 in t.isbn)
                     {
                     if(isbn == t2)
                        {
                        result_book = t;
                        break;
                        }
                     }

                  if(result_book != null)
                     break;
                  }

               if(result_book != null)
                  ret.Add(GenerateEntry(result_book));
               }

            // This is the fallback when the query has no ISBN or no document lists it. Every
            // non-null document is added in the order of the reply.
            if(ret.Count == 0)
               foreach(var result_book in result.docs)
                  {
                  var an = GenerateEntry(result_book);

                  if(an != null)
                     ret.Add(an);
                  }
            }
         }
            catch { }

         return ret;
         }

      /// <summary>
      /// Builds the display text from one document. Info gathers, in order, the subtitle, the page
      /// count, the first publish year, the first publisher and each ISBN, all passed to the
      /// helpers with "; " as separator. Isbn is then pulled back out of that Info text, or left
      /// empty.
      /// </summary>
      private static Entry GenerateEntry(OpenLibrary_Doc result_book)
         {
         var authors = new StringBuilder();
         var titel = new StringBuilder();
         var info = new StringBuilder();
         var thumbnail = new StringBuilder();

         if(result_book == null)
            return null;

         if(result_book.author_name != null)
            foreach(var author_name in result_book.author_name)
               authors.AppendWithInsert(author_name, "; ");

         info.AppendWithInsertIfContent(result_book.subtitle, "; ");

         // A median of 0 means the reply had no page count, so no pages part is added.
         if(result_book.number_of_pages_median > 0)
            info.AppendWithInsert(result_book.number_of_pages_median + " " + Localization.Translation("_PAGES"), "; ");

         // A missing publish_year or publisher array gives 0 or null here.
         info.AppendWithInsertIfNotZero(result_book.publish_year?.FirstOrDefault() ?? 0, "; ");
         info.AppendWithInsertIfContent(result_book.publisher?.FirstOrDefault(), "; ");

         if(result_book.isbn != null)
            foreach(var isbn in result_book.isbn)
               info.AppendWithInsertIfContent("ISBN " + isbn, "; ");

         titel.AppendWithInsertIfContent(result_book.title, "; ");

         // A cover_i of 0 means there is no cover id. Otherwise the medium-size image URL is built
         // from the id.
         if(result_book.cover_i != 0)
            thumbnail.AppendWithInsertIfContent("https://covers.openlibrary.org/b/id/" + result_book.cover_i + "-M.jpg", "; ");

         return new Entry()
            {
            Autor = authors.ToString(),
            Titel = titel.ToString(),
            Info = info.ToString(),
            Isbn = OnlineData.IsbnExtraction(info.ToString()) ?? string.Empty,
            ThumbnailUrl = thumbnail.ToString(),
            Service = "Open Library"
            };
         }

      #endregion

      #region Medien-Verwaltung

      /// <summary>
      /// Uses only an ISBN already stored in the record's OpenLibrary field and never searches
      /// Info, so a record without one gets null.
      /// </summary>
      public Image KnownCover(XmlDatabase.SingleData sd)
         {
         var known = sd["OpenLibrary"];

         if(known.Length > 0)
            return Cover(known);

         return null;
         }
      /// <summary>
      /// The ISBN found in Info is stored in the record only after a cover was actually obtained,
      /// so later calls skip the extraction.
      /// </summary>
      public Image Cover(XmlDatabase.SingleData sd)
         {
         var isbn = sd["OpenLibrary"];

         if(isbn.Length == 0)
            {
            isbn = OnlineData.IsbnExtraction(sd["Info"]);

            if(isbn != null)
               {
               var cov = Cover(isbn);

               if(cov != null)
                  {
                  sd["OpenLibrary"] = isbn;
                  return cov;
                  }
               }
            }

         // This line gets the stored ISBN, or null when extraction found none (giving null), or an
         // extracted ISBN whose first lookup gave no cover, which is then looked up again.
         return Cover(isbn);
         }

      public Image Cover(string isbn)
         {
         if(isbn == null || isbn.Length == 0)
            return null;

         var cachepath = Path.Combine(AlterVerwalterDatabase.DataPath, STR_OpenLibraryCache);
         // The invariant culture keeps the name fixed, so ISBN 123 is cached as o123.jpg.
         var cachefile = Path.Combine(cachepath, string.Format(CultureInfo.InvariantCulture, "o{0}.jpg", isbn));

         try
            {
            // A cached file is reused without any network access. Only a missing file triggers a
            // search and download.
            if(!File.Exists(cachefile))
               {
               if(!Directory.Exists(cachepath))
                  Directory.CreateDirectory(cachepath);

               // The cast to Entry holds because GetEntries only adds entries built by
               // GenerateEntry. Only the first entry with a thumbnail is downloaded.
               foreach(Entry en in GetEntries(isbn))
                  if(en.ThumbnailUrl.Length > 0)
                     {
                     using(var wclient = new WebClient())
                        {
                        wclient.Headers.Add("User-Agent", STR_UserAgent);
                        wclient.DownloadFile(en.ThumbnailUrl, cachefile);
                        break;
                        }
                     }
               }

            // If no entry had a thumbnail, no file exists and this throws, so the catch returns
            // null. A Bitmap loaded from a file keeps that file locked until it is disposed.
            return new Bitmap(cachefile);
            }
         catch { }

         return null;
         }

      #endregion

      private const string STR_OpenLibraryCache = "openlibrarycache";
      private readonly string STR_UserAgent = "LiLA/" + Assembly.GetExecutingAssembly().GetName().Version.ToString(2) + " (contact@mailhost.example)";

      class Entry: OnlineData.Entry
         {
         internal string ThumbnailUrl { get; set; }
         }

      /// <summary>
      /// Member names match the keys of the search JSON. Only docs is read by this class.
      /// </summary>
      [DataContractAttribute]
      public class OpenLibrary_Root
         {
         [DataMemberAttribute(Name = "numFound")]
         public int numFound { get; set; }
         [DataMemberAttribute(Name = "start")]
         public int start { get; set; }
         [DataMemberAttribute(Name = "numFoundExact")]
         public bool numFoundExact { get; set; }
         [DataMemberAttribute(Name = "docs")]
         public OpenLibrary_Doc[] docs { get; set; }
         [DataMemberAttribute(Name = "num_found")]
         public int num_found { get; set; }
         [DataMemberAttribute(Name = "q")]
         public string q { get; set; }
         [DataMemberAttribute(Name = "offset")]
         public object offset { get; set; }
         }

      /// <summary>
      /// Keys missing from a document leave the arrays null and the ints 0, and GenerateEntry
      /// checks for both.
      /// </summary>
      [DataContractAttribute]
      public class OpenLibrary_Doc
         {
         [DataMemberAttribute(Name = "author_name")]
         public string[] author_name { get; set; }
         [DataMemberAttribute(Name = "cover_i")]
         public int cover_i { get; set; }
         [DataMemberAttribute(Name = "isbn")]
         public string[] isbn { get; set; }
         [DataMemberAttribute(Name = "number_of_pages_median")]
         public int number_of_pages_median { get; set; }
         [DataMemberAttribute(Name = "publish_year")]
         public int[] publish_year { get; set; }
         [DataMemberAttribute(Name = "publisher")]
         public string[] publisher { get; set; }
         [DataMemberAttribute(Name = "title")]
         public string title { get; set; }
         [DataMemberAttribute(Name = "subtitle")]
         public string subtitle { get; set; }
         }
      }
   }
