/*
 * Checks three helpers, one per test: CsvReader on a file with quoting, TextFileEncodingDetector
 * on the same text in three encodings, and the shared AcceleratorKeys table. Each test cleans up
 * what it creates, either by deleting its temp file or by removing the key it added.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace LiLA.Tests
{
    public class HelperTypeTests : LiLATest
    {
        [Fact]
        public void CsvReaderReadsQuotedFieldsWithDelimitersQuotesAndLineBreaks()
        {
            var file = Path.GetTempFileName();
            try
            {
                // Row one ends in CRLF and row two in LF. A quoted field keeps the delimiter, a
                // doubled quote becomes one quote, and a line break inside quotes stays part of
                // the field.
                File.WriteAllText(file, "1;\"Momo; ein Roman\";\"Ende\"\r\n2;\"Sag \"\"Hallo\"\"\";\"zwei\nZeilen\"\n", Encoding.UTF8);
                var rows = new CsvReader(file, ';', Encoding.UTF8);
                Assert.Equal(2, rows.Count);
                Assert.Equal(new[] { "1", "Momo; ein Roman", "Ende" }, rows[0]);
                Assert.Equal(new[] { "2", "Sag \"Hallo\"", "zwei\nZeilen" }, rows[1]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EncodingComesFromTheByteOrderMarkElseUtf8ElseTheDefault()
        {
            var file = Path.GetTempFileName();
            var fallback = Encoding.GetEncoding(1252);
            try
            {
                // Little-endian UTF-16 with a byte order mark, recognised from the mark.
                File.WriteAllText(file, "Bücher", new UnicodeEncoding(false, true));
                Assert.Equal(Encoding.Unicode, TextFileEncodingDetector.DetectTextFileEncoding(file, fallback));
                // Without a mark, the two bytes of ü form valid UTF-8, so UTF-8 is chosen.
                File.WriteAllText(file, "Bücher", new UTF8Encoding(false));
                Assert.Equal(Encoding.UTF8, TextFileEncodingDetector.DetectTextFileEncoding(file, fallback));
                // In code page 1252, ü is a single byte that is not valid UTF-8, so the fallback
                // is returned.
                File.WriteAllText(file, "Bücher", fallback);
                Assert.Equal(fallback, TextFileEncodingDetector.DetectTextFileEncoding(file, fallback));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AcceleratorKeysRunTheHandlerOfTheirKeyOnly()
        {
            int calls = 0;
            // Accelerators is a shared table; the finally block removes F9 so other tests do not
            // see it.
            AcceleratorKeys.Accelerators[Keys.F9] = (s, e) => calls++;
            try
            {
                var msg = new Message();
                // ProcessCmdKey returns true and runs the handler only for a registered key. F8
                // has no handler, so calls stays at 1.
                Assert.True(AcceleratorKeys.ProcessCmdKey(ref msg, Keys.F9));
                Assert.False(AcceleratorKeys.ProcessCmdKey(ref msg, Keys.F8));
                Assert.Equal(1, calls);
            }
            finally
            {
                AcceleratorKeys.Accelerators.Remove(Keys.F9);
            }
        }
    }
}
