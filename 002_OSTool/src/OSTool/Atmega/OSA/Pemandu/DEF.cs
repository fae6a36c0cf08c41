/*
 * Checks the operand of a DEF directive, written NAME=REGISTER, and records the name in
 * Penerjemah.KamusDEF. CEK returns an empty string on success and an error message otherwise. It
 * needs exactly one '=', neither side may parse as an integer, and the right side must be a key of
 * KamusRegister. Redefining a name does not fail: the entry is replaced and a warning is pushed
 * onto Daftar_Warning.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OSTool.Atmega.OSA.Pemandu
{
    public static class DEF
    {
        /// <summary>
        /// Ini adalah proc penerjemah untuk DEF tidak di perlukan pengecekan secara statis
        /// </summary>
        /// <param name="KataKedua">Data untuk pemandu ini harus berupa NAMA=REGISTERTUJUAN</param>
        /// <returns>Sebuah data yang mengndung nilai ini valid atau tidak</returns>
        public static string CEK(string KataKedua)
        {
            // Three characters is the shortest possible form, such as "A=B".
            if (KataKedua == string.Empty || KataKedua.Length < 3)
            {
                return "Setelah pemandu DEF, Harus ada 2 data dipisah dengan = , Data pertama adalah Nama dan data kedua adalah Register"; 
            }
            string[] Datas = KataKedua.Split('=');
            if (Datas.Length != 2)
            {
                return "Pemandu DEF, Jumlah data tidak sesuai";
            }
            int Nilai;
            if (int.TryParse(Datas[0], out Nilai) || int.TryParse(Datas[1], out Nilai))
            {
                return "Pemandu DEF, Data Pertama Maupun Kedua harus berupa nama (bukan nilai)";
            }
            int RegNum;
            // Only KamusRegister keys are accepted on the right, so one DEF name cannot point to
            // another. "TEMP=R16" stores 16 and "PTR=X" stores 26.
            if (Penerjemah.KamusRegister.TryGetValue(Datas[1], out RegNum)) 
            {
                int RegNum2;
                if (Penerjemah.KamusDEF.TryGetValue(Datas[0], out RegNum2))
                {
                    // Removing and then adding replaces the stored register, so the newest
                    // definition is the one later lookups see.
                    Penerjemah.KamusDEF.Remove(Datas[0]);
                    Penerjemah.KamusDEF.Add(Datas[0], RegNum);
                    Penerjemah.Daftar_Warning.Push("Hati-Hati Register didefinisikan dua kali");
                }
                else
                {
                    Penerjemah.KamusDEF.Add(Datas[0], RegNum);
                }
                
            }
            else
            {
                return "Pemandu DEF, Nama register tidak benar";
            }

            
            return string.Empty;
        }
    }
}
