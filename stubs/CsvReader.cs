// Stand-in for the CSV library that LiLA/CsvReader.cs and ImportDialog read files with; no package
// registry serves it. Only the members they call: records of fields split at the delimiter, with
// quoted fields, doubled quotes, and delimiters and line breaks inside quotes. Empty lines are
// skipped; a record whose field count differs from the first one's is malformed and throws.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Csv
{
    public class CsvReader : IDisposable
    {
        private readonly TextReader _Reader;
        private readonly char _Delimiter;
        private List<string> _Next;
        private List<string> _Current;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            _Reader = reader;
            _Delimiter = delimiter;
            _Next = ReadRecord();
            if (hasHeaders && _Next != null)
                _Next = ReadRecord();
            FieldCount = _Next == null ? 0 : _Next.Count;
        }

        /// <summary>
        /// The number of fields of the first record.
        /// </summary>
        public int FieldCount { get; private set; }

        public bool ReadNextRecord()
        {
            _Current = _Next;
            if (_Current == null)
                return false;
            if (_Current.Count != FieldCount)
                throw new InvalidDataException(string.Format("The record has {0} fields where {1} were expected.", _Current.Count, FieldCount));
            _Next = ReadRecord();
            return true;
        }

        public string this[int field]
        {
            get { return _Current[field]; }
        }

        private List<string> ReadRecord()
        {
            int c = _Reader.Read();
            while (c == '\r' || c == '\n')
                c = _Reader.Read();
            if (c == -1)
                return null;
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (; c != -1; c = _Reader.Read())
            {
                char ch = (char)c;
                if (quoted)
                {
                    if (ch != '"')
                        field.Append(ch);
                    else if (_Reader.Peek() == '"')
                        field.Append((char)_Reader.Read());
                    else
                        quoted = false;
                }
                else if (ch == '"')
                    quoted = true;
                else if (ch == _Delimiter)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && _Reader.Peek() == '\n')
                        _Reader.Read();
                    break;
                }
                else
                    field.Append(ch);
            }
            fields.Add(field.ToString());
            return fields;
        }

        public void Dispose()
        {
            _Reader.Dispose();
        }
    }
}
