/*
 * Exercises the XmlDatabase tables directly and the lending operations of AVDB. The selection test
 * builds an in-memory table with one field per row. The round-trip test writes XML into a fresh
 * temporary directory, reads the file back both as plain XML and through another table, and
 * deletes the directory afterwards. The lending test follows one loan from rent through prolong
 * and return to the deletion of the book, checking the lists after each step.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using XmlDatabase;
using Xunit;

namespace LiLA.Tests
{
    public class DatabaseTests : LiLATest
    {
        /// <summary>
        /// Every row gets its single value under the field name Feld.
        /// </summary>
        private static MultipleData Table(string name, params (string id, string value)[] rows)
        {
            var table = new MultipleData(name);
            foreach (var (id, value) in rows)
                table.Add(new SingleData(id) { ["Feld"] = value });
            return table;
        }

        /// <summary>
        /// Ids are sorted so the assertions do not depend on the order in which the table yields
        /// rows.
        /// </summary>
        private static string[] Ids(System.Collections.Generic.IEnumerable<SingleData> found) => found.Select(sd => sd.Id).OrderBy(i => i).ToArray();

        [Fact]
        public void SelectAppliesEachComparisonMethodAndCombinesPairsWithAnd()
        {
            var t = Table("SelectTest", ("1", "b"), ("2", "B"), ("3", "c"), ("4", ""));
            // The pairs name the field feld while the rows store Feld, and the rows still match,
            // so field names compare without regard to case.
            FieldValuePair Pair(FieldValuePairComparisonMethod m) => new FieldValuePair("feld", "b") { Comparison = m };

            Assert.Equal(new[] { "1" }, Ids(t.Select(Pair(FieldValuePairComparisonMethod.Equal))));
            Assert.Equal(new[] { "1", "2" }, Ids(t.Select(Pair(FieldValuePairComparisonMethod.EqualIgnoreCase))));
            Assert.Equal(new[] { "2", "3", "4" }, Ids(t.Select(Pair(FieldValuePairComparisonMethod.NotEqual))));
            // Smaller and Greater compare by character code: B and the empty string sort before b,
            // and c sorts after it.
            Assert.Equal(new[] { "2", "4" }, Ids(t.Select(Pair(FieldValuePairComparisonMethod.Smaller))));
            Assert.Equal(new[] { "3" }, Ids(t.Select(Pair(FieldValuePairComparisonMethod.Greater))));
            // Both pairs must hold. NotEqual leaves rows 2, 3 and 4, and Greater than the empty
            // string then drops row 4, whose value is empty.
            Assert.Equal(new[] { "2", "3" }, Ids(t.Select(Pair(FieldValuePairComparisonMethod.NotEqual), new FieldValuePair("Feld", "") { Comparison = FieldValuePairComparisonMethod.Greater })));
            // A null pair imposes no condition, so all four rows come back.
            Assert.Equal(4, t.Select((FieldValuePair)null).Count());
            // A null pairs array imposes no condition either.
            Assert.Equal(4, MultipleData.Select(null, t.Values).Count());
            // SelectFirst with null pairs yields a row rather than null.
            Assert.NotNull(MultipleData.SelectFirst((FieldValuePair[])null, t.Values));

            // With no comparison set, B finds row 2 and not row 1, whose value is a lowercase b.
            Assert.Equal("2", t.SelectFirst(new FieldValuePair("Feld", "B")).Id);
            Assert.Null(t.SelectFirst(new FieldValuePair("Feld", "x")));
        }

        [Fact]
        public void SaveWritesShortFieldsAsAttributesAndLongFieldsAsElementsAndLoadReadsThemBack()
        {
            // A fresh directory for each run keeps the saved files apart; the finally block
            // removes it.
            var dir = Path.Combine(Path.GetTempPath(), "lila-db-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            try
            {
                var t = new MultipleData("RoundTrip") { DataPath = dir };
                // Info is marked long, so it is saved as a child element. Titel stays an
                // attribute, and both names are lowercased in the XML.
                t.SetLongField("Info");
                t.Add(new SingleData("b1") { ["Titel"] = "Momo", ["Info"] = "Zeile 1\nZeile 2" });
                // A null result from Save is what this round trip expects.
                Assert.Null(t.Save("RoundTrip"));

                var item = XDocument.Load(Path.Combine(dir, "RoundTrip.xml")).Root.Element("item");
                Assert.Equal("b1", (string)item.Attribute("id"));
                Assert.Equal("Momo", (string)item.Attribute("titel"));
                Assert.Equal("Zeile 1\nZeile 2", (string)item.Element("info"));

                var back = new MultipleData("RoundTrip2") { DataPath = dir };
                // Load reads the file named RoundTrip into a table with a different name, and
                // reading Titel and Info from it finds the stored values.
                back.Load("RoundTrip", false);
                Assert.Equal("Momo", back["b1"]["Titel"]);
                Assert.Equal("Zeile 1\nZeile 2", back["b1"]["Info"]);
                // The info field was saved as an element, and after loading it is recognised as a
                // long field again.
                Assert.True(back.IsLongField("info"));
                Assert.True(back.IsDefaultField("info"));

                // An item without an id is skipped; the items after it still load.
                File.WriteAllText(Path.Combine(dir, "NoId.xml"), "<LiLA><item titel=\"Ohne\" /><item id=\"b2\" titel=\"Krabat\" /></LiLA>");
                back.Load("NoId", false);
                // Single also shows that loading NoId replaced the row b1 that was loaded before.
                Assert.Equal("Krabat", Assert.Single(back.Values)["Titel"]);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void RentReturnAndExtendKeepTheLoanListsInStep()
        {
            AVDB.AddReader("T2-R1", "Erika Muster", "", false);
            AVDB.AddBook("T2-B1", "Der kleine Prinz", "Saint-Exupéry", "", "", false);

            // The loan was made three days ago and fell due yesterday, so it is overdue at once;
            // the log names the reader.
            var rent = AVDB.RentBook("T2-B1", "T2-R1", DateTime.Now.AddDays(-3), DateTime.Now.AddDays(-1), out var log);
            Assert.Contains("Erika Muster", log);
            Assert.DoesNotContain(AVDB.AvailableBooks, b => b.Id == "T2-B1");
            Assert.Equal("T2-R1", AVDB.GetRenterOf("T2-B1").Id);
            Assert.Contains(AVDB.BookRentOverdue, r => r.Id == rent.Id);

            var until = DateTime.Now.AddDays(20);
            // Prolonging stores the new due date as a short date string in both the loan and its
            // history entry, and the loan leaves the overdue list.
            AVDB.ProlongBook(rent.Id, until, out log);
            Assert.Equal(until.ToShortDateString(), AVDB.BookRents[rent.Id]["Sollrueckgabe"]);
            Assert.DoesNotContain(AVDB.BookRentOverdue, r => r.Id == rent.Id);
            Assert.Equal(until.ToShortDateString(), AVDB.BookRentHistory.Single(r => r.Id == rent.Id)["Sollrueckgabe"]);

            // Returning frees the book, drops the loan from the current loans and stamps today's
            // short date as the return date.
            AVDB.ReturnBook(rent.Id, out log);
            Assert.Contains(AVDB.AvailableBooks, b => b.Id == "T2-B1");
            Assert.DoesNotContain(AVDB.ActualBookRents, r => r.Id == rent.Id);
            Assert.Null(AVDB.GetRenterOf("T2-B1"));
            Assert.Equal(DateTime.Now.ToShortDateString(), AVDB.BookRents[rent.Id]["Rueckgabe"]);

            // Deleting the book also removes its loan record.
            AVDB.DeleteBook("T2-B1");
            Assert.Null(AVDB.BookRents[rent.Id]);
        }

        [Fact]
        public void FilterNeedsEveryWordInSomeField()
        {
            var sd = AlterVerwalterDatabase.MakeBook("T2-F1", "Harry Potter", "Rowling", "Zauberei", "");
            // Each word must match some field, but not all the same one: harry is in the title,
            // rowling in the author.
            Assert.True(AlterVerwalterDatabase.FilterSingleData(sd, "harry rowling", false));
            Assert.False(AlterVerwalterDatabase.FilterSingleData(sd, "harry tolkien", false));
            // The id is searched only when the last argument is true.
            Assert.False(AlterVerwalterDatabase.FilterSingleData(sd, "t2-f1", false));
            Assert.True(AlterVerwalterDatabase.FilterSingleData(sd, "t2-f1", true));
        }
    }
}
