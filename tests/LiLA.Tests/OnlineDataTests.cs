using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LiLA.Tests
{
    /// <summary>
    /// The book data services answered by a loopback web server, the rules of OnlineData and the
    /// choice among several books. Online data is locked, so the services are called directly.
    /// </summary>
    public class OnlineDataTests : LiLATest, IDisposable
    {
        /// <summary>
        /// An ISBN-13 used throughout; IsbnExtraction shows that its ISBN-10 form is 316148410X.
        /// </summary>
        const string Isbn = "9783161484100";

        /// <summary>
        /// Answers by "/host/path" (query left out); every requested URL is kept in Requests.
        /// </summary>
        static readonly Dictionary<string, byte[]> Answers = new Dictionary<string, byte[]>();
        /// <summary>
        /// Shared with the server thread. Every access locks Answers, and that one lock guards both
        /// collections.
        /// </summary>
        static readonly List<string> Requests = new List<string>();
        /// <summary>
        /// A 4×3 pixel PNG, so AssertCover can recognise a returned cover by its width of 4.
        /// </summary>
        static readonly byte[] Png = MakePng();

        static OnlineDataTests()
        {
            // Port 0 lets the operating system choose a free port. The TcpListener is stopped at
            // once, and the port is reused in the HttpListener prefix, which needs a fixed port.
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    // Blocks until a request arrives; requests are served one at a time on this
                    // background thread, which dies with the process.
                    var ctx = listener.GetContext();
                    byte[] body;
                    lock (Answers)
                    {
                        Requests.Add(ctx.Request.RawUrl);
                        // Looks up by AbsolutePath, which leaves out the query, while the log
                        // keeps RawUrl with the query. An unknown path leaves body null.
                        Answers.TryGetValue(ctx.Request.Url.AbsolutePath, out body);
                    }
                    // Unknown paths get 404 with an empty body; known paths get 200 and the stored
                    // bytes.
                    ctx.Response.StatusCode = body == null ? 404 : 200;
                    if (body != null)
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
            var creator = new Loopback(port);
            // Every host the services contact; registering the prefix makes WebRequest.Create use
            // Loopback for matching URIs.
            foreach (var prefix in new[] { "https://openlibrary.org/", "https://covers.openlibrary.org/", "http://www.librarything.com/",
                "https://www.googleapis.com/", "https://books.google.com/", "https://www.antolin.de/" })
                WebRequest.RegisterPrefix(prefix, creator);
        }

        /// <summary>
        /// Creates the redirected request for each registered prefix.
        /// </summary>
        class Loopback : IWebRequestCreate
        {
            readonly int port;
            internal Loopback(int port) { this.port = port; }
            public WebRequest Create(Uri uri) => WebRequest.CreateHttp($"http://127.0.0.1:{port}/{uri.Host}{uri.PathAndQuery}");
        }

        static byte[] MakePng()
        {
            // Encodes an empty bitmap in memory; any valid image decoder can read it back.
            using (var bmp = new Bitmap(4, 3))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        static void Answer(string path, string text) => Answer(path, Encoding.UTF8.GetBytes(text));

        /// <summary>
        /// Replaces any earlier body for the path and clears the log, so Requested()[0] after the
        /// next call is that call's first request.
        /// </summary>
        static void Answer(string path, byte[] body)
        {
            lock (Answers)
            {
                Answers[path] = body;
                Requests.Clear();
            }
        }

        /// <summary>
        /// Copies the log under the lock so the server thread can't change it while it is read.
        /// </summary>
        static string[] Requested()
        {
            lock (Answers)
                return Requests.ToArray();
        }

        /// <summary>
        /// Disposes the image after the check; a width of 4 shows it is the Png body.
        /// </summary>
        static void AssertCover(Image cover)
        {
            Assert.NotNull(cover);
            using (cover)
                Assert.Equal(4, cover.Width);
        }

        /// <summary>
        /// xUnit creates a new instance per test and disposes it afterwards, so the answers, cached
        /// covers and lists from one test cannot satisfy the next one.
        /// </summary>
        public void Dispose()
        {
            lock (Answers)
                Answers.Clear();
            foreach (var cache in new[] { "openlibrarycache", "googlecache", "librarythingcache", "antolincache" })
                if (Directory.Exists(Path.Combine(AlterVerwalterDatabase.DataPath, cache)))
                    Directory.Delete(Path.Combine(AlterVerwalterDatabase.DataPath, cache), true);
            // Removes the Antolin lists written by AntolinEntriesAndCoverFromTheList.
            foreach (var list in Directory.GetFiles(AlterVerwalterDatabase.DataPath, "*.antolin"))
                File.Delete(list);
        }

        [Fact]
        public void IsbnExtraction()
        {
            // Hyphens, spaces and the "ISBN" label are dropped and a trailing X is kept.
            Assert.Equal("316148410X", OnlineData.IsbnExtraction(" ISBN 3-16-148410-X "));
            // An ISBN-13 is found despite an eight-digit number earlier in the text.
            Assert.Equal(Isbn, OnlineData.IsbnExtraction("Band 12345678, ISBN-13: 978-3-16-148410-0"));
            // With only a partial ISBN-13 present, the eight-digit number comes back.
            Assert.Equal("12345678", OnlineData.IsbnExtraction("Band 12345678, 978-3-16"));
            // Text without a qualifying number gives null.
            Assert.Null(OnlineData.IsbnExtraction("Emil und die Detektive, 1929"));
        }

        [Fact]
        public void MergeInfoAndTheMergeDialog()
        {
            // The page word is translated, so the expected strings are built from whatever
            // language is active.
            string pages = Localization.Translation("_PAGES");
            // When one side is null or empty, the result is the other side, and an empty string
            // when both are.
            Assert.Equal("a; b", OnlineData.MergeInfo(null, "a; b"));
            Assert.Equal("a", OnlineData.MergeInfo("a", ""));
            Assert.Equal(string.Empty, OnlineData.MergeInfo("", null));
            // In this example "hamburg" is dropped as a case-insensitive duplicate, and the second
            // ISBN and page count are dropped although their values differ; only "Oetinger" is
            // appended.
            Assert.Equal($"Hamburg; ISBN 1234567; 96 {pages}; Oetinger",
                OnlineData.MergeInfo($"Hamburg; ISBN 1234567; 96 {pages}", $"hamburg; ISBN 7654321; 100 {pages}; Oetinger"));

            // The merge dialog behind the licence check: B_APPEND_DATA, then OK.
            using (var merge = new MergeOnlineData("Erich Kästner", "Emil", "Dressler"))
            {
                // Fills the private found-info box, then invokes the two private click handlers in
                // order, as clicking append and then OK would.
                Field<TextBox>(merge, "textBoxFoundInfo").Text = "dressler; Oetinger";
                foreach (var handler in new[] { "buttonAppendData_Click", "buttonOK_Click" })
                    typeof(MergeOnlineData).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(merge, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, merge.DialogResult);
                Assert.Equal("Erich Kästner", merge.Author);
                Assert.Equal("Emil", merge.Title);
                // "dressler" matches the existing "Dressler" without regard to case, so only
                // "Oetinger" is added.
                Assert.Equal("Dressler; Oetinger", merge.Info);
            }
        }

        [Fact]
        public void OpenLibraryEntriesAndCover()
        {
            // Two documents: only the second carries the searched ISBN and cover id 123.
            Answer("/openlibrary.org/search.json", "{\"numFound\":2,\"docs\":[" +
                "{\"title\":\"Other\",\"author_name\":[\"X\"],\"isbn\":[\"1111111111\"]}," +
                "{\"title\":\"Emil\",\"subtitle\":\"und die Detektive\",\"author_name\":[\"Erich Kästner\",\"Walter Trier\"],\"publish_year\":[1929,1930]," +
                "\"publisher\":[\"Dressler\"],\"number_of_pages_median\":176,\"cover_i\":123,\"isbn\":[\"3791530125\",\"" + Isbn + "\"]}]}");
            Answer("/covers.openlibrary.org/b/id/123-M.jpg", Png);
            var service = new OpenLibraryService();

            // With an ISBN in the query, only the document listing that ISBN is returned.
            var entry = Assert.Single(service.GetEntries("ISBN " + Isbn));
            // The whole query goes into q with its space percent-encoded.
            Assert.Contains("q=ISBN%20" + Isbn, Requested()[0]);
            Assert.Equal("Erich Kästner; Walter Trier", entry.Autor);
            Assert.Equal("Emil", entry.Titel);
            // Info joins subtitle, median page count, first publish year, first publisher and
            // every ISBN with "; ".
            Assert.Equal($"und die Detektive; 176 {Localization.Translation("_PAGES")}; 1929; Dressler; ISBN 3791530125; ISBN {Isbn}", entry.Info);
            // Isbn is the document's first ISBN, not the one searched for.
            Assert.Equal("3791530125", entry.Isbn);
            Assert.Equal("Open Library", entry.Service);
            // Without an ISBN every document comes back.
            Assert.Equal(2, service.GetEntries("Emil").Count());

            // The cover is fetched through the search result's cover id and saved in
            // openlibrarycache as "o" plus the ISBN plus ".jpg".
            AssertCover(service.Cover(Isbn));
            Assert.True(File.Exists(Path.Combine(AlterVerwalterDatabase.DataPath, "openlibrarycache", "o" + Isbn + ".jpg")));
            // A search without documents gives no cover.
            Answer("/openlibrary.org/search.json", "{\"numFound\":0,\"docs\":[]}");
            Assert.Null(service.Cover("3000000000"));
        }

        [Fact]
        public void LibraryThingEntriesAndCover()
        {
            Answer("/www.librarything.com/services/rest/1.1/", "<?xml version=\"1.0\"?><response stat=\"ok\"><ltml><item><author>Erich Kästner</author>" +
                "<commonknowledge><fieldList>" +
                "<field type=\"21\"><versionList><version><factList><fact>Emil und die Detektive</fact></factList></version></versionList></field>" +
                "<field type=\"41\"><versionList><version><factList><fact>Emil</fact></factList></version></versionList></field>" +
                "<field type=\"16\"><versionList><version><factList><fact>Berlin</fact></factList></version></versionList></field>" +
                "</fieldList></commonknowledge></item></ltml></response>");
            var service = new LibraryThingService();

            var entry = Assert.Single(service.GetEntries(Isbn));
            // The ISBN goes in the isbn query parameter.
            Assert.Contains("isbn=" + Isbn, Requested()[0]);
            Assert.Equal("Erich Kästner", entry.Autor);
            Assert.Equal("Emil und die Detektive", entry.Titel);
            Assert.Equal($"ISBN {Isbn}; Berlin", entry.Info);
            Assert.Equal("LibraryThing", entry.Service);
            // The ISBN found in the query is the one asked for and kept, not the query.
            entry = Assert.Single(service.GetEntries("ISBN 978-3-16-148410-0"));
            // The hyphenated ISBN is sent as bare digits.
            Assert.Contains("isbn=" + Isbn, Requested()[0]);
            Assert.Equal(Isbn, entry.Isbn);
            Assert.Equal($"ISBN {Isbn}; Berlin", entry.Info);
            // A title is not searched, and a failed answer gives nothing.
            Assert.Empty(service.GetEntries("Emil"));
            Answer("/www.librarything.com/services/rest/1.1/", "<response stat=\"fail\"/>");
            // A response with stat="fail" gives no entries.
            Assert.Empty(service.GetEntries(Isbn));

            // Covers come only from the cache folder.
            Assert.Null(service.Cover(Isbn));
            // Once a file named "l" plus the ISBN plus ".jpg" is in the cache folder, the cover is
            // read from it.
            Directory.CreateDirectory(Path.Combine(AlterVerwalterDatabase.DataPath, "librarythingcache"));
            File.WriteAllBytes(Path.Combine(AlterVerwalterDatabase.DataPath, "librarythingcache", "l" + Isbn + ".jpg"), Png);
            AssertCover(service.Cover(Isbn));
        }

        [Fact]
        public void GoogleEntriesAndCover()
        {
            // One volume with an ISBN-13 identifier, an OTHER identifier and a thumbnail link.
            Answer("/www.googleapis.com/books/v1/volumes", "{\"kind\":\"books#volumes\",\"totalItems\":1,\"items\":[{\"volumeInfo\":{" +
                "\"title\":\"Emil und die Detektive\",\"subtitle\":\"Ein Roman für Kinder\",\"authors\":[\"Erich Kästner\"],\"publisher\":\"Dressler\"," +
                "\"publishedDate\":\"2005-03-01\",\"pageCount\":176,\"industryIdentifiers\":[{\"type\":\"ISBN_13\",\"identifier\":\"" + Isbn + "\"}," +
                "{\"type\":\"OTHER\",\"identifier\":\"OCLC:1234567\"}],\"imageLinks\":{\"thumbnail\":\"https://books.google.com/books/content?id=abc\"}}}]}");
            Answer("/books.google.com/books/content", Png);
            var service = new GoogleService();

            var entry = Assert.Single(service.GetEntries("ISBN 978-3-16-148410-0"));
            // An ISBN in the query becomes an isbn: search with the bare digits.
            Assert.EndsWith("?q=isbn:" + Isbn, Requested().Last());
            Assert.Equal("Erich Kästner", entry.Autor);
            Assert.Equal("Emil und die Detektive", entry.Titel);
            // Only the year of publishedDate appears, and the OTHER identifier is left out.
            Assert.Equal($"Ein Roman für Kinder; 176 {Localization.Translation("_PAGES")}; 2005; Dressler; ISBN {Isbn}", entry.Info);
            // The entry's Isbn comes from the ISBN_13 identifier.
            Assert.Equal(Isbn, entry.Isbn);
            Assert.Equal("Google", entry.Service);
            Assert.Single(service.GetEntries("Emil Kästner"));
            // A text query is sent unchanged, percent-encoded as UTF-8.
            Assert.EndsWith("?q=Emil%20K%C3%A4stner", Requested().Last());

            // The cover is downloaded from the thumbnail link and cached as "g" plus the ISBN plus
            // ".jpg".
            AssertCover(service.Cover(Isbn));
            Assert.True(File.Exists(Path.Combine(AlterVerwalterDatabase.DataPath, "googlecache", "g" + Isbn + ".jpg")));
            // A search without hits has no items.
            Answer("/www.googleapis.com/books/v1/volumes", "{\"kind\":\"books#volumes\",\"totalItems\":0}");
            // A response without items gives no entries and no cover.
            Assert.Empty(service.GetEntries("3000000000"));
            Assert.Null(service.Cover("3000000000"));
        }

        [Fact]
        public void AntolinEntriesAndCoverFromTheList()
        {
            // Today's list, named in yy-MM-dd form, is written to the data path before
            // DownloadAsync, whose result the loop below waits for in CsvData. Rows 11 and 12 are
            // the same book, row 13 has no publisher, and row 14 has only an ISBN-10.
            File.WriteAllText(Path.Combine(AlterVerwalterDatabase.DataPath, DateTime.Now.ToString("yy-MM-dd") + ".antolin"),
                "Book_ID;ISBN;ISBN13;Autor;Titel;Verlag;Klasse\n" +
                "11;3791530125;" + Isbn + ";Erich Kästner;Emil und die Detektive;Dressler;3\n" +
                "12;3791530125;" + Isbn + ";Erich Kästner;Emil und die Detektive;Dressler;3\n" +
                "13;;" + Isbn + ";Erich Kästner;Emil und die Detektive;;3\n" +
                "14;316148410X;;Astrid Lindgren;Pippi Langstrumpf;Oetinger;2\n", Encoding.UTF8);
            Antolin.DownloadAsync();
            // Polls up to 100 times at 50 ms, about five seconds, and then goes on either way.
            for (int i = 0; i < 100 && Antolin.CsvData == null; i++)
                Thread.Sleep(50);
            // The cover path uses the Book_ID of the matching row, 11.
            Answer("/www.antolin.de/covers/11.jpg", Png);
            var service = new AntolinService();

            // The same book twice counts once; a row without publisher is left out.
            var entry = Assert.Single(service.GetEntries(Isbn));
            Assert.Equal("Erich Kästner", entry.Autor);
            Assert.Equal("Emil und die Detektive", entry.Titel);
            // Info is the publisher, the ISBN-13, then the translated grade label followed
            // directly by the Klasse value.
            Assert.Equal($"Dressler; ISBN {Isbn}; {Localization.Translation("_ANTOLIN_GRADE")}3", entry.Info);
            Assert.Equal("Antolin", entry.Service);
            // An ISBN-10 matches the ISBN column.
            Assert.Equal("Pippi Langstrumpf", Assert.Single(service.GetEntries("316148410X")).Titel);
            // Without an exact ISBN the titles are searched.
            Assert.Contains(service.GetEntries("pippi langstrumpf"), e => e.Titel == "Pippi Langstrumpf");

            AssertCover(service.Cover(Isbn));
            // The cover is cached as "a" plus the Book_ID plus ".jpg".
            Assert.True(File.Exists(Path.Combine(AlterVerwalterDatabase.DataPath, "antolincache", "a11.jpg")));
            // No answer is stored for book 14, so the 404 gives a null cover.
            Assert.Null(service.Cover("316148410X"));
        }

        [Fact]
        public void MultipleBooksFoundReturnsTheChosenEntry()
        {
            var entries = new List<OnlineData.Entry>
            {
                new OnlineData.Entry { Autor = "A", Titel = "Eins", Info = "i1", Service = "Google" },
                new OnlineData.Entry { Autor = "B", Titel = "Zwei", Info = "i2", Service = "Antolin" },
            };
            // With true the list gets a fourth column showing each entry's service.
            using (var mb = new MultipleBooksFound(entries, true))
            {
                Ui.WhenShown<MultipleBooksFound>(f =>
                {
                    var list = Field<ListView>(f, "listView1");
                    Assert.Equal(4, list.Columns.Count);
                    Assert.Equal("Antolin", list.Items[1].SubItems[3].Text);
                    // Selects the second row, then clicks select.
                    list.Items[1].Selected = true;
                    Field<Button>(f, "buttonSelect").PerformClick();
                });
                // ShowDialog blocks until the WhenShown handler has closed the dialog.
                Assert.Equal(DialogResult.OK, mb.ShowDialog());
                // The selected entry is the same object that was passed in.
                Assert.Same(entries[1], mb.SelectedItem);
            }
            using (var mb = new MultipleBooksFound(entries, false))
            {
                Ui.WhenShown<MultipleBooksFound>(f =>
                {
                    Assert.Equal(3, Field<ListView>(f, "listView1").Columns.Count);
                    // The first entry is preselected; a double click takes it.
                    typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(Field<ListView>(f, "listView1"), new object[] { EventArgs.Empty });
                });
                Assert.Equal(DialogResult.OK, mb.ShowDialog());
                Assert.Same(entries[0], mb.SelectedItem);
            }
            using (var mb = new MultipleBooksFound(entries, false))
            {
                // Cancel closes without a selection.
                Ui.WhenShown<MultipleBooksFound>(f => Field<Button>(f, "buttonCancel").PerformClick());
                Assert.Equal(DialogResult.Cancel, mb.ShowDialog());
                Assert.Null(mb.SelectedItem);
            }
        }

        [Fact]
        public void BusyOverlayShowsOnItsOwnThreadAndCloses()
        {
            using (var form = new Form())
            {
                // Shown first so the overlay has a window on screen to belong to.
                form.Show();
                // Returns the thread that runs the overlay window.
                var thread = BusyOverlay.DisplayBusyOverlay(form);
                Assert.True(thread.IsAlive);
                // Polls up to 100 times at 20 ms for the overlay's window to become visible.
                for (int i = 0; i < 100 && !OpenForms().Any(f => f.GetType().Name == "BusyForm" && f.Visible); i++)
                    Thread.Sleep(20);
                Assert.Contains(OpenForms(), f => f.GetType().Name == "BusyForm" && f.Visible);
                // CloseBusyOverlay returns only after the thread has ended, as the next assertion
                // checks.
                BusyOverlay.CloseBusyOverlay(thread);
                Assert.False(thread.IsAlive);
                // Closed at once, before its window had a chance to show.
                thread = BusyOverlay.DisplayBusyOverlay(form);
                BusyOverlay.CloseBusyOverlay(thread);
                Assert.False(thread.IsAlive);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>().ToArray(), f => f.GetType().Name == "BusyForm");
            }
        }

        /// <summary>
        /// The open windows; the overlay's thread may add its window while they are read.
        /// </summary>
        static Form[] OpenForms()
        {
            try
            {
                // The collection throws InvalidOperationException if another thread adds a window
                // while it is enumerated.
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                // Waits 20 ms and retries, recursively, until one read succeeds.
                Thread.Sleep(20);
                return OpenForms();
            }
        }

        /// <summary>
        /// Reads a private instance field by name, such as a control on a form; if the name is
        /// wrong, GetField returns null and the call throws NullReferenceException.
        /// </summary>
        internal static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
    }
}
