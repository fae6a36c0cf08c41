using System;
using Atmega.Hex;
using OSTool.Atmega.OSA;

namespace Example
{
    /// <summary>
    /// Prints the code image of the Intel HEX file named by the first argument; a second argument
    /// is checked as the operands of LDI.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            try
            {
                var hex = HexFile.Load(args[0]);
                Console.WriteLine("CodeSize: " + hex.CodeSize);
                Console.WriteLine(BitConverter.ToString(hex.GetCode()).Replace('-', ' '));
            }
            catch (HexFileException e)
            {
                Console.WriteLine(e.Message);
            }
            if (args.Length > 1)
            {
                var hasil = Penerjemah.Cek_Rd1631_K0255(args[1]);
                Console.WriteLine(hasil.Item1 != string.Empty ? hasil.Item1 : "Register " + hasil.Item2 + ", Konstanta " + hasil.Item3);
            }
        }
    }
}
