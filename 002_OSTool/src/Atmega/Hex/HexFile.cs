/*
 * Reads text records into HexFileLine objects, flattens the data records into one byte image, and
 * writes the records back out as text. Load and LoadString both pass a TextReader to Parse, which
 * skips blank lines and turns any failure into a HexFileException that carries the line counter.
 * CodeSize is the highest end address of any data record. GetCode allocates that many bytes and
 * copies each data record to its Address offset, so gaps stay zero. Save writes each record's
 * ToString on its own line, in list order.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Atmega.Hex
{
    public class HexFile
    {
        /// <summary>
        /// Returns the live list rather than a copy, so Parse adds records through it and any
        /// caller's edits show up in CodeSize, GetCode and Save.
        /// </summary>
        public List<HexFileLine> Lines { get { return _lines; } }

        public int CodeSize
        {
            get
            {
                var codeSize = 0;
                foreach (var line in _lines)
                {
                    if (line.Type == HexFileLine.LineType.Data)
                    {
                        // A record ends at Address + Data.Length. A 16-byte record at address 32
                        // ends at 48, so the image is at least 48 bytes. Non-data records are
                        // ignored, and a file with no data records gives 0.
                        codeSize = Math.Max(codeSize, line.Address + line.Data.Length);
                    }
                }
                return codeSize;
            }
        }

        public byte[] GetCode()
        {
            var code = new byte[CodeSize];
            foreach (var line in _lines)
            {
                if (line.Type == HexFileLine.LineType.Data)
                {
                    for (var j = 0; j < line.Data.Length; j++)
                    {
                        // Records are copied in list order, so where two records cover the same
                        // address the later one's byte wins.
                        code[line.Address + j] = line.Data[j];
                    }
                }
            }
            return code;
        }

        public static HexFile Load(string path)
        {
            // FileShare.ReadWrite lets the file open even while another handle has it open for
            // writing.
            using (var file = System.IO.File.Open(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
            {
                var reader = new StreamReader(file);
                return Parse(reader);
            }
        }
        public static HexFile LoadString(string Data)
        {
            var reader = new StringReader(Data);
            return Parse(reader);
        }
        public static HexFile Parse(TextReader reader)
        {
            var ret = new HexFile();
            // The counter starts at 1 and also advances on blank lines, so the number in the error
            // message is the physical line in the text.
            int lineNUmber = 1;
            try
            {
                while (reader.Peek() != -1)
                {
                    var line = reader.ReadLine();
                    if (string.IsNullOrWhiteSpace(line))
                    {
                        // Skip empty lines
                    }
                    else
                    {
                        var record = HexFileLine.Parse(line);
                        ret.Lines.Add(record);
                    }
                    lineNUmber++;
                }
            }
            catch (Exception e)
            {
                // Only the message of the caught exception is carried into the HexFileException;
                // its type is not kept.
                throw new HexFileException("couldn't parse line " + lineNUmber + ". " + e.Message);
            }
            return ret;
        }

        public void Save(string hexName)
        {
            // Passing false for append means an existing file is overwritten.
            using (var writer = new StreamWriter(hexName, false))
            {
                Save(writer);
            }
        }

        /// <summary>
        /// This overload neither flushes nor closes the writer; the path overload does both by
        /// disposing it.
        /// </summary>
        public void Save(StreamWriter writer)
        {
            foreach (var line in Lines)
            {
                writer.WriteLine(line.ToString());
            }
        }

        private readonly List<HexFileLine> _lines = new List<HexFileLine>();
    }
}
