/*
 * Tests Penerjemah's operand checkers, which return a message together with two values. Word
 * classifiers, label lookup against RawDataPerbaris, and the bit-field helpers are tested as well.
 * Tests that read KamusEQU or RawDataPerbaris fill them first and clear them afterwards, because
 * the tables are static and shared.
 */
using System;
using System.Linq;
using OSTool.Atmega.OSA;
using Xunit;

namespace OSTool.Tests
{
    public class PenerjemahTests
    {
        /// <summary>
        /// An empty message marks success. Item2 and Item3 hold the operand values in the checker's
        /// own order.
        /// </summary>
        private static Tuple<string, int, int> Ok(int second, int third)
        {
            return new Tuple<string, int, int>(string.Empty, second, third);
        }

        /// <summary>
        /// A failed check is expected to carry zeros alongside its message.
        /// </summary>
        private static Tuple<string, int, int> Error(string message)
        {
            return new Tuple<string, int, int>(message, 0, 0);
        }

        [Fact]
        public void WordsAreRecognisedAsDirectiveMnemonicOrLabel()
        {
            // A directive needs its leading dot; without it the word is LAIN.
            Assert.Equal(Penerjemah.DIRECTIVE.EQU, Penerjemah.cari_DIRECTIVE(".EQU"));
            Assert.Equal(Penerjemah.DIRECTIVE.LAIN, Penerjemah.cari_DIRECTIVE("EQU"));
            Assert.Equal(Penerjemah.INSTRUKSI.LDI, Penerjemah.cari_INSTRUKSI("LDI"));
            Assert.Equal(Penerjemah.INSTRUKSI.LAIN, Penerjemah.cari_INSTRUKSI("LDX"));
            // A label needs a trailing colon and a name that does not start with a digit. An empty
            // name is refused as well.
            Assert.Equal("loop", Penerjemah.Cari_Label("loop:"));
            Assert.Equal(string.Empty, Penerjemah.Cari_Label("loop"));
            Assert.Equal(string.Empty, Penerjemah.Cari_Label("1a:"));
            Assert.Equal(string.Empty, Penerjemah.Cari_Label(":"));
        }

        [Fact]
        public void ImmediateFormTakesAnUpperRegisterAndAByte()
        {
            // $1F is read as hex, 31. R5 is below the 16 to 31 range. A bare 16 is a value, not a
            // register name.
            Assert.Equal(Ok(16, 31), Penerjemah.Cek_Rd1631_K0255("R16,$1F"));
            Assert.Equal(Error("Data Register harus dalam kisaran (16 s/d 31)"), Penerjemah.Cek_Rd1631_K0255("R5,1"));
            Assert.Equal(Error("Data Pertama harusn nama register (bukan nilai)"), Penerjemah.Cek_Rd1631_K0255("16,1"));
            Assert.Equal(Error("Jumlah data tidak sesuai"), Penerjemah.Cek_Rd1631_K0255("R16,1,2"));
        }

        [Fact]
        public void DisplacementQHasSixBitsInBothOperandOrders()
        {
            // Q runs from 0 to 63. Both operand orders encode Z+45 to the same value.
            Assert.Equal(Ok(0, 41989), Penerjemah.Cek_Rd031_YZ_Q("R0,Z+45"));
            Assert.Equal(Ok(0, 44047), Penerjemah.Cek_Rd031_YZ_Q("R0,Y+63"));
            Assert.Equal(Error("Data Konstanta Q harus dalam kisaran (0 s/d 63)"), Penerjemah.Cek_Rd031_YZ_Q("R0,Y+64"));
            Assert.Equal(Ok(0, 41989), Penerjemah.Cek_YZ_Q_Rd031("Z+45,R0"));
            Assert.Equal(Error("Data Konstanta Q harus dalam kisaran (0 s/d 63)"), Penerjemah.Cek_YZ_Q_Rd031("Y+64,R0"));
        }

        [Fact]
        public void ConstantsAreHexOnlyAfterTheirPrefixElseEquNames()
        {
            // A and FACE would read as hex digits. Because hex needs a $ or 0X prefix, they
            // resolve as EQU names instead, to 5 and 9.
            Penerjemah.KamusEQU.Clear();
            Penerjemah.KamusEQU.Add("A", 5);
            Penerjemah.KamusEQU.Add("FACE", 9);

            Assert.Equal(Ok(0, 5), Penerjemah.Cek_K("A"));
            Assert.Equal(Ok(0, 9), Penerjemah.Cek_K("FACE"));
            Assert.Equal(Ok(0, 31), Penerjemah.Cek_K("0X1F"));
            Assert.Equal(Ok(1, 5), Penerjemah.Cek_Rd031_K063("R1,A"));
            // The values come back in operand order, constant first here.
            Assert.Equal(Ok(9, 1), Penerjemah.Cek_K063_Rd031("FACE,R1"));
            Assert.Equal(Ok(24, 5), Penerjemah.Cek_Rd_Rd_K("R24,A"));
            Penerjemah.KamusEQU.Clear();
        }

