/*
 * Exercises the DEF, EQU and ORG checks through Penerjemah's static tables. Each test clears the
 * table it reads, so earlier tests leave nothing behind.
 */
using OSTool.Atmega.OSA;
using OSTool.Atmega.OSA.Pemandu;
using Xunit;

namespace OSTool.Tests
{
    public class PemanduTests
    {
        [Fact]
        public void DefAliasesARegisterAndRedefinitionWarns()
        {
            Penerjemah.KamusDEF.Clear();
            Penerjemah.Daftar_Warning.Clear();

            Assert.Equal(string.Empty, DEF.CEK("temp=R16"));
            Assert.Equal(16, Penerjemah.Cek_Rd031("temp").Item2);
            // Redefining temp is accepted and takes the new register. It also records a warning,
            // and with the list just cleared that warning is the only one.
            Assert.Equal(string.Empty, DEF.CEK("temp=R17"));
            Assert.Equal(17, Penerjemah.Cek_Rd031("temp").Item2);
            Assert.Equal("Hati-Hati Register didefinisikan dua kali", Penerjemah.Daftar_Warning.Peek());
            Assert.Equal("Pemandu DEF, Nama register tidak benar", DEF.CEK("temp=R99"));
            Assert.Equal("Pemandu DEF, Jumlah data tidak sesuai", DEF.CEK("A=B=C"));
        }

        [Fact]
        public void EquStoresConstantsAndExpressions()
        {
            Penerjemah.KamusEQU.Clear();
            // EQU.CEK can show message boxes. The closer dismisses them so the calls return.
            using (new MessageBoxCloser())
            {
                Assert.Equal(string.Empty, EQU.CEK("MAX=100"));
                // (2+3)*$10 is 5*16 = 80, and -2+3*0x4-8/2 is -2+12-4 = 6.
                Assert.Equal(string.Empty, EQU.CEK("LUAS=(2+3)*$10"));
                Assert.Equal(string.Empty, EQU.CEK("SELISIH=-2+3*0x4-8/2"));
                Assert.Equal("Expression di definisikan 2 kali", EQU.CEK("MAX=1"));
                // MathParser.Parse refuses each of these: a dangling '+', an unclosed '(', a
                // leftover ')', division by zero, the name MAX (names are not values there), and
                // checked overflow.
                foreach (var salah in new[] { "BAD=2+", "BAD=(1", "BAD=1)", "BAD=1/0", "BAD=MAX+1", "BAD=2147483647+1" })
                {
                    Assert.Equal("Pemandu EQU, Data masih harus dalam angka (perbaikan)", EQU.CEK(salah));
                }
            }

            Assert.Equal(100, Penerjemah.Cek_K("MAX").Item3);
            Assert.Equal(80, Penerjemah.Cek_K("LUAS").Item3);
            Assert.Equal(6, Penerjemah.KamusEQU["SELISIH"]);
            // None of the refused expressions is stored under BAD.
            Assert.False(Penerjemah.KamusEQU.ContainsKey("BAD"));
        }

        [Fact]
        public void OrgTakesDecimalOrUppercaseHex()
        {
            Assert.Equal(string.Empty, ORG.CEK("0X100"));
            Assert.Equal(256, ORG.VAL("0X100"));
            Assert.Equal(string.Empty, ORG.CEK("100"));
            Assert.Equal(100, ORG.VAL("100"));
            Assert.Equal("Setelah pemandu ORG harus ada data", ORG.CEK(string.Empty));
            Assert.Equal("Pemandu ORG, Data tidak benar", ORG.CEK("0XZZ"));
            // An unreadable ORG value yields -1.
            Assert.Equal(-1, ORG.VAL("0XZZ"));
        }
    }
}
