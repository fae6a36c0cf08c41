/*
 * Validates and converts the operand of an ORG directive. CEK reports an error only for an empty
 * operand, or for an operand that starts with uppercase "0X" but is not followed by hex digits;
 * any other text yields an empty string. VAL returns the decimal value, or the hex value after
 * "0X", and returns -1 when neither form parses.
 */
using System;
using System.Windows.Forms;

namespace OSTool.Atmega.OSA.Pemandu
{
    public static class ORG
    {
        /// <summary>
        /// Ini adalah proc penerjemah untuk ORG tidak di perlukan pengecekan secara statis
        /// </summary>
        /// <param name="KataKedua">Data untuk pemandu ini harus berupa NUMBER 10 atau 16 atau alamat</param>
        /// <returns>Sebuah data yang mengndung nilai ini valid atau tidak</returns>
        public static string CEK(string KataKedua)
        {
            if (KataKedua == string.Empty)
            {
                return "Setelah pemandu ORG harus ada data";
            }
            int a;
            if (!int.TryParse(KataKedua, out a))
            {
                // StartsWith with a string argument compares case-sensitively, so only the
                // uppercase "0X" prefix takes this branch.
                if (KataKedua != null && KataKedua.StartsWith("0X"))
                {
                    int d;
                    if (!int.TryParse(KataKedua.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out d))
                    {
                        return "Pemandu ORG, Data tidak benar";
                    }                    
                }
            }
            return string.Empty;
        }

        public static int VAL(string KataKedua)
        {
            int a;
            if (int.TryParse(KataKedua, out a))
            {
                return a;
            }

            else
            {
                // "0X1F" returns 31. Lower-case "0x1F" fails both the decimal parse and this
                // prefix test, so it returns -1.
                if (KataKedua != null && KataKedua.StartsWith("0X"))
                {
                    int d;
                    if (int.TryParse(KataKedua.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out d))
                    {
                        return d;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
        }
    }
}
