/*
 * Holds the shared lookup tables and the operand checkers used to decode one assembly line. Each
 * Cek_ method takes the operand text that follows a mnemonic and splits it on commas into exactly
 * two parts. It resolves names through KamusRegister and, for some patterns, KamusDEF or KamusEQU,
 * then range-checks the numbers its pattern allows. Every checker returns a tuple: the first item
 * is an error message, empty on success, and the other two are the decoded operands, both zero on
 * any failure. All tables are static, so DEF and EQU entries added by the directive checkers stay
 * visible to every later call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace OSTool.Atmega.OSA
{
    public partial class Penerjemah
    {

        /// <summary>
        /// Checks "register,constant", with the register in 0–31 and the constant in 0–63, and
        /// returns (message, register, constant). For "R24,$3F", R24 resolves to 24 and "$3F"
        /// becomes "0x3F", which parses to 63, so the result is ("", 24, 63). "R24,64" fails the
        /// constant range.
        /// </summary>
        public static Tuple<string, int, int> Cek_Rd031_K063(string KataKedua)
        {
            // Text shorter than three characters cannot hold two operands and a comma, so it is
            // rejected before splitting.
            if (KataKedua == string.Empty || KataKedua.Length < 3)
            {
                return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0x00, 0x00);
            }
            // Split does not trim, and the lookups below are exact and case-sensitive, so " R24"
            // or "r24" is not found. "R1,2,3" gives three parts and is rejected.
            string[] Data = KataKedua.Split(',');
            if (Data.Length != 2)
            {
                return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0x00, 0x00);
            }
            string Data1 = Data[0];
            string Data2 = Data[1];
            int Nilai;
            // A register part that parses as an integer is rejected before any lookup, so "5,R1"
            // reports a register error.
            if (int.TryParse(Data1, out Nilai))
            {
                return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0x00, 0x00);
            }
            int RegNum;
            // The DEF lookup runs only when KamusRegister has no such key, so a built-in register
            // name takes precedence over a DEF alias spelled the same way.
            if (!KamusRegister.TryGetValue(Data1, out RegNum) && !KamusDEF.TryGetValue(Data1, out RegNum))
            {
                return new Tuple<string, int, int>("Data register tidak benar", 0x00, 0x00);
            }

            // This bound applies to values from KamusDEF as well as built-in ones.
            if (RegNum < 0 || RegNum > 31)
            {
                return new Tuple<string, int, int>("Data Register harus dalam kisaran (0 s/d 31)", 0x00, 0x00);
            }

            if (Data2.StartsWith("$"))
            {
                // "$" is a second hex prefix. Rewriting it to "0x" lets the single hex branch
                // handle both forms: "$10" becomes "0x10", which parses to 16.
                Data2 = "0x" + Data2.Substring(1, Data2.Length - 1);
            }

            int NilaiKedua;
            // Order matters. Decimal is tried first. Next is hex after a "0x" prefix, in either
            // case. EQU names are tried last.
            if (!int.TryParse(Data2, out NilaiKedua))
            {
                // AllowHexSpecifier reads the digits after the prefix as hex only. A bare "0x"
                // fails here and goes on to the EQU lookup.
                if (!(Data2.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(Data2.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out NilaiKedua)))
                {
                    if (!KamusEQU.TryGetValue(Data2, out NilaiKedua))  // Cek Jika ada di kamus EQU
                    { 
                        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0x00, 0x00);
                    }
                    
                }
            }

            // A signed decimal such as "-3" parses and is only rejected here, as is any EQU value
            // outside 0–63.
            if (NilaiKedua < 0 || NilaiKedua > 63)
            {
                return new Tuple<string, int, int>("Data Konstanta harus dalam kisaran 0 s/d 63)", 0x00, 0x00);
            }
            return new Tuple<string, int, int>(string.Empty, RegNum, NilaiKedua);
        }
        /// <summary>
        /// Applies the same rules as Cek_Rd031_K063 with the operands swapped. The constant comes
        /// first both in the text and in the returned pair, so "10,R5" returns ("", 10, 5).
        /// </summary>
        public static Tuple<string, int, int> Cek_K063_Rd031(string KataKedua)
        {
            if (KataKedua == string.Empty || KataKedua.Length < 3)
            {
                return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0x00, 0x00);
            }
            string[] Data = KataKedua.Split(',');
            if (Data.Length != 2)
            {
                return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0x00, 0x00);
            }
            string Data2 = Data[1];
            string Data1 = Data[0];

            int Nilai;
            // In this order the second part is the register, so that part must not parse as an
            // integer. The constant is checked only after the register passes.
            if (int.TryParse(Data2, out Nilai))
            {
                return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0x00, 0x00);
            }
            int RegNum;
            // As in the other order, a KamusRegister key takes precedence over a DEF alias.
            if (!KamusRegister.TryGetValue(Data2, out RegNum) && !KamusDEF.TryGetValue(Data2, out RegNum))
            {
                return new Tuple<string, int, int>("Data register tidak benar", 0x00, 0x00);
            }

            if (RegNum < 0 || RegNum > 31)
            {
                return new Tuple<string, int, int>("Data Register harus dalam kisaran (0 s/d 31)", 0x00, 0x00);
            }

            // The "$" rewrite applies to the constant, which is the first part here.
            if (Data1.StartsWith("$"))
            {
                Data1 = "0x" + Data1.Substring(1, Data1.Length - 1);
            }

            int NilaiKedua;
            if (!int.TryParse(Data1, out NilaiKedua))
            {
                if (!(Data1.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(Data1.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out NilaiKedua)))
                {
                    if (!KamusEQU.TryGetValue(Data1, out NilaiKedua))  // Cek Jika ada di kamus EQU
                    {
                        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0x00, 0x00);
                    }

                }
            }

            // The same 0–63 limit applies: "$40" becomes 64 and is rejected.
            if (NilaiKedua < 0 || NilaiKedua > 63)
            {
                return new Tuple<string, int, int>("Data Konstanta harus dalam kisaran 0 s/d 63)", 0x00, 0x00);
            }
            return new Tuple<string, int, int>(string.Empty, NilaiKedua, RegNum);
        }
        /// <summary>
        /// Checks "register,Z" or "register,Z+" and returns the register plus 0 for "Z" or 1 for
        /// "Z+". "R0,Z+" returns ("", 0, 1). Lower-case "z" and "Z-" are rejected.
        /// </summary>
        public static Tuple<string, int, int> Cek_Rd031_Z(string KataKedua)
        {
            if (KataKedua == string.Empty || KataKedua.Length < 3)
            {
                return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0x00, 0x00);
            }
            string[] Data = KataKedua.Split(',');
            if (Data.Length != 2)
            {
                return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0x00, 0x00);
            }
            string Data1 = Data[0];
            string Data2 = Data[1];
            int Nilai;
            if (int.TryParse(Data1, out Nilai))
            {
                return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0x00, 0x00);
            }

            int RegNum;
            // The register may be a built-in name or a DEF alias. Because KamusRegister maps Z to
            // 30, "Z,Z" also passes, with register 30.
            if (!KamusRegister.TryGetValue(Data1, out RegNum) && !KamusDEF.TryGetValue(Data1, out RegNum))
            {
                return new Tuple<string, int, int>("Data register tidak benar", 0x00, 0x00);
            }

            if (RegNum < 0 || RegNum > 31)
            {
                return new Tuple<string, int, int>("Data Register harus dalam kisaran (0 s/d 31)", 0x00, 0x00);
            }
            int NilaiZ = 0;
            // The comparison is exact ordinal text, so spaces or other casing around Z are not
            // accepted.
            if (Data2 == "Z")
            {
                NilaiZ = 0;
            }
            else if (Data2 == "Z+")
            {
                NilaiZ = 1;
            }
            else
            {
                return new Tuple<string, int, int>("Harus Z/Z+", 0x00, 0x00);
            }

            return new Tuple<string, int, int>(string.Empty, RegNum, NilaiZ);
        }
        /// <summary>
        /// Checks "Z,register" and returns (message, register, 0). Unlike Cek_Rd031_Z, "Z+" is not
        /// accepted in the first position, so the third item is 0 on every success. "Z,R3" returns
        /// ("", 3, 0).
        /// </summary>
        public static Tuple<string, int, int> Cek_Z_Rd031(string KataKedua)
        {
            if (KataKedua == string.Empty || KataKedua.Length < 3)
            {
                return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0x00, 0x00);
            }
            string[] Data = KataKedua.Split(',');
            if (Data.Length != 2)
            {
                return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0x00, 0x00);
            }
            string Data2 = Data[1];
            string Data1 = Data[0];

            int Nilai;
            // The register sits in the second part here. The first part is compared with "Z" only
            // after the register has passed.
            if (int.TryParse(Data2, out Nilai))
            {
                return new Tuple<string, int, int>("Data Pertama harusn nama register (bukan nilai)", 0x00, 0x00);
            }

            int RegNum;
            if (!KamusRegister.TryGetValue(Data2, out RegNum) && !KamusDEF.TryGetValue(Data2, out RegNum))
            {
                return new Tuple<string, int, int>("Data register tidak benar", 0x00, 0x00);
            }

            if (RegNum < 0 || RegNum > 31)
            {
                return new Tuple<string, int, int>("Data Register harus dalam kisaran (0 s/d 31)", 0x00, 0x00);
            }
            int NilaiZ = 0;
            if (Data1 == "Z")
            {
                NilaiZ = 0;
            }
            else
            {
                return new Tuple<string, int, int>("Harus Z/Z+", 0x00, 0x00);
            }

            return new Tuple<string, int, int>(string.Empty, RegNum, NilaiZ);
        }
        /// <summary>
        /// Checks "register,register", looking both names up only in KamusRegister, so DEF aliases
        /// are rejected. It returns (destination, source): "R1,X" returns ("", 1, 26). No separate
        /// range check is made; as declared, KamusRegister values all lie in 0–31.
        /// </summary>
        public static Tuple<string, int, int> Cek_Rd_Rr(string KataKedua)
        {
            if (KataKedua == string.Empty || KataKedua.Length < 3)
            {
                return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0x00, 0x00);
            }
            string[] Data = KataKedua.Split(',');
            if (Data.Length != 2)
            {
                return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0x00, 0x00);
            }
            string Data1 = Data[0];
            string Data2 = Data[1];

            int Nilai;
            // A number in either part rejects the pair before any lookup.
            if (int.TryParse(Data1, out Nilai) || int.TryParse(Data2, out Nilai))
            {
                return new Tuple<string, int, int>("Data Pertama dan Kedua harus nama register (bukan nilai)", 0x00, 0x00);
            }

            int RegTujuan;
            // The destination is looked up first, so it is the one reported when both names are
            // unknown.
            if (!KamusRegister.TryGetValue(Data1, out RegTujuan))
            {
                return new Tuple<string, int, int>("Data register tujuan tidak benar", 0x00, 0x00);
            }

            int RegAsal;
            if (!KamusRegister.TryGetValue(Data2, out RegAsal))
            {
                return new Tuple<string, int, int>("Data register asal tidak benar", 0x00, 0x00);
            }
            return new Tuple<string, int, int>(string.Empty, RegTujuan, RegAsal);
        }

        /// <summary>
        /// Works like Cek_Rd_Rr but adds an explicit 0–31 check for each register, reported
        /// separately for destination and source. DEF aliases are again not accepted.
        /// </summary>
        public static Tuple<string, int, int> Cek_Rd031_Rr031(string KataKedua)
        {
            if (KataKedua == string.Empty || KataKedua.Length < 3)
            {
                return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0x00, 0x00);
            }
            string[] Data = KataKedua.Split(',');
            if (Data.Length != 2)
            {
                return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0x00, 0x00);
            }
            string Data1 = Data[0];
            string Data2 = Data[1];

            int Nilai;
            if (int.TryParse(Data1, out Nilai) || int.TryParse(Data2, out Nilai))
            {
                return new Tuple<string, int, int>("Data Pertama dan Kedua harus nama register (bukan nilai)", 0x00, 0x00);
            }

            int RegTujuan;
            if (!KamusRegister.TryGetValue(Data1, out RegTujuan))
            {
                return new Tuple<string, int, int>("Data register tujuan tidak benar", 0x00, 0x00);
            }

            // The destination is fully checked before the source is looked up, so "R40,R99"
            // reports only the destination error.
            if (RegTujuan < 0 || RegTujuan > 31)
            {
                return new Tuple<string, int, int>("Data Register tujuan harus dalam kisaran (0 s/d 31)", 0x00, 0x00);
            }

            int RegAsal;
            if (!KamusRegister.TryGetValue(Data2, out RegAsal))
            {
                return new Tuple<string, int, int>("Data register asal tidak benar", 0x00, 0x00);
            }

            if (RegAsal < 0 || RegAsal > 31)
            {
                return new Tuple<string, int, int>("Data Register asal harus dalam kisaran (0 s/d 31)", 0x00, 0x00);
            }
            return new Tuple<string, int, int>(string.Empty, RegTujuan, RegAsal);
        }

        /// <summary>
        /// Both registers must resolve through KamusRegister to 16–23, which rejects X, Y and Z
        /// (26, 28, 30). "R16,R23" returns ("", 16, 23); "R15,R16" fails on the destination.
        /// </summary>
        public static Tuple<string, int, int> Cek_Rd1623_Rr1623(string KataKedua)
        {
            if (KataKedua == string.Empty || KataKedua.Length < 3)
            {
                return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0x00, 0x00);
            }
            string[] Data = KataKedua.Split(',');
            if (Data.Length != 2)
            {
                return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0x00, 0x00);
            }
            string Data1 = Data[0];
            string Data2 = Data[1];

            int Nilai;
            if (int.TryParse(Data1, out Nilai) || int.TryParse(Data2, out Nilai))
            {
                return new Tuple<string, int, int>("Data Pertama dan Kedua harus nama register (bukan nilai)", 0x00, 0x00);
            }

            int RegTujuan;
            if (!KamusRegister.TryGetValue(Data1, out RegTujuan))
            {
                return new Tuple<string, int, int>("Data register tujuan tidak benar", 0x00, 0x00);
            }
            // "R24" resolves to 24 and fails this bound, as does "R15".
            if (RegTujuan < 16 || RegTujuan > 23)
            {
                return new Tuple<string, int, int>("Data Register tujuan harus dalam kisaran (16 s/d 23)", 0x00, 0x00);
            }

            int RegAsal;
            if (!KamusRegister.TryGetValue(Data2, out RegAsal))
            {
                return new Tuple<string, int, int>("Data register asal tidak benar", 0x00, 0x00);
            }
            if (RegAsal < 16 || RegAsal > 23)
            {
                return new Tuple<string, int, int>("Data Register asal harus dalam kisaran (16 s/d 23)", 0x00, 0x00);
            }
            return new Tuple<string, int, int>(string.Empty, RegTujuan, RegAsal);
        }

        /// <summary>
        /// Both registers must be 16–31, so X, Y and Z pass as 26, 28 and 30. "R16,Z" returns ("",
        /// 16, 30).
        /// </summary>
        public static Tuple<string, int, int> Cek_Rd1631_Rr1631(string KataKedua)
        {
            if (KataKedua == string.Empty || KataKedua.Length < 3)
            {
                return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0x00, 0x00);
            }
            string[] Data = KataKedua.Split(',');
            if (Data.Length != 2)
            {
                return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0x00, 0x00);
            }
            string Data1 = Data[0];
            string Data2 = Data[1];

            int Nilai;
            if (int.TryParse(Data1, out Nilai) || int.TryParse(Data2, out Nilai))
            {
                return new Tuple<string, int, int>("Data Pertama dan Kedua harus nama register (bukan nilai)", 0x00, 0x00);
            }

            int RegTujuan;
            if (!KamusRegister.TryGetValue(Data1, out RegTujuan))
            {
                return new Tuple<string, int, int>("Data register tujuan tidak benar", 0x00, 0x00);
            }
            // "R15" is the highest name that fails this bound. Every name from R16 up, and every
            // pointer name, passes.
            if (RegTujuan < 16 || RegTujuan > 31)
            {
                return new Tuple<string, int, int>("Data Register tujuan harus dalam kisaran (16 s/d 31)", 0x00, 0x00);
            }

            int RegAsal;
            if (!KamusRegister.TryGetValue(Data2, out RegAsal))
            {
                return new Tuple<string, int, int>("Data register asal tidak benar", 0x00, 0x00);
            }
            if (RegAsal < 16 || RegAsal > 31)
            {
                return new Tuple<string, int, int>("Data Register asal harus dalam kisaran (16 s/d 31)", 0x00, 0x00);
            }
            return new Tuple<string, int, int>(string.Empty, RegTujuan, RegAsal);
        }

        /// <summary>
        /// Checks "register,constant", where the constant is 0–255 and the register, looked up in
        /// KamusRegister only, must be 24, 26, 28 or 30. "R24,$20" returns ("", 24, 32) and "Y,63"
        /// returns ("", 28, 63).
        /// </summary>
        public static Tuple<string, int, int> Cek_Rd_Rd_K(string KataKedua)
        {
           
            if (KataKedua == string.Empty || KataKedua.Length < 3)
            {
                return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0x00, 0x00);
            }
            string[] Data = KataKedua.Split(','); 
            if (Data.Length != 2)
            {
                return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0x00, 0x00);
            }
            string Data1 = Data[0];
            string Data2 = Data[1];
            int Nilai;
            if (int.TryParse(Data1, out Nilai))
            {
                return new Tuple<string, int, int>("Data Pertama harus nama register (bukan nilai)", 0x00, 0x00);
            }
            int RegNum;
            // Only KamusRegister is consulted here, so a DEF alias for R24 is rejected.
            if (!KamusRegister.TryGetValue(Data1, out RegNum))
            {
                return new Tuple<string, int, int>("Data register tidak benar", 0x00, 0x00);
            }
            // The constant is read in the same order as in the other constant checkers: decimal,
            // then hex after "0x" or "$", then a KamusEQU name.
            if (Data2.StartsWith("$"))
            {
                Data2 = "0x" + Data2.Substring(1, Data2.Length - 1);
            }
            int NilaiKedua;
            if (!int.TryParse(Data2, out NilaiKedua))
            {
                if (!(Data2.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && int.TryParse(Data2.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out NilaiKedua)))
                {
                    if (!KamusEQU.TryGetValue(Data2, out NilaiKedua))
                    {
                        return new Tuple<string, int, int>("Data Konstanta tidak benar", 0x00, 0x00);
                    }
                }
            }
            // The constant is range-checked before the register, so "R25,300" reports the constant
            // error even though R25 would also fail. "$FF" gives 255 and passes; "$100" gives 256
            // and fails.
            if (NilaiKedua < 0 || NilaiKedua > 255)
            {
                return new Tuple<string, int, int>("Data Konstanta harus dalam 8 bit (0 s/d 255)", 0x00, 0x00);
            }

            // Instruksi ini hanya untuk register dengan index 24,26,28,30

            switch (RegNum)
            {
                case 24:    
                case 26:    
                case 28:    
                case 30: return new Tuple<string, int, int>(string.Empty, RegNum, NilaiKedua);
                // Any register number outside the four listed, such as 25, falls to this branch
                // and gets zeros with the message.
                default: return new Tuple<string, int, int>("Data Konstanta harus dalam 8 bit (0 s/d 255)", 0x00, 0x00);
            }
            
        }

        /// <summary>
        /// Checks a pair of registers that must both be even numbers from 0 to 30, and returns
        /// (first, second). "R24,R30" returns ("", 24, 30). "R25,R0" fails with the destination
        /// message and "R0,R25" with the source message.
        /// </summary>
        public static Tuple<string, int, int> Cek_Rd_Rd_Rs_Rs(string KataKedua)
        {
            if (KataKedua == string.Empty || KataKedua.Length < 3)
            {
                return new Tuple<string, int, int>("Setelah instruksi, Harus ada 2 data dipisah dengan ,(koma)", 0x00, 0x00);
            }
            string[] Data = KataKedua.Split(',');
            if (Data.Length != 2)
            {
                return new Tuple<string, int, int>("Jumlah data tidak sesuai", 0x00, 0x00);
            }
            string Data1 = Data[0];
            string Data2 = Data[1];
            int Nilai;
            // A number in either part rejects the pair with one shared message.
            if (int.TryParse(Data1, out Nilai) || int.TryParse(Data2, out Nilai))
            {
                return new Tuple<string, int, int>("Data Pertama harus nama register (bukan nilai)", 0x00, 0x00);
            }
            int RegNum,RegSebelumnya;
            // Because of ||, the second lookup runs only when the first succeeds, and a missing
            // name in either part gives the same error.
            if (!KamusRegister.TryGetValue(Data1, out RegSebelumnya) || !KamusRegister.TryGetValue(Data2, out RegNum))
            {
                return new Tuple<string, int, int>("Data register tidak benar", 0x00, 0x00);
            }

            // The outer switch screens the first register and the inner switch the second. Every
            // inner path returns, so control never leaves the inner switch.
            switch (RegSebelumnya)
            {
                case 0:            
                case 2:            
                case 4:            
                case 6:            
                case 8:            
                case 10:            
                case 12:            
                case 14:            
                case 16:            
                case 18:            
                case 20:            
                case 22:            
                case 24:            
                case 26:            
                case 28:            
                case 30:
                    switch (RegNum)
                    {
                        case 0:            
                        case 2:            
                        case 4:            
                        case 6:            
                        case 8:            
                        case 10:            
                        case 12:            
                        case 14:            
                        case 16:            
                        case 18:            
                        case 20:            
                        case 22:            
                        case 24:            
                        case 26:            
                        case 28:            
                        case 30: return new Tuple<string, int, int>(string.Empty, RegSebelumnya, RegNum);
                        default: return new Tuple<string, int, int>("Data Register Asal harus bilangan genap dari 0 sampai 30", 0x00, 0x00);

                    }                
                   
                default: return new Tuple<string, int, int>("Data Register Tujuan harus bilangan genap dari 0 sampai 30", 0x00, 0x00);

            }

        }
        

        /// <summary>
        /// R0–R31 map to 0–31, and the pointer names X, Y and Z map to 26, 28 and 30, so every
        /// checker that looks names up here accepts them as those registers. Keys use the default
        /// case-sensitive comparer, and readonly fixes only the reference, not the contents.
        /// </summary>
        public static readonly Dictionary<string, int> KamusRegister = new Dictionary<string, int>
        {
            {"R0", 0},
            {"R1", 1},
            {"R2", 2},
            {"R3", 3},
            {"R4", 4},
            {"R5", 5},
            {"R6", 6},
            {"R7", 7},
            {"R8", 8},
            {"R9", 9},
            {"R10", 10},
            {"R11", 11},
            {"R12", 12},
            {"R13", 13},
            {"R14", 14},
            {"R15", 15},
            {"R16", 16},
            {"R17", 17},
            {"R18", 18},
            {"R19", 19},
            {"R20", 20},
            {"R21", 21},
            {"R22", 22},
            {"R23", 23},
            {"R24", 24},
            {"R25", 25},
            {"R26", 26},
            {"R27", 27},
            {"R28", 28},
            {"R29", 29},
            {"R30", 30},
            {"R31", 31},
            {"X", 26},
            {"Y", 28},
            {"Z", 30},
        };
        /// <summary>
        /// Holds name-to-register aliases added by DEF.CEK, which takes each value from
        /// KamusRegister. Among the checkers here, only Cek_Rd031_K063, Cek_K063_Rd031, Cek_Rd031_Z
        /// and Cek_Z_Rd031 consult it.
        /// </summary>
        public static Dictionary<string, int> KamusDEF = new Dictionary<string, int>();

        /// <summary>
        /// Holds name-to-constant entries added by EQU.CEK, which rejects a name already present.
        /// Cek_Rd031_K063, Cek_K063_Rd031 and Cek_Rd_Rd_K try it last when reading a constant.
        /// </summary>
        public static Dictionary<string, int> KamusEQU = new Dictionary<string, int>();

        /// <summary>
        /// The assembler's lines, filled by the caller; Cek_Label and Cek_b07_Label look a label's
        /// program counter up here.
        /// </summary>
        public static List<AsmBaris> RawDataPerbaris = new List<AsmBaris>();

        /// <summary>
        /// Members take implicit values from 0 in declared order, so inserting one shifts the
        /// number of every later member.
        /// </summary>
        public enum DIRECTIVE
        {
            BYTE, CSEG, CSEGSIZE, DB, DEF, UNDEF,
            DSEG, DW, ENDM, ENDMACRO, EQU, ESEG, EXIT,
            INCLUDE, LIST, LISTMAC, MACRO, NOLIST, ORG,
            SET, IF, ELSE, ELSEIF, ELIF, ENDIF, MESSAGE, WARNING, ERROR, LAIN
        }

        /// <summary>
        /// Each listed mnemonic takes no operand in the AVR instruction set, and each is also a key
        /// of KamusInstruksi. SET is also a DIRECTIVE member name, so the text alone does not tell
        /// the two apart.
        /// </summary>
        public static string[] daftar_instruksi_single = new string[]
        {
            "SEC",
            "CLC",
            "SEN",
            "CLN",
            "SEZ",
            "CLZ",
            "SEI",
            "CLI",
            "SES",
            "CLS",
            "SEV",
            "CLV",
            "SET",
            "CLT",
            "SEH",
            "CLH",
            "NOP",
            "SLEEP",
            "WDR"

        };
        /// <summary>
        /// Eleven names, each matching a DIRECTIVE member name.
        /// </summary>
        public static string[] daftar_pemandu_single = new string[]
        {
            "CSEG",
            "DSEG",
            "ENDM",
            "ENDMACRO",
            "ESEG",
            "EXIT",
            "LIST",
            "LISTMAC",
            "NOLIST",
            "ELSE",
            "ENDIF"
        };

        /// <summary>
        /// Every value is 1, so only whether a key exists carries meaning. Each key also matches an
        /// INSTRUKSI member name, while LDD and STD are INSTRUKSI members with no key here.
        /// </summary>
        public static readonly Dictionary<string, int> KamusInstruksi = new Dictionary<string, int>()
        {
            {"ADC", 1},
            {"ADD", 1},
            {"ADIW", 1},
            {"AND", 1},
            {"ANDI", 1},
            {"ASR", 1},
            {"BCLR", 1},
            {"BLD", 1},
            {"BRBC", 1},
            {"BRBS", 1},
            {"BRCC", 1},
            {"BRCS", 1},
            {"BREAK", 1},
            {"BREQ", 1},
            {"BRGE", 1},
            {"BRHC", 1},
            {"BRHS", 1},
            {"BRID", 1},
            {"BRIE", 1},
            {"BRLO", 1},
            {"BRLT", 1},
            {"BRMI", 1},
            {"BRNE", 1},
            {"BRPL", 1},
            {"BRSH", 1},
            {"BRTC", 1},
            {"BRTS", 1},
            {"BRVC", 1},
            {"BRVS", 1},
            {"BSET", 1},
            {"BST", 1},
            {"CALL", 1},
            {"CBI", 1},
            {"CBR" , 1},
            {"CLC" , 1},
            {"CLH" , 1},
            {"CLI" , 1},
            {"CLN" , 1},
            {"CLR" , 1},
            {"CLS" , 1},
            {"CLT" , 1},
            {"CLV" , 1},
            {"CLZ" , 1},
            {"COM" , 1},
            {"CP"  , 1},
            {"CPC" , 1},
            {"CPI" , 1},
            {"CPSE", 1},
            {"DEC" , 1},
            {"EICALL" , 1},
            {"EIJMP" , 1},
            {"ELPM" , 1},
            {"EOR" , 1},
            {"FMUL" , 1},
            {"FMULS" , 1},
            {"FMULSU" , 1},
            {"ICALL" , 1},
            {"IJMP" , 1},
            {"IN" , 1},
            {"INC" , 1},
            {"JMP" , 1},
            {"LD" , 1},
            {"LAT" , 1},
            {"LAS" , 1},
            {"LAC" , 1},
            {"LDI" , 1},
            {"LDS" , 1},
            {"LPM" , 1},
            {"LSL" , 1},
            {"LSR" , 1},
            {"MOV" , 1},
            {"MOVW" , 1},
            {"MUL" , 1},
            {"MULS" , 1}, 
            {"MULSU" , 1}, 
            {"NEG" , 1}, 
            {"NOP" , 1}, 
            {"OR" , 1}, 
            {"ORI" , 1}, 
            {"OUT" , 1}, 
            {"POP" , 1}, 
            {"PUSH" , 1}, 
            {"RCALL" , 1}, 
            {"RET" , 1}, 
            {"RETI" , 1}, 
            {"RJMP" , 1}, 
            {"ROL" , 1}, 
            {"ROR" , 1}, 
            {"SBC" , 1}, 
            {"SBCI" , 1}, 
            {"SBI" , 1}, 
            {"SBIC" , 1}, 
            {"SBIS" , 1}, 
            {"SBIW" , 1}, 
            {"SBR" , 1}, 
            {"SBRC" , 1}, 
            {"SBRS" , 1}, 
            {"SEC" , 1}, 
            {"SEH" , 1}, 
            {"SEI" , 1}, 
            {"SEN" , 1}, 
            {"SER" , 1}, 
            {"SES" , 1}, 
            {"SET" , 1}, 
            {"SEV" , 1}, 
            {"SEZ" , 1}, 
            {"SLEEP" , 1}, 
            {"SPM" , 1}, 
            {"ST" , 1}, 
            {"STS" , 1}, 
            {"SUB" , 1}, 
            {"SUBI" , 1}, 
            {"SWAP" , 1}, 
            {"TST" , 1}, 
            {"WDR" , 1}, 
            {"XCH" , 1}
        };

        /// <summary>
        /// A stack gives back its newest entry first, so messages read by popping come out newest
        /// to oldest. DEF.CEK pushes onto Daftar_Warning when a name is redefined.
        /// </summary>
        public static Stack<string> Daftar_Error = new Stack<string>();
        public static Stack<string> Daftar_Warning = new Stack<string>();

        /// <summary>
        /// As with DIRECTIVE, values are implicit positions counted from 0. LDD and STD sit
        /// mid-list, so adding or removing a member renumbers every member after it.
        /// </summary>
        public enum INSTRUKSI
        {
            ADC,ADD,ADIW,AND,ANDI,ASR,BCLR,BLD,BRBC,BRBS,BRCC,BRCS,
            BREAK,BREQ,BRGE,BRHC,BRHS,BRID,BRIE,BRLO,BRLT,BRMI,BRNE,BRPL,BRSH,BRTC,
            BRTS,BRVC,BRVS,BSET,BST,CALL,CBI,CBR, CLC, CLH, CLI, CLN , CLR, CLS , 
            CLT, CLV, CLZ, COM, CP, CPC, CPI, CPSE, DEC, EICALL, EIJMP, ELPM, EOR, 
            FMUL, FMULS, FMULSU, ICALL, IJMP, IN, INC, JMP, LD, LDD, LAT, LAS, LAC, 
            LDI, LDS, LPM, LSL, LSR, MOV, MOVW, MUL, MULS, MULSU, NEG, NOP, OR, ORI, 
            OUT, POP, PUSH, RCALL, RET, RETI, RJMP, ROL, ROR, SBC, SBCI, SBI, SBIC, 
            SBIS, SBIW, SBR, SBRC, SBRS, SEC, SEH, SEI, SEN , SER, SES, SET, SEV, SEZ, 
            SLEEP, SPM, ST,STD, STS, SUB, SUBI, SWAP, TST, WDR, XCH, LAIN

        }


        public static List<string> ValidInstruction = new List<string>();
        public static int PC = 0;
    }

    
}
