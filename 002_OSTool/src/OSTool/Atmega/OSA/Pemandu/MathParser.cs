using System;
using System.Globalization;

namespace OSTool.Atmega.OSA.Pemandu
{
    /// <summary>
    /// Evaluates the integer expression of an EQU value: decimal, 0x or $ hex numbers, + - * / with
    /// the usual precedence, unary minus and parentheses. Names are no values here.
    /// </summary>
    public class MathParser
    {
        /// <summary>
        /// Item1 false: the text was evaluated and Item2 is its value. Item1 true: it could not be
        /// (an unknown word, a dangling operator, unbalanced parentheses, division by zero or
        /// overflow), and Item2 is 0.
        /// </summary>
        public Tuple<bool, int> Parse(string Teks)
        {
            _teks = Teks;
            _posisi = 0;
            try
            {
                int Nilai = Jumlah();
                // Anything left over, such as a stray ')', is an error.
                if (_posisi != _teks.Length)
                {
                    return new Tuple<bool, int>(true, 0);
                }
                return new Tuple<bool, int>(false, Nilai);
            }
            catch (Exception e) when (e is FormatException || e is ArithmeticException)
            {
                return new Tuple<bool, int>(true, 0);
            }
        }

        // Jumlah = Kali { ('+' | '-') Kali }
        private int Jumlah()
        {
            int Nilai = Kali();
            while (_posisi < _teks.Length && (_teks[_posisi] == '+' || _teks[_posisi] == '-'))
            {
                char Operator = _teks[_posisi++];
                int Kanan = Kali();
                Nilai = Operator == '+' ? checked(Nilai + Kanan) : checked(Nilai - Kanan);
            }
            return Nilai;
        }

        // Kali = Faktor { ('*' | '/') Faktor }
        private int Kali()
        {
            int Nilai = Faktor();
            while (_posisi < _teks.Length && (_teks[_posisi] == '*' || _teks[_posisi] == '/'))
            {
                char Operator = _teks[_posisi++];
                int Kanan = Faktor();
                Nilai = Operator == '*' ? checked(Nilai * Kanan) : checked(Nilai / Kanan);
            }
            return Nilai;
        }

        // Faktor = '-' Faktor | '(' Jumlah ')' | Angka
        private int Faktor()
        {
            if (_posisi >= _teks.Length)
            {
                throw new FormatException("Ekspresi tidak lengkap");
            }
            if (_teks[_posisi] == '-')
            {
                _posisi++;
                return checked(-Faktor());
            }
            if (_teks[_posisi] == '(')
            {
                _posisi++;
                int Nilai = Jumlah();
                if (_posisi >= _teks.Length || _teks[_posisi] != ')')
                {
                    throw new FormatException("Kurung tidak seimbang");
                }
                _posisi++;
                return Nilai;
            }
            return Angka();
        }

        // A decimal number, or hex after "$" or "0x", read as the Cek_ methods read them.
        private int Angka()
        {
            NumberStyles Gaya = NumberStyles.None;
            if (_teks[_posisi] == '$')
            {
                _posisi++;
                Gaya = NumberStyles.AllowHexSpecifier;
            }
            else if (_posisi + 1 < _teks.Length && _teks[_posisi] == '0' && (_teks[_posisi + 1] == 'x' || _teks[_posisi + 1] == 'X'))
            {
                _posisi += 2;
                Gaya = NumberStyles.AllowHexSpecifier;
            }
            int Awal = _posisi;
            while (_posisi < _teks.Length && char.IsLetterOrDigit(_teks[_posisi]))
            {
                _posisi++;
            }
            // An empty or non-numeric word, an EQU name among them, throws FormatException here.
            return int.Parse(_teks.Substring(Awal, _posisi - Awal), Gaya, CultureInfo.InvariantCulture);
        }

        private string _teks;
        private int _posisi;
    }
}
