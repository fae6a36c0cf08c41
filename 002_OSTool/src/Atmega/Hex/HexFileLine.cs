using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Atmega.Hex
{
    /// <summary>
    /// One Intel HEX record, ":LLAAAATT" followed by LL data bytes and the checksum CC.
    /// </summary>
    public class HexFileLine
    {
        /// <summary>
        /// The values are the record-type byte TT.
        /// </summary>
        public enum LineType
        {
            Data = 0,
            EndOfFile = 1,
            ExtendedSegmentAddress = 2,
            StartSegmentAddress = 3,
            ExtendedLinearAddress = 4,
            StartLinearAddress = 5
        }

        public LineType Type { get; set; }

        /// <summary>
        /// The record's own 16-bit address; extended address records are not applied to it.
        /// </summary>
        public int Address { get; set; }

        public byte[] Data { get; set; }

        public static HexFileLine Parse(string line)
        {
            if (line.Length == 0 || line[0] != ':')
            {
                throw new FormatException("a record must start with ':'");
            }
            var bytes = new byte[(line.Length - 1) / 2];
            for (var i = 0; i < bytes.Length; i++)
            {
                var pair = line.Substring(1 + 2 * i, 2);
                if (!byte.TryParse(pair, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    throw new FormatException("'" + pair + "' is not a hex byte");
                }
            }
            // Length, two address bytes, type and checksum frame the LL data bytes.
            if (line.Length % 2 == 0 || bytes.Length < 5 || bytes.Length != bytes[0] + 5)
            {
                throw new FormatException("the record's length doesn't match its byte count");
            }
            // The checksum makes the low byte of the sum of all bytes, its own included, 0.
            if ((bytes.Sum(b => (int)b) & 0xFF) != 0)
            {
                throw new FormatException("checksum mismatch");
            }
            var data = new byte[bytes[0]];
            Array.Copy(bytes, 4, data, 0, data.Length);
            return new HexFileLine { Type = (LineType)bytes[3], Address = bytes[1] << 8 | bytes[2], Data = data };
        }

        public override string ToString()
        {
            var bytes = new List<byte> { (byte)Data.Length, (byte)(Address >> 8), (byte)Address, (byte)Type };
            bytes.AddRange(Data);
            bytes.Add((byte)(-bytes.Sum(b => (int)b) & 0xFF));
            var text = new StringBuilder(":");
            foreach (var b in bytes)
            {
                text.Append(b.ToString("X2"));
            }
            return text.ToString();
        }
    }
}
