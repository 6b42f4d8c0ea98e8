using System;
using System.Security.Cryptography;
using System.Text;

namespace TorvoVik
{
    /// <summary>
    /// Class that contains encryption methods that are used by various Symmetric encryption algorithms
    /// </summary>
    public class EncryptionUtils
    {
        private static RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();

        /// <summary>
        /// GetRandomBytes - Function for generating a random array of bytes
        /// </summary>
        /// <param name="length"></param>
        /// <param name="addByte"></param>
        /// <returns></returns>
        public static byte[] GetRandomBytes(int length, bool addByte)
        {
            // The length must fit in the prefix byte.
            if (addByte && length > byte.MaxValue)
                throw new ArgumentException("Length must be 1 byte <256");

            // With addByte the result is one byte longer and its first byte holds the requested
            // length, so 16 gives 17 bytes starting with 16.
            var array = new byte[length + (addByte ? 1 : 0)];
            rng.GetBytes(array);

            if (addByte)
                array[0] = (byte)length;

            return array;
        }
    }
}
