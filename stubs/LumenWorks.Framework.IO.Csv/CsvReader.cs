// Stand-in for LumenWorks.Framework.IO.Csv.CsvReader (the LumenWorks CSV reader): the members
// the data manager calls, with the parsing handed to CsvHelper.
namespace LumenWorks.Framework.IO.Csv
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;

    using CsvHelper;
    using CsvHelper.Configuration;

    public class CsvReader : IDisposable
    {
        private const char CommentChar = '#';

        private readonly TextReader reader;
        private readonly bool hasHeaders;
        private readonly CsvConfiguration configuration;
        private CsvParser parser;
        private string[] headers;
        private string[] current;
        private string[] pending;
        private int fieldCount = -1;
        private long recordIndex;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            this.reader = reader ?? throw new ArgumentNullException("reader");
            this.hasHeaders = hasHeaders;
            this.configuration = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                Delimiter = delimiter.ToString(),
                HasHeaderRecord = hasHeaders,
                TrimOptions = TrimOptions.Trim,
                IgnoreBlankLines = true,
                BadDataFound = null
            };
            this.SupportsMultiline = true;
            this.Comments = new List<string>();
        }

        /// <summary>When false a record ends at the end of its line, even inside quotes.</summary>
        public bool SupportsMultiline { get; set; }

        /// <summary>The comment lines (starting with '#') met so far, without the '#'.</summary>
        public List<string> Comments { get; private set; }

        public int FieldCount
        {
            get
            {
                this.EnsureInitialized();
                return this.fieldCount;
            }
        }

        public string this[int field]
        {
            get
            {
                if (this.current == null)
                {
                    throw new InvalidOperationException("No current record.");
                }

                if (field < 0 || field >= this.fieldCount)
                {
                    throw new ArgumentOutOfRangeException("field", field, null);
                }

                return this.current[field];
            }
        }

        public string[] GetFieldHeaders()
        {
            this.EnsureInitialized();
            return this.headers == null ? new string[0] : (string[])this.headers.Clone();
        }

        public bool ReadNextRecord()
        {
            this.EnsureInitialized();
            string[] record = this.pending ?? this.ReadRecord();
            this.pending = null;
            if (record == null)
            {
                this.current = null;
                return false;
            }

            this.recordIndex++;
            if (record.Length != this.fieldCount)
            {
                // This stub throws InvalidDataException, while LumenWorks throws
                // MalformedCsvException, or its subclass MissingFieldCsvException when fields are
                // missing.
                throw new InvalidDataException(string.Format(
                    CultureInfo.InvariantCulture,
                    "The CSV appears to be corrupt near record '{0}': it has {1} fields, {2} expected.",
                    this.recordIndex,
                    record.Length,
                    this.fieldCount));
            }

            this.current = record;
            return true;
        }

        public void Dispose()
        {
            if (this.parser != null)
            {
                this.parser.Dispose();
            }

            this.reader.Dispose();
        }

        private void EnsureInitialized()
        {
            if (this.fieldCount >= 0)
            {
                return;
            }

            string[] first = this.ReadRecord();
            if (this.hasHeaders)
            {
                this.headers = first ?? new string[0];
            }
            else
            {
                this.pending = first;
            }

            this.fieldCount = first == null ? 0 : first.Length;
        }

        // Reads the next record that is not a comment; null at the end of the data.
        private string[] ReadRecord()
        {
            while (true)
            {
                string[] record;
                string raw;
                if (this.SupportsMultiline)
                {
                    if (this.parser == null)
                    {
                        this.parser = new CsvParser(this.reader, this.configuration, true);
                    }

                    if (!this.parser.Read())
                    {
                        return null;
                    }

                    record = this.parser.Record;
                    raw = this.parser.RawRecord;
                }
                else
                {
                    raw = this.reader.ReadLine();
                    if (raw == null)
                    {
                        return null;
                    }

                    using (var lineParser = new CsvParser(new StringReader(raw), this.configuration))
                    {
                        if (!lineParser.Read())
                        {
                            continue;
                        }

                        record = lineParser.Record;
                    }
                }

                if (raw.Length > 0 && raw[0] == CommentChar)
                {
                    this.Comments.Add(raw.Substring(1).TrimEnd('\r', '\n'));
                    continue;
                }

                return record;
            }
        }
    }
}
