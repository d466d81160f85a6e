using System;

namespace WAW
{
    internal static class StringConverter
    {
        /// <summary>
        /// Wandelt eine Hex-Zeichenfolge wie "BB-0A-AD" in Bytes um.
        /// </summary>
        public static byte[] HexToBytes(string hex)
        {
            string[] parts = hex.Split('-');
            byte[] bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                bytes[i] = Convert.ToByte(parts[i], 16);
            }
            return bytes;
        }
    }
}
