/*
 * Checks an EQU directive written NAME=VALUE and stores the value in Penerjemah.KamusEQU. It
 * returns an empty string on success and an error message otherwise. The right side is read as a
 * decimal integer first and otherwise handed to MathParser. Unlike DEF, a name already in KamusEQU
 * is rejected rather than replaced. Each added entry is also shown in a message box.
 */
using System;
using System.Windows.Forms;

namespace OSTool.Atmega.OSA.Pemandu
{
    public static class EQU
    {
        public static string CEK(string KataKedua)
        {
            if (KataKedua == string.Empty || KataKedua.Length < 3)
            {
                return "Setelah pemandu EQU, Harus ada 2 data dipisah dengan = , Data pertama adalah Nama dan data kedua adalah Register";
            }
            string[] Datas = KataKedua.Split('=');
            

            if (Datas.Length != 2)
            {
                return "Pemandu EQU, Jumlah data tidak sesuai";
            }
            int Nilai;
            // Only the name side is tested for being a number, because the value side is expected
            // to be one.
            if (int.TryParse(Datas[0], out Nilai))
            {
                return "Pemandu EQU, Data Pertama Maupun Kedua harus berupa nama (bukan nilai)";
            }
            int Nilai2;
            if (!Penerjemah.KamusEQU.TryGetValue(Datas[0], out Nilai2))
            {
                int Nilai2a;
                // "LIMIT=10" stores 10 directly. int.TryParse takes no hex prefix here, so
                // "LIMIT=0x10" goes to MathParser.
                if (int.TryParse(Datas[1], out Nilai2a))
                {
                    MessageBox.Show("Tambah EQU  :" + Datas[0] + "  " + Nilai2a.ToString());
                    Penerjemah.KamusEQU.Add(Datas[0], Nilai2a);
                }
                else
                {
                    MathParser mp = new MathParser();
                    Tuple<bool, int> Hasil = mp.Parse(Datas[1]);
                    // The value in the second item is stored only when the first item of
                    // MathParser's result is false.
                    if (!Hasil.Item1)
                    {
                        MessageBox.Show("Tambah EQU  :" + Datas[0] + "  " + Hasil.Item2.ToString());
                        Penerjemah.KamusEQU.Add(Datas[0], Hasil.Item2);
                    }
                    else
                    { 
                        return "Pemandu EQU, Data masih harus dalam angka (perbaikan)";
                    }
                }
            }
            else
            {
                return "Expression di definisikan 2 kali";
            }

            return string.Empty;
        }
    }
}
