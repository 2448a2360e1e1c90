using System.Security.Cryptography;

namespace RALNONO.UTILITY
{
    class Password
    {
        private const string CHARS = "abcdefghijklmnopqrstuvwxyz0123456789";

        /// <summary>
        /// A code of the given length from lowercase letters and digits, from a cryptographic source.
        /// </summary>
        internal static string RandomString(int length)
        {
            char[] code = new char[length];
            for (int i = 0; i < length; i++)
            {
                code[i] = CHARS[RandomNumberGenerator.GetInt32(CHARS.Length)];
            }
            return new string(code);
        }
    }
}