        [Fact]
        public void AnEmptyConstantIsAnErrorNotACrash()
        {
            // An empty constant gives an error tuple instead of an exception.
            Assert.Equal(Error("Data Konstanta tidak benar"), Penerjemah.Cek_Rd031_K063("R1,"));
            Assert.Equal(Error("Data Konstanta tidak benar"), Penerjemah.Cek_K063_Rd031(",R1"));
            Assert.Equal(Error("Data Konstanta tidak benar"), Penerjemah.Cek_Rd031_K0255("R1,"));
            Assert.Equal(Error("Data Konstanta tidak benar"), Penerjemah.Cek_Rd_Rd_K("R24,"));
            Assert.Equal(Error("Data Konstanta Q tidak benar"), Penerjemah.Cek_Rd031_YZ_Q("R0,Y+"));
        }

        [Fact]
        public void PointerAndRegisterPairForms()
        {
            Assert.Equal(Ok(1, 36877), Penerjemah.Cek_Rd031_XYZ("R1,X+"));
            Assert.Equal(Error("Harus menggunakan pointer X,Y atau Z"), Penerjemah.Cek_Rd031_XYZ("R1,W"));
            // Z stands for register 30 in the pair form. Both registers must be even.
            Assert.Equal(Ok(24, 30), Penerjemah.Cek_Rd_Rd_Rs_Rs("R24,Z"));
            Assert.Equal(Error("Data Register Tujuan harus bilangan genap dari 0 sampai 30"), Penerjemah.Cek_Rd_Rd_Rs_Rs("R25,R30"));
            Assert.Equal(Error("Data Register Asal harus bilangan genap dari 0 sampai 30"), Penerjemah.Cek_Rd_Rd_Rs_Rs("R24,R31"));
        }

        [Fact]
        public void LabelsResolveToTheirProgramCounter()
        {
            // Only the rows with a Label matter. Cek_Label returns the ProgramCounter of the
            // matching row, so loop gives 12.
            Penerjemah.RawDataPerbaris.Clear();
            Penerjemah.RawDataPerbaris.Add(new AsmBaris { LineNumber = 1, ProgramCounter = 0 });
            Penerjemah.RawDataPerbaris.Add(new AsmBaris { LineNumber = 2, ProgramCounter = 4, Label = "start" });
            Penerjemah.RawDataPerbaris.Add(new AsmBaris { LineNumber = 3, ProgramCounter = 12, Label = "loop" });

            Assert.Equal(Ok(0, 12), Penerjemah.Cek_Label("loop"));
            Assert.Equal(Error("Tidak ada Label ditemukan"), Penerjemah.Cek_Label("end"));
            // The closer counts forms, showing that the lookup itself shows no message box.
            using (var closer = new MessageBoxCloser())
            {
                Assert.Equal(Ok(3, 12), Penerjemah.Cek_b07_Label("3,loop"));
                Assert.Equal(Error("Tidak ada Label ditemukan"), Penerjemah.Cek_b07_Label("3,end"));
                // The bit number must be 0 to 7, so 8 is refused even though loop exists.
                Assert.Equal(Error("Data Konstanta harus kisaran 0 s/d 7"), Penerjemah.Cek_b07_Label("8,loop"));
                // The search through the lines shows no message box.
                Assert.Equal(0, closer.Closed);
            }
            Penerjemah.RawDataPerbaris.Clear();
        }

        [Fact]
        public void OperandFieldsAreEncoded()
        {
            // 272 is 17*16. 513 is 0x201, with 17's high bit at bit 9 and its low four bits 0001
            // at bit 0.
            Assert.Equal(272, Penerjemah.destRindex(17, 0, 31));
            Assert.Equal(513, Penerjemah.srcRindex(17, 0, 31));
            // Registers outside the given range, such as 32 for 0 to 31 or 15 for 16 to 31, throw.
            Assert.Throws<ArgumentOutOfRangeException>(() => Penerjemah.destRindex(32, 0, 31));
            Assert.Throws<ArgumentOutOfRangeException>(() => Penerjemah.srcRindex(15, 16, 31));
            Assert.Throws<ArgumentOutOfRangeException>(() => Penerjemah.constValue(256, 0, 255));
            // In 7-bit two's complement, -3 is 128-3 = 125 and -64 is 64. The range is -64 to 63,
            // so 64 and -65 throw.
            Assert.Equal(125, Penerjemah.fitTwoC(-3, 7));
            Assert.Equal(64, Penerjemah.fitTwoC(-64, 7));
            Assert.Equal(63, Penerjemah.fitTwoC(63, 7));
            Assert.Throws<ArgumentOutOfRangeException>(() => Penerjemah.fitTwoC(64, 7));
            Assert.Throws<ArgumentOutOfRangeException>(() => Penerjemah.fitTwoC(-65, 7));
            Assert.Equal(new[] { "0", "1", "1", "0" }, Penerjemah.int2Bitstring(6).Take(4));
            // Read as 4 bits, 1101 has its sign bit set and gives -3. Read as 5 bits, it is 01101,
            // which is 13.
            Assert.Equal(-3, Penerjemah.bitstring2int("1101", 4));
            Assert.Equal(13, Penerjemah.bitstring2int("1101", 5));
            Assert.Equal(36873, Penerjemah.stldXYZ("Y+"));
            Assert.Equal(0, Penerjemah.stldXYZ("Y-"));
        }
    }
}
