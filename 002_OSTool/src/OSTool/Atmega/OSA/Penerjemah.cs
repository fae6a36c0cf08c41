/*
 * Turns assembly source tokens into values an encoder can use. It matches directive and
 * instruction names to enum members, pulls label names out of tokens and offers bit-string and
 * two's-complement helpers that place register and constant fields at fixed bit positions. Most of
 * it is a family of Cek_ checks that read one operand string, report an error text (empty on
 * success) and return up to two numbers in a Tuple<string, int, int>. The checks only read the
 * shared KamusRegister, KamusDEF and KamusEQU tables and the RawDataPerbaris line list, so those
 * must be filled before any operand is checked.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;

namespace OSTool.Atmega.OSA
{
  public partial class Penerjemah
  {
    /// <summary>
    /// Maps a token such as ".NAME" to a DIRECTIVE member by dropping the leading dot. Any token
    /// without the dot, or whose rest is not a member name, gives DIRECTIVE.LAIN, so callers can
    /// use LAIN as the "not a directive" answer.
    /// </summary>
    public static Penerjemah.DIRECTIVE cari_DIRECTIVE(string nama_DIRECTIVE)
    {
      // Index 0 is read before any length test, so the caller must pass a non-empty token.
      if (nama_DIRECTIVE[0] != '.')
        return Penerjemah.DIRECTIVE.LAIN;
      Penerjemah.DIRECTIVE result;
      // Substring(1, Length - 1) keeps everything after the dot, so ".X" tries "X". Enum.TryParse
      // is called without the ignore-case flag, so the text must match a member's spelling
      // exactly.
      if (Enum.TryParse<Penerjemah.DIRECTIVE>(nama_DIRECTIVE.Substring(1, nama_DIRECTIVE.Length - 1), out result))
        return result;
      return Penerjemah.DIRECTIVE.LAIN;
    }

    /// <summary>
    /// Same lookup as cari_DIRECTIVE but with no dot prefix. A token that names no INSTRUKSI member
    /// falls back to INSTRUKSI.LAIN.
    /// </summary>
    public static Penerjemah.INSTRUKSI cari_INSTRUKSI(string nama_INSTRUKSI)
    {
      Penerjemah.INSTRUKSI result;
      if (Enum.TryParse<Penerjemah.INSTRUKSI>(nama_INSTRUKSI, out result))
        return result;
      return Penerjemah.INSTRUKSI.LAIN;
    }

    /// <summary>
    /// Returns the label name without its trailing colon, or an empty string when the token is not
    /// a label. For example "loop:" gives "loop", while "loop", ":", ".x:" and "1a:" all give an
    /// empty string.
    /// </summary>
    public static string Cari_Label(string Nama_Label)
    {
      // A token needs at least one character before the colon. A leading dot marks a directive,
      // and a leading digit is refused because only index 0 is tested with int.TryParse, so "9x:"
      // is rejected while "x9:" is kept.
      if (Nama_Label.Length < 2 || Nama_Label[0] == '.' || int.TryParse(Nama_Label[0].ToString(), out int _))
        return string.Empty;
      return Nama_Label[Nama_Label.Length - 1] == ':' ? Nama_Label.Substring(0, Nama_Label.Length - 1) : string.Empty;
    }

    /// <summary>
    /// Spreads x into 32 strings of "1" or "0". BitArray puts bit 0 at index 0, so the array runs
    /// from least to most significant bit. For example 5 gives "1","0","1", then 29 "0" entries.
    /// </summary>
    public static string[] int2Bitstring(int x) => new BitArray(new[] { x }).Cast<bool>().Select(bit => bit ? "1" : "0").ToArray();

    /// <summary>
    /// Reads a binary string as an int and treats it as signed only when it fills all bitCount
    /// places and its top character is '1'. Then it pads with '1' to 32 characters, so "1110" with
    /// bitCount 4 becomes -2. A shorter string, or one starting with '0', is read as unsigned, so
    /// "0110" gives 6.
    /// </summary>
    public static int bitstring2int(string binary, int bitCount) => binary.Length == bitCount && binary[0] == '1' ? Convert.ToInt32(binary.PadLeft(32, '1'), 2) : Convert.ToInt32(binary, 2);

    /// <summary>
    /// Checks r against the inclusive range [min, max], then places the low five bits of r at bits
    /// 4 to 8 of an instruction word.
    /// </summary>
    public static int destRindex(int r, int min, int max)
    {
      if (r < min || r > max)
        throw new ArgumentOutOfRangeException("Rd out of range: " + min + "<>" + max);
      // For example r = 17 gives 17 << 4 = 272. The & 31 keeps any r above 31 that the range
      // allowed from spilling past bit 8.
      return (r & 31) << 4;
    }

    /// <summary>
    /// Checks r against [min, max] and splits it into two fields. Bits 0 to 3 of r stay at bits 0
    /// to 3, and bit 4 of r moves to bit 9.
    /// </summary>
    public static int srcRindex(int r, int min, int max)
    {
      if (r < min || r > max)
        throw new ArgumentOutOfRangeException("Rd out of range: " + min + "<>" + max);
      // For example r = 18 (binary 10010) gives 18 & 15 = 2 plus ((18 >> 4) & 1) << 9 = 512, so
      // the result is 514.
      return r & 15 | (r >> 4 & 1) << 9;
    }

    /// <summary>
    /// Only a range gate. It returns r unchanged when min &lt;= r &lt;= max and throws
    /// ArgumentOutOfRangeException otherwise.
    /// </summary>
    public static int constValue(int r, int min, int max)
    {
      if (r < min || r > max)
        throw new ArgumentOutOfRangeException("[Ks] out of range: " + min + "<>" + max);
      return r;
    }

    /// <summary>
    /// Encodes a signed r as a bits-wide two's-complement field, with bits from 2 to 16. The result
    /// is always a non-negative int holding only the low bits.
    /// </summary>
    public static int fitTwoC(int r, int bits)
    {
      if (bits < 2)
        throw new ArgumentException("Need atleast 2 bits to be signed.");
      if (bits > 16)
        throw new ArgumentException("fitTwoC only works on 16bit numbers for now.");
      // The accepted range is -2^(bits-1) through 2^(bits-1) - 1. With bits = 7 that is -64 to 63.
      if (r > Math.Pow(2, bits - 1) - 1 || r < -Math.Pow(2, bits - 1))
        throw new ArgumentOutOfRangeException("Not enough bits for number. (" + r + ", " + bits + ")");
      // Adding 65536 turns a negative value into its 16-bit two's-complement pattern, so -3
      // becomes 65533.
      if (r < 0)
        r = ushort.MaxValue + r + 1;
      // Subtraction binds tighter than shift, and shift binds tighter than &, so the mask is 65535
      // >> (16 - bits). With bits = 7 the mask is 127 and 65533 & 127 = 125. A positive r such as
      // 5 comes through as 5.
      return r & ushort.MaxValue >> 16 - bits;
    }

    /// <summary>
    /// Maps each of the nine pointer-operand spellings to a fixed code. The match is exact, so text
    /// with other casing or extra spaces is not recognised.
    /// </summary>
    public static int stldXYZ(string xyz)
    {
      switch (xyz)
      {
        case "-X":
          return 36878;
        case "-Y":
          return 36874;
        case "-Z":
          return 36866;
        case "X":
          return 36876;
        case "X+":
          return 36877;
        case "Y":
          return 32776;
        case "Y+":
          return 36873;
        case "Z":
          return 32768;
        case "Z+":
          return 36865;
        // Every listed form has a non-zero code, so 0 can only mean an unrecognised operand.
        default:
          return 0;
      }
    }

    /// <summary>
    /// Checks that an instruction has no operand. Both null and an empty string pass: for null, the
    /// first comparison is true but the second is false. Any other text gives the error message.
    /// </summary>
    public static Tuple<string, int, int> Cek_Kosong(string KataKedua) => KataKedua != string.Empty && KataKedua != null ? new Tuple<string, int, int>("Setelah instruksi, Data harus kosong", 0, 0) : new Tuple<string, int, int>(string.Empty, 0, 0);

    /// <summary>
    /// Looks up a label operand. The result follows the tuple layout used by every Cek_ method:
    /// Item1 holds the error text (empty on success), Item2 the first numeric value and Item3 the
    /// second. Here the label's program counter goes in Item3.
    /// </summary>
    public static Tuple<string, int, int> Cek_Label(string KataKedua)
    {
      if (KataKedua == string.Empty)
        return new Tuple<string, int, int>("Setelah instruksi, Data tidak boleh kosong", 0, 0);
      // The lines are scanned in list order and the first line whose Label equals the operand
      // wins. A label is only found if its line is already in RawDataPerbaris with its
      // ProgramCounter set.
      foreach (AsmBaris rawData in RawDataPerbaris)
      {
        if (rawData.Label == KataKedua)
          return new Tuple<string, int, int>(string.Empty, 0, rawData.ProgramCounter);
      }
      return new Tuple<string, int, int>("Tidak ada Label ditemukan", 0, 0);
    }

    /// <summary>
    /// Reads one numeric constant into Item3. There is no range check, so a signed decimal such as
    /// "-3" is accepted as it is.
    /// </summary>
    public static Tuple<string, int, int> Cek_K(string KataKedua)
    {
      if (KataKedua == string.Empty)
        return new Tuple<string, int, int>("Setelah instruksi, Data tidak boleh kosong", 0, 0);
      // The length is known to be at least one here, so index 0 is safe. Only the first character
      // is swapped, and "$" alone becomes "0x", which then fails every parse.
      if (KataKedua[0] == '$')
        KataKedua = "0x" + KataKedua.Substring(1, KataKedua.Length - 1);
      int Nilai;
      // Tries decimal first, then hex after a "0x" prefix in either case, then the EQU table.
      // "$1F" becomes "0x1F", fails as decimal, and "1F" reads as 31; "10" is always ten, never
      // hex.
      return !int.TryParse(KataKedua, out Nilai) && !(KataKedua.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(KataKedua.Substring(2), NumberStyles.AllowHexSpecifier, null, out Nilai)) && !Penerjemah.KamusEQU.TryGetValue(KataKedua, out Nilai) ? new Tuple<string, int, int>("Data Konstanta tidak benar", 0, 0) : new Tuple<string, int, int>(string.Empty, 0, Nilai);
    }

    /// <summary>
    /// Same parsing as Cek_K, then the constant must be a bit number from 0 to 7. It is returned in
    /// Item3.
    /// </summary>
    public static Tuple<string, int, int> Cek_b07(string KataKedua)
    {
      if (KataKedua == string.Empty)
        return new Tuple<string, int, int>("Setelah instruksi, Data tidak boleh kosong", 0, 0);
      if (KataKedua[0] == '$')
        KataKedua = "0x" + KataKedua.Substring(1, KataKedua.Length - 1);
      int Nilai;
      if (!int.TryParse(KataKedua, out Nilai) && !(KataKedua.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(KataKedua.Substring(2), NumberStyles.AllowHexSpecifier, null, out Nilai)) && !Penerjemah.KamusEQU.TryGetValue(KataKedua, out Nilai))
        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0, 0);
      // Both ends are inclusive: "7" passes and "8" or "-1" fails.
      return Nilai < 0 || Nilai > 7 ? new Tuple<string, int, int>("Data Konstanta harus dalam kisaran 0 s/d 7)", 0, 0) : new Tuple<string, int, int>(string.Empty, 0, Nilai);
    }

    /// <summary>
    /// Resolves a register operand and returns its number in Item2, with no range test.
    /// </summary>
    public static Tuple<string, int, int> Cek_Rd(string KataKedua)
    {
      if (KataKedua == string.Empty)
        return new Tuple<string, int, int>("Setelah instruksi, tidak boleh kosong", 0, 0);
      // A plain number such as "5" is refused before any lookup, so a register must be written by
      // name.
      if (int.TryParse(KataKedua, out int _))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      int RegNum;
      // KamusRegister is tried before KamusDEF, so a DEF alias is only used when the text is not
      // already a register name.
      return !Penerjemah.KamusRegister.TryGetValue(KataKedua, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(KataKedua, out RegNum) ? new Tuple<string, int, int>("Data register tidak benar", 0, 0) : new Tuple<string, int, int>(string.Empty, RegNum, 0);
    }

    /// <summary>
    /// Same as Cek_Rd, but the register number must fall in 0 to 31.
    /// </summary>
    public static Tuple<string, int, int> Cek_Rd031(string KataKedua)
    {
      if (KataKedua == string.Empty)
        return new Tuple<string, int, int>("Setelah instruksi, tidak boleh kosong", 0, 0);
      if (int.TryParse(KataKedua, out int _))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      int RegNum;
      if (!Penerjemah.KamusRegister.TryGetValue(KataKedua, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(KataKedua, out RegNum))
        return new Tuple<string, int, int>("Data register tidak benar", 0, 0);
      return RegNum >= 0 && RegNum <= 31 ? new Tuple<string, int, int>(string.Empty, RegNum, 0) : new Tuple<string, int, int>("Data Register harus dalam kisaran 0 s/d 31)", 0, 0);
    }

    /// <summary>
    /// Same as Cek_Rd, but only registers 16 to 31 are accepted, so "r15"-style names are rejected
    /// even when they resolve.
    /// </summary>
    public static Tuple<string, int, int> Cek_Rd1631(string KataKedua)
    {
      if (KataKedua == string.Empty)
        return new Tuple<string, int, int>("Setelah instruksi, tidak boleh kosong", 0, 0);
      if (int.TryParse(KataKedua, out int _))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      int RegNum;
      if (!Penerjemah.KamusRegister.TryGetValue(KataKedua, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(KataKedua, out RegNum))
        return new Tuple<string, int, int>("Data register tidak benar", 0, 0);
      return RegNum >= 16 && RegNum <= 31 ? new Tuple<string, int, int>(string.Empty, RegNum, 0) : new Tuple<string, int, int>("Data Register harus dalam kisaran 16 s/d 31)", 0, 0);
    }

    /// <summary>
    /// Reads "register,constant". The register number goes in Item2 and an 8-bit constant in Item3.
    /// </summary>
    public static Tuple<string, int, int> Cek_Rd031_K0255(string KataKedua)
    {
      // "a,b" is the shortest form with two parts, so anything under three characters cannot hold
      // two operands.
      if (KataKedua == string.Empty || KataKedua.Length < 3)
        return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0, 0);
      // Split must give exactly two parts, so "r1,2,3" and an operand with no comma are both
      // rejected. Neither part is trimmed before use.
      string[] Data = KataKedua.Split(',');
      if (Data.Length != 2)
        return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0, 0);
      string Data1 = Data[0];
      string Data2 = Data[1];
      if (int.TryParse(Data1, out int _))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      int RegNum;
      if (!Penerjemah.KamusRegister.TryGetValue(Data1, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(Data1, out RegNum))
        return new Tuple<string, int, int>("Data register tidak benar", 0, 0);
      if (Data2.StartsWith("$"))
        Data2 = "0x" + Data2.Substring(1, Data2.Length - 1);
      int NilaiKedua;
      if (!int.TryParse(Data2, out NilaiKedua) && !(Data2.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(Data2.Substring(2), NumberStyles.AllowHexSpecifier, null, out NilaiKedua)) && !Penerjemah.KamusEQU.TryGetValue(Data2, out NilaiKedua))
        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0, 0);
      // A hex literal is read as a 32-bit pattern, so "0xFFFFFFFF" parses to -1 and is rejected by
      // the lower bound, just like "256" is by the upper one.
      return NilaiKedua < 0 || NilaiKedua > byte.MaxValue ? new Tuple<string, int, int>("Data Konstanta harus dalam 8 bit (0 s/d 255)", 0, 0) : new Tuple<string, int, int>(string.Empty, RegNum, NilaiKedua);
    }

    /// <summary>
    /// Same as Cek_Rd031_K0255, except the constant may go up to 65535.
    /// </summary>
    public static Tuple<string, int, int> Cek_Rd031_K065535(string KataKedua)
    {
      if (KataKedua == string.Empty || KataKedua.Length < 3)
        return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0, 0);
      string[] Data = KataKedua.Split(',');
      if (Data.Length != 2)
        return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0, 0);
      string Data1 = Data[0];
      string Data2 = Data[1];
      if (int.TryParse(Data1, out int _))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      int RegNum;
      if (!Penerjemah.KamusRegister.TryGetValue(Data1, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(Data1, out RegNum))
        return new Tuple<string, int, int>("Data register tidak benar", 0, 0);
      if (Data2.StartsWith("$"))
        Data2 = "0x" + Data2.Substring(1, Data2.Length - 1);
      int NilaiKedua;
      if (!int.TryParse(Data2, out NilaiKedua) && !(Data2.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(Data2.Substring(2), NumberStyles.AllowHexSpecifier, null, out NilaiKedua)) && !Penerjemah.KamusEQU.TryGetValue(Data2, out NilaiKedua))
        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0, 0);
      return NilaiKedua < 0 || NilaiKedua > ushort.MaxValue ? new Tuple<string, int, int>("Data Konstanta harus dalam 8 bit (0 s/d 65535 )", 0, 0) : new Tuple<string, int, int>(string.Empty, RegNum, NilaiKedua);
    }

    /// <summary>
    /// Takes the operands in the order "constant,register", the reverse of Cek_Rd031_K065535.
    /// </summary>
    public static Tuple<string, int, int> Cek_K065535_Rd031(string KataKedua)
    {
      if (KataKedua == string.Empty || KataKedua.Length < 3)
        return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0, 0);
      string[] Data = KataKedua.Split(',');
      if (Data.Length != 2)
        return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0, 0);
      // Data[1] is the register and Data[0] the constant here, which is why they are read in this
      // order.
      string Data2 = Data[1];
      string Data1 = Data[0];
      if (int.TryParse(Data2, out int _))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      int RegNum;
      if (!Penerjemah.KamusRegister.TryGetValue(Data2, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(Data2, out RegNum))
        return new Tuple<string, int, int>("Data register tidak benar", 0, 0);
      if (Data1.StartsWith("$"))
        Data1 = "0x" + Data1.Substring(1, Data1.Length - 1);
      int NilaiKedua;
      if (!int.TryParse(Data1, out NilaiKedua) && !(Data1.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(Data1.Substring(2), NumberStyles.AllowHexSpecifier, null, out NilaiKedua)) && !Penerjemah.KamusEQU.TryGetValue(Data1, out NilaiKedua))
        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0, 0);
      // The register still goes in Item2 and the constant in Item3, the same layout as the
      // register-first form, so callers read both forms alike.
      return NilaiKedua < 0 || NilaiKedua > ushort.MaxValue ? new Tuple<string, int, int>("Data Konstanta harus dalam 8 bit (0 s/d 65535 )", 0, 0) : new Tuple<string, int, int>(string.Empty, RegNum, NilaiKedua);
    }

    /// <summary>
    /// Reads "register,bit", with the register limited to 16 to 31 and the bit to 0 to 7.
    /// </summary>
    public static Tuple<string, int, int> Cek_Rd1631_b07(string KataKedua)
    {
      if (KataKedua == string.Empty || KataKedua.Length < 3)
        return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0, 0);
      string[] Data = KataKedua.Split(',');
      if (Data.Length != 2)
        return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0, 0);
      string Data1 = Data[0];
      string Data2 = Data[1];
      if (int.TryParse(Data1, out int _))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      int RegNum;
      if (!Penerjemah.KamusRegister.TryGetValue(Data1, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(Data1, out RegNum))
        return new Tuple<string, int, int>("Data register tidak benar", 0, 0);
      // The register range is checked before the constant is parsed, so a bad register is reported
      // first.
      if (RegNum < 16 || RegNum > 31)
        return new Tuple<string, int, int>("Data Register harus dalam kisaran 16 s/d 31)", 0, 0);
      if (Data2.StartsWith("$"))
        Data2 = "0x" + Data2.Substring(1, Data2.Length - 1);
      int NilaiKedua;
      if (!int.TryParse(Data2, out NilaiKedua) && !(Data2.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(Data2.Substring(2), NumberStyles.AllowHexSpecifier, null, out NilaiKedua)) && !Penerjemah.KamusEQU.TryGetValue(Data2, out NilaiKedua))
        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0, 0);
      return NilaiKedua < 0 || NilaiKedua > 7 ? new Tuple<string, int, int>("Data Konstanta harus dalam kisaran 0 s/d 7)", 0, 0) : new Tuple<string, int, int>(string.Empty, RegNum, NilaiKedua);
    }

    /// <summary>
    /// Reads "bit,label". The bit (0 to 7) goes in Item2 and the label's program counter in Item3.
    /// </summary>
    public static Tuple<string, int, int> Cek_b07_Label(string KataKedua)
    {
      if (KataKedua == string.Empty || KataKedua.Length < 3)
        return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0, 0);
      string[] Data = KataKedua.Split(',');
      if (Data.Length != 2)
        return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0, 0);
      string Data2 = Data[1];
      string Data1 = Data[0];
      int Nilai;
      // Unlike the other checks, a "$" prefix is not rewritten for the bit, so only decimal, "0x"
      // hex or an EQU name is accepted.
      if (!int.TryParse(Data1, out Nilai) && !(Data1.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(Data1.Substring(2), NumberStyles.AllowHexSpecifier, null, out Nilai)) && !Penerjemah.KamusEQU.TryGetValue(Data1, out Nilai))
        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0, 0);
      if (Nilai < 0 || Nilai > 7)
        return new Tuple<string, int, int>("Data Konstanta harus kisaran 0 s/d 7", 0, 0);
      // Lines without a label are skipped, and the first match in list order wins. Debug.WriteLine
      // logs each comparison only in builds with DEBUG defined.
      foreach (AsmBaris rawData in Penerjemah.RawDataPerbaris)
      {
        if (rawData.Label != null)
        {
          System.Diagnostics.Debug.WriteLine(rawData.Label + "    " + Data2);
          if (rawData.Label == Data2)
            return new Tuple<string, int, int>(string.Empty, Nilai, rawData.ProgramCounter);
        }
      }
      return new Tuple<string, int, int>("Tidak ada Label ditemukan", 0, 0);
    }

    /// <summary>
    /// Reads "register,bit", with the register from 0 to 31 and the bit from 0 to 7.
    /// </summary>
    public static Tuple<string, int, int> Cek_Rd031_b07(string KataKedua)
    {
      if (KataKedua == string.Empty || KataKedua.Length < 3)
        return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0, 0);
      string[] Data = KataKedua.Split(',');
      if (Data.Length != 2)
        return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0, 0);
      string Data1 = Data[0];
      string Data2 = Data[1];
      if (int.TryParse(Data1, out int _))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      int RegNum;
      if (!Penerjemah.KamusRegister.TryGetValue(Data1, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(Data1, out RegNum))
        return new Tuple<string, int, int>("Data register tidak benar", 0, 0);
      if (RegNum < 0 || RegNum > 31)
        return new Tuple<string, int, int>("Data Register harus dalam kisaran (0 s/d 31)", 0, 0);
      if (Data2.StartsWith("$"))
        Data2 = "0x" + Data2.Substring(1, Data2.Length - 1);
      int NilaiKedua;
      if (!int.TryParse(Data2, out NilaiKedua) && !(Data2.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(Data2.Substring(2), NumberStyles.AllowHexSpecifier, null, out NilaiKedua)) && !Penerjemah.KamusEQU.TryGetValue(Data2, out NilaiKedua))
        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0, 0);
      return NilaiKedua < 0 || NilaiKedua > 7 ? new Tuple<string, int, int>("Data Konstanta harus dalam kisaran (0 s/d 7)", 0, 0) : new Tuple<string, int, int>(string.Empty, RegNum, NilaiKedua);
    }

    /// <summary>
    /// Reads "register,pointer". It returns the register in Item2 and the pointer form's code in
    /// Item3.
    /// </summary>
    public static Tuple<string, int, int> Cek_Rd031_XYZ(string KataKedua)
    {
      if (KataKedua == string.Empty || KataKedua.Length < 3)
        return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0, 0);
      string[] Data = KataKedua.Split(',');
      if (Data.Length != 2)
        return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0, 0);
      string Data1 = Data[0];
      string Data2 = Data[1];
      int Nilai;
      int RegNum;
      // Nilai only takes part in this test. The switch below overwrites it.
      if (int.TryParse(Data1, out Nilai))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      if (!Penerjemah.KamusRegister.TryGetValue(Data1, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(Data1, out RegNum))
        return new Tuple<string, int, int>("Data register tidak benar", 0, 0);
      if (RegNum < 0 || RegNum > 31)
        return new Tuple<string, int, int>("Data Register harus dalam kisaran (0 s/d 31)", 0, 0);
      // Uses the same nine spellings and codes as stldXYZ, so a change to one table has to be
      // copied to the other.
      switch (Data2)
      {
        case "-X":
          Nilai = 36878;
          break;
        case "-Y":
          Nilai = 36874;
          break;
        case "-Z":
          Nilai = 36866;
          break;
        case "X":
          Nilai = 36876;
          break;
        case "X+":
          Nilai = 36877;
          break;
        case "Y":
          Nilai = 32776;
          break;
        case "Y+":
          Nilai = 36873;
          break;
        case "Z":
          Nilai = 32768;
          break;
        case "Z+":
          Nilai = 36865;
          break;
        default:
          Nilai = 0;
          break;
      }
      // A code of 0 only comes from the default branch, so it means the pointer text was not one
      // of the nine forms.
      return Nilai == 0 ? new Tuple<string, int, int>("Harus menggunakan pointer X,Y atau Z", 0, 0) : new Tuple<string, int, int>(string.Empty, RegNum, Nilai);
    }

    /// <summary>
    /// Reads "pointer,register", the reverse of Cek_Rd031_XYZ, and still returns the register in
    /// Item2 and the pointer code in Item3.
    /// </summary>
    public static Tuple<string, int, int> Cek_XYZ_Rd031(string KataKedua)
    {
      if (KataKedua == string.Empty || KataKedua.Length < 3)
        return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0, 0);
      string[] Data = KataKedua.Split(',');
      if (Data.Length != 2)
        return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0, 0);
      string Data2 = Data[1];
      string Data1 = Data[0];
      int Nilai;
      int RegNum;
      if (int.TryParse(Data2, out Nilai))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      if (!Penerjemah.KamusRegister.TryGetValue(Data2, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(Data2, out RegNum))
        return new Tuple<string, int, int>("Data register tidak benar", 0, 0);
      if (RegNum < 0 || RegNum > 31)
        return new Tuple<string, int, int>("Data Register harus dalam kisaran (0 s/d 31)", 0, 0);
      switch (Data1)
      {
        case "-X":
          Nilai = 36878;
          break;
        case "-Y":
          Nilai = 36874;
          break;
        case "-Z":
          Nilai = 36866;
          break;
        case "X":
          Nilai = 36876;
          break;
        case "X+":
          Nilai = 36877;
          break;
        case "Y":
          Nilai = 32776;
          break;
        case "Y+":
          Nilai = 36873;
          break;
        case "Z":
          Nilai = 32768;
          break;
        case "Z+":
          Nilai = 36865;
          break;
        default:
          Nilai = 0;
          break;
      }
      return Nilai == 0 ? new Tuple<string, int, int>("Harus menggunakan pointer X,Y atau Z", 0, 0) : new Tuple<string, int, int>(string.Empty, RegNum, Nilai);
    }

    /// <summary>
    /// Reads "register,Y+q" or "register,Z+q". It returns the register in Item2 and, in Item3, a
    /// pointer code with the displacement q spread across it.
    /// </summary>
    public static Tuple<string, int, int> Cek_Rd031_YZ_Q(string KataKedua)
    {
      if (KataKedua == string.Empty || KataKedua.Length < 3)
        return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0, 0);
      string[] Data = KataKedua.Split(',');
      if (Data.Length != 2)
        return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0, 0);
      string Data1 = Data[0];
      string Data2 = Data[1];
      if (int.TryParse(Data1, out int _))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      int RegNum;
      if (!Penerjemah.KamusRegister.TryGetValue(Data1, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(Data1, out RegNum))
        return new Tuple<string, int, int>("Data register tidak benar", 0, 0);
      if (RegNum < 0 || RegNum > 31)
        return new Tuple<string, int, int>("Data Register harus dalam kisaran (0 s/d 31)", 0, 0);
      // The pointer part must split on '+' into exactly two pieces, so "Y+" gives an empty q,
      // while "Y" and "Y+1+2" are refused.
      string[] DataPointer = Data2.Split('+');
      if (DataPointer.Length != 2)
        return new Tuple<string, int, int>("Data Register harus Y/Z + Q", 0, 0);
      string NamaPointer = DataPointer[0];
      string DataQ = DataPointer[1];
      // Z keeps the base code as it is, and Y adds bit 3. Any other pointer name is refused.
      int KodePointer = 32768;
      switch (NamaPointer)
      {
        case "Y":
          KodePointer = 32768 | 8;
          break;
        case "Z":
          break;
        default:
          return new Tuple<string, int, int>("Data Pointer harus Y/Z + Q", 0, 0);
      }
      // q accepts the same forms as other constants: decimal, "0x" hex, "$" hex or an EQU name.
      if (DataQ.StartsWith("$"))
        DataQ = "0x" + DataQ.Substring(1, DataQ.Length - 1);
      int NilaiQ;
      if (!int.TryParse(DataQ, out NilaiQ) && !(DataQ.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(DataQ.Substring(2), NumberStyles.AllowHexSpecifier, null, out NilaiQ)) && !Penerjemah.KamusEQU.TryGetValue(DataQ, out NilaiQ))
        return new Tuple<string, int, int>("Data Konstanta Q tidak benar", 0, 0);
      // Q has six bits and must lie in 0..63 before it is scattered into the word.
      if (NilaiQ < 0 || NilaiQ > 63)
        return new Tuple<string, int, int>("Data Konstanta Q harus dalam kisaran (0 s/d 63)", 0, 0);
      // Bit 5 of q moves to bit 13, bits 3 and 4 move to bits 10 and 11, and bits 0 to 2 stay put.
      // For Y with q = 45 (101101) that is 32776 | 8192 | 1024 | 5 = 41997.
      return new Tuple<string, int, int>(string.Empty, RegNum, KodePointer | (NilaiQ & 32) << 8 | (NilaiQ & 24) << 7 | NilaiQ & 7);
    }

    /// <summary>
    /// Same as Cek_Rd031_YZ_Q with the operands reversed ("Y+q,register"). The tuple layout is
    /// unchanged.
    /// </summary>
    public static Tuple<string, int, int> Cek_YZ_Q_Rd031(string KataKedua)
    {
      if (KataKedua == string.Empty || KataKedua.Length < 3)
        return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0, 0);
      string[] Data = KataKedua.Split(',');
      if (Data.Length != 2)
        return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0, 0);
      string Data2 = Data[1];
      string Data1 = Data[0];
      if (int.TryParse(Data2, out int _))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      int RegNum;
      if (!Penerjemah.KamusRegister.TryGetValue(Data2, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(Data2, out RegNum))
        return new Tuple<string, int, int>("Data register tidak benar", 0, 0);
      if (RegNum < 0 || RegNum > 31)
        return new Tuple<string, int, int>("Data Register harus dalam kisaran (0 s/d 31)", 0, 0);
      string[] DataPointer = Data1.Split('+');
      if (DataPointer.Length != 2)
        return new Tuple<string, int, int>("Data Register harus Y/Z + Q", 0, 0);
      string NamaPointer = DataPointer[0];
      string DataQ = DataPointer[1];
      int KodePointer = 32768;
      switch (NamaPointer)
      {
        case "Y":
          KodePointer = 32768 | 8;
          break;
        case "Z":
          break;
        default:
          return new Tuple<string, int, int>("Data Pointer harus Y/Z + Q", 0, 0);
      }
      if (DataQ.StartsWith("$"))
        DataQ = "0x" + DataQ.Substring(1, DataQ.Length - 1);
      int NilaiQ;
      if (!int.TryParse(DataQ, out NilaiQ) && !(DataQ.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(DataQ.Substring(2), NumberStyles.AllowHexSpecifier, null, out NilaiQ)) && !Penerjemah.KamusEQU.TryGetValue(DataQ, out NilaiQ))
        return new Tuple<string, int, int>("Data Konstanta Q tidak benar", 0, 0);
      if (NilaiQ < 0 || NilaiQ > 63)
        return new Tuple<string, int, int>("Data Konstanta Q harus dalam kisaran (0 s/d 63)", 0, 0);
      // Places q with the same bit mapping as the register-first form, so both forms produce the
      // same Item3 for the same pointer and q.
      return new Tuple<string, int, int>(string.Empty, RegNum, KodePointer | (NilaiQ & 32) << 8 | (NilaiQ & 24) << 7 | NilaiQ & 7);
    }

    /// <summary>
    /// Reads two constants, "k,b", where k goes in Item2 and must be 0 to 31, and b goes in Item3
    /// and must be 0 to 7.
    /// </summary>
    public static Tuple<string, int, int> Cek_K031_b07(string KataKedua)
    {
      if (KataKedua == string.Empty || KataKedua.Length < 3)
        return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0, 0);
      string[] Data = KataKedua.Split(',');
      if (Data.Length != 2)
        return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0, 0);
      string Data1 = Data[0];
      string Data2 = Data[1];
      if (Data1.StartsWith("$"))
        Data1 = "0x" + Data1.Substring(1, Data1.Length - 1);
      int NilaiPertama;
      if (!int.TryParse(Data1, out NilaiPertama) && !(Data1.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(Data1.Substring(2), NumberStyles.AllowHexSpecifier, null, out NilaiPertama)) && !Penerjemah.KamusEQU.TryGetValue(Data1, out NilaiPertama))
        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0, 0);
      // The first value is range-checked before the second is parsed, so an error in k is reported
      // even when b is also bad.
      if (NilaiPertama < 0 || NilaiPertama > 31)
        return new Tuple<string, int, int>("Data Konstanta harus dalam kisaran (0 s/d 31)", 0, 0);
      if (Data2.StartsWith("$"))
        Data2 = "0x" + Data2.Substring(1, Data2.Length - 1);
      int NilaiKedua;
      if (!int.TryParse(Data2, out NilaiKedua) && !(Data2.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(Data2.Substring(2), NumberStyles.AllowHexSpecifier, null, out NilaiKedua)) && !Penerjemah.KamusEQU.TryGetValue(Data2, out NilaiKedua))
        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0, 0);
      return NilaiKedua < 0 || NilaiKedua > 7 ? new Tuple<string, int, int>("Data Konstanta harus dalam kisaran (0 s/d 7)", 0, 0) : new Tuple<string, int, int>(string.Empty, NilaiPertama, NilaiKedua);
    }

    /// <summary>
    /// Reads "register,constant" with the register from 16 to 31 and the constant from 0 to 255.
    /// </summary>
    public static Tuple<string, int, int> Cek_Rd1631_K0255(string KataKedua)
    {
      if (KataKedua == string.Empty || KataKedua.Length < 3)
        return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0, 0);
      string[] Data = KataKedua.Split(',');
      if (Data.Length != 2)
        return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0, 0);
      string Data1 = Data[0];
      string Data2 = Data[1];
      if (int.TryParse(Data1, out int _))
        return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0, 0);
      int RegNum;
      if (!Penerjemah.KamusRegister.TryGetValue(Data1, out RegNum) && !Penerjemah.KamusDEF.TryGetValue(Data1, out RegNum))
        return new Tuple<string, int, int>("Data register tidak benar", 0, 0);
      if (RegNum < 16 || RegNum > 31)
        return new Tuple<string, int, int>("Data Register harus dalam kisaran (16 s/d 31)", 0, 0);
      if (Data2.StartsWith("$"))
        Data2 = "0x" + Data2.Substring(1, Data2.Length - 1);
      int NilaiKedua;
      if (!int.TryParse(Data2, out NilaiKedua) && !(Data2.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(Data2.Substring(2), NumberStyles.AllowHexSpecifier, null, out NilaiKedua)) && !Penerjemah.KamusEQU.TryGetValue(Data2, out NilaiKedua))
        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0, 0);
      // On success the register is in Item2 and the constant in Item3. For example "$FF" becomes
      // "0xFF" and gives 255, which still passes.
      return NilaiKedua < 0 || NilaiKedua > byte.MaxValue ? new Tuple<string, int, int>("Data Konstanta harus dalam kisaran 0 s/d 255)", 0, 0) : new Tuple<string, int, int>(string.Empty, RegNum, NilaiKedua);
    }
  }
}
