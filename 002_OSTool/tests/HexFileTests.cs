/*
 * Checks HexFile against three well-formed Intel HEX records and several malformed ones. The
 * records cover parsing, the code image built from record addresses, error messages that carry the
 * line number, and a save-and-reload round trip. Each checksum is 0x100 minus the low byte of the
 * other bytes' sum; for the first record, 04+01+02+03+04 is 0x0E, which gives F2.
 */
using System;
using System.IO;
using System.Linq;
using Atmega.Hex;
using Xunit;

namespace OSTool.Tests
{
    public class HexFileTests
    {
        private static readonly string[] Records = { ":0400000001020304F2", ":020008000FEFF8", ":00000001FF" };

        [Fact]
        public void LoadStringBuildsTheCodeImageWithGapsLeftZero()
        {
            var hex = HexFile.LoadString(string.Join("\n", Records));

            Assert.Equal(new[] { HexFileLine.LineType.Data, HexFileLine.LineType.Data, HexFileLine.LineType.EndOfFile }, hex.Lines.Select(l => l.Type).ToArray());
            // The second record sits at address 8 and holds two bytes, so the image ends at 10.
            // Bytes 4 to 7 are not covered by any record and are expected to read as zero.
            Assert.Equal(new[] { 0, 8, 0 }, hex.Lines.Select(l => l.Address));
            Assert.Equal(10, hex.CodeSize);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 0, 0, 0, 0, 0x0F, 0xEF }, hex.GetCode());
        }

        [Fact]
        public void BadChecksumIsRefusedWithItsLineNumber()
        {
            var e = Assert.Throws<HexFileException>(() => HexFile.LoadString("\n:0400000001020304F3\n"));

            Assert.Equal("couldn't parse line 2. checksum mismatch", e.Message);
        }

        [Fact]
        public void RecordsThatAreNotIntelHexAreRefused()
        {
            Assert.Contains("':'", Assert.Throws<HexFileException>(() => HexFile.LoadString("0400000001020304F2")).Message);
            Assert.Contains("'G4'", Assert.Throws<HexFileException>(() => HexFile.LoadString(":04000000010203G4F2")).Message);
            // LL says 5 but only four data bytes follow. The byte count fails before the checksum
            // is looked at.
            Assert.Contains("length", Assert.Throws<HexFileException>(() => HexFile.LoadString(":0500000001020304F1")).Message);
            // 18 characters is even; the odd trailing F is never read as a byte, and the parity
            // test rejects the record.
            Assert.Contains("length", Assert.Throws<HexFileException>(() => HexFile.LoadString(":0400000001020304F")).Message);
        }

        [Fact]
        public void SaveWritesAFileThatLoadsBackIdentically()
        {
            var path = Path.GetTempFileName();
            try
            {
                HexFile.LoadString(string.Join("\n", Records)).Save(path);
                var back = HexFile.Load(path);

                // HexFileLine.ToString recomputes the checksum and writes uppercase X2. The
                // uppercase records therefore come back character for character.
                Assert.Equal(Records, File.ReadAllLines(path));
                Assert.Equal(Records, back.Lines.Select(l => l.ToString()));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
