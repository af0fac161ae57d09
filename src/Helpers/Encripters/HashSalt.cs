/*
 * Hashes text encoded as UTF-8 with MD5 and returns the digest as lowercase hex.
 */
using System.Security.Cryptography;
using System.Text;

namespace ExAPI.Helpers.Encripters
{
    public class HashSalt
    {
        public string MD5CalcString(string strData)
        {
            MD5 md5Hasher = new MD5CryptoServiceProvider();

            byte[] btData = Encoding.UTF8.GetBytes(strData);

            byte[] btHash = md5Hasher.ComputeHash(btData);

            return ByteArrayToString(btHash);
        }

        private string ByteArrayToString(byte[] arrInput)
        {
            StringBuilder sbuilder = new StringBuilder(arrInput.Length);
            for (int i = 0; i <= (arrInput.Length - 1); i++)
            {
                // X2 writes each byte as two uppercase hex digits, which are lowered at the end:
                // byte 0xAB becomes "AB" and then "ab", and a 16-byte MD5 digest gives 32
                // characters.
                sbuilder.Append(arrInput[i].ToString("X2"));
            }

            return sbuilder.ToString().ToLower();
        }
    }
}
