/*
 * Decrypts a hex string with RC4: the key schedule turns the configured key into a 256-byte
 * permutation, and each hex pair is then XORed with the next keystream byte.
 */
using System;
using System.Configuration;
using System.Text;

namespace PBL.Security
{
    /// <summary>
    /// RC4 with the key from appSettings "RC4Key": the cipher bytes come in as hex, and their
    /// plain text goes out as UTF-8.
    /// </summary>
    public static class RC4DataEncryption
    {
        public static string DecryptData(string data)
        {
            // Read on every call; an empty key makes i % key.Length throw DivideByZeroException.
            var key = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["RC4Key"]);
            var state = new byte[256];
            for (int i = 0; i < 256; i++)
            {
                state[i] = (byte)i;
            }
            for (int i = 0, j = 0; i < 256; i++)
            {
                j = (j + state[i] + key[i % key.Length]) & 0xFF;
                Swap(state, i, j);
            }

            // Two hex digits make one byte, so an odd trailing digit is dropped; " " yields zero
            // bytes and an empty string.
            var bytes = new byte[data.Length / 2];
            for (int n = 0, i = 0, j = 0; n < bytes.Length; n++)
            {
                i = (i + 1) & 0xFF;
                j = (j + state[i]) & 0xFF;
                Swap(state, i, j);
                bytes[n] = (byte)(Convert.ToByte(data.Substring(n * 2, 2), 16) ^ state[(state[i] + state[j]) & 0xFF]);
            }
            return Encoding.UTF8.GetString(bytes);
        }

        private static void Swap(byte[] state, int i, int j)
        {
            var temp = state[i];
            state[i] = state[j];
            state[j] = temp;
        }
    }
}
