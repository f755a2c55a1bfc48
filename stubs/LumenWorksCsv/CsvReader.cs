// Stand-in for LumenWorks.Framework.IO.Csv.CsvReader (outside code, not served): the members the
// callers in 010 (CompletionStrategy.ReadPdoList) and 019 (PDO mapping views) use, reading through CsvHelper.
using System;
using System.Globalization;
using System.IO;
using CsvHelper;

namespace LumenWorks.Framework.IO.Csv
{
    /// <summary>Forward-only reader of a comma-separated file, with an optional header row.</summary>
    public class CsvReader : IDisposable
    {
        private readonly CsvParser _parser;
        private readonly bool _hasHeaders;
        private string[] _headers;
        private string[] _first;
        private string[] _record;

        public CsvReader(TextReader reader, bool hasHeaders)
        {
            _parser = new CsvParser(reader, CultureInfo.InvariantCulture);
            _hasHeaders = hasHeaders;
        }

        /// <summary>Number of fields of the header row (or of the first record without headers).</summary>
        public int FieldCount
        {
            get
            {
                ReadFirstRow();
                return (_headers ?? _first ?? new string[0]).Length;
            }
        }

        /// <summary>The header row; empty without headers.</summary>
        public string[] GetFieldHeaders()
        {
            ReadFirstRow();
            return _headers ?? new string[0];
        }

        /// <summary>Moves to the next record; false at the end of the file.</summary>
        public bool ReadNextRecord()
        {
            ReadFirstRow();
            if (_first != null)
            {
                _record = _first;
                _first = null;
                return true;
            }
            _record = _parser.Read() ? _parser.Record : null;
            return _record != null;
        }

        /// <summary>Field of the current record.</summary>
        public string this[int field] => _record[field];

        public void Dispose() => _parser.Dispose();

        private bool _firstRowRead;

        private void ReadFirstRow()
        {
            if (_firstRowRead)
                return;
            _firstRowRead = true;
            var row = _parser.Read() ? _parser.Record : null;
            if (_hasHeaders)
                _headers = row;
            else
                _first = row;
        }
    }
}
