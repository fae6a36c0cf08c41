using System;

namespace Atmega.Hex
{
    /// <summary>
    /// Thrown by HexFile.Parse for a line that is not an Intel HEX record; the message names the
    /// line number.
    /// </summary>
    public class HexFileException : Exception
    {
        public HexFileException(string message) : base(message)
        {
        }
    }
}
