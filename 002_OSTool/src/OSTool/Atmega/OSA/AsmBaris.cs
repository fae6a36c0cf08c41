/*
 * Holds one source line for the assembler: its line number and program counter, the typed text and
 * its split pieces, the decoded instruction or directive with its hex output and byte count, any
 * label, and any syntax, value or warning message. ToString shows only the line number.
 */
using System;
using System.Collections.Generic;

namespace OSTool.Atmega.OSA
{
    public class AsmBaris
    {
        // Pasangan Baris dan nomor Code
        public int LineNumber { get; set; }
        public int ProgramCounter { get; set; }

        // Text : Kode assembly yang di ketikkan
        public string Text { get; set; }

        public List<string> Pecahan_Kode { get; set; }
        
        // Bagian Hasil Penerjemahan
        public Penerjemah.INSTRUKSI Instruksi { get; set; }
        public Penerjemah.DIRECTIVE Pemandu { get; set; }
        public string HexCode { get; set; }
        public int JumlahByteHexCode { get; set; }
        public string Label { get; set; }
        public string Data_kedua_tanpa_spasi { get; set; }

        // Exception
        public string Error_syntax { get; set; }
        public string Error_value { get; set; }
        public string Warning_value { get; set; }

        public override string ToString()
        {
            return LineNumber.ToString();
        }
    }
}
