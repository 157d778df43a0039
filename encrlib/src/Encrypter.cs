/*
 * Turns text into base64 ciphertext and back again using two fixed keys: the TripleDES pair maps
 * equal input to equal output, and the AES pair puts a fresh IV in front of each ciphertext. Both
 * decrypt methods go through Reverse, which hands back its input whenever that input is not base64
 * of a fitting length or does not decrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace encrlib
{
    /// <summary>
    /// Protects the program's stored texts. TripleDES is deterministic (ECB with the fixed key):
    /// the same text always gives the same stored text, so encrypted titles work as lookup keys.
    /// AES protects the registry values. A value that was never encrypted decrypts to itself.
    /// </summary>
    public static class Encrypter
    {
        /// <summary>
        /// These are 24 ASCII characters, giving a 24-byte key; TripleDES accepts only 16 or 24
        /// bytes and throws on any other length.
        /// </summary>
        static readonly byte[] tripleDesKey = Encoding.ASCII.GetBytes("xN0t3r-Tr1pl3D3S-K3y-24b");
        /// <summary>
        /// These are 32 ASCII characters, so AES runs with a 256-bit key.
        /// </summary>
        static readonly byte[] aesKey = Encoding.ASCII.GetBytes("xN0t3r-AES-256-K3y-f0r-R3g1stry!");

        public static string TripleDESEncrypt(string text)
        {
            using (var des = TripleDES.Create())
            {
                des.Key = tripleDesKey;
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                // A null prefix makes Transform return the bare ciphertext: for example, "abc"
                // pads to one 8-byte block, which becomes 12 base64 characters.
                return Transform(des.CreateEncryptor(), text, null);
            }
        }

        public static string TripleDESDecrypt(string text)
        {
            using (var des = TripleDES.Create())
            {
                des.Key = tripleDesKey;
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                return Reverse(des.CreateDecryptor(), text, 0);
            }
        }

        public static string AESEncrypt(string text)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = aesKey;
                // Because a new IV is made on every call, the same value encrypts to a different
                // string each time, so these results cannot be compared with each other.
                aes.GenerateIV();
                return Transform(aes.CreateEncryptor(), text, aes.IV);
            }
        }

        public static string AESDecrypt(string text)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = aesKey;
                byte[] data;
                // The shortest real value is 32 bytes, a 16-byte IV plus one 16-byte block, which
                // is what "abc" pads to.
                if (!TryBase64(text, out data) || data.Length < 32)
                {
                    return text;
                }

                // The leading 16 bytes are the IV that AESEncrypt wrote; Reverse skips them and
                // decrypts only the rest.
                byte[] iv = new byte[16];
                Array.Copy(data, iv, 16);
                aes.IV = iv;
                return Reverse(aes.CreateDecryptor(), text, 16);
            }
        }

        static string Transform(ICryptoTransform transform, string text, byte[] prefix)
        {
            // Null text is encrypted as the empty string, so it decrypts to "" and not to null.
            byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
            byte[] cipher = transform.TransformFinalBlock(plain, 0, plain.Length);
            if (prefix == null)
            {
                return Convert.ToBase64String(cipher);
            }

            byte[] all = new byte[prefix.Length + cipher.Length];
            prefix.CopyTo(all, 0);
            cipher.CopyTo(all, prefix.Length);
            return Convert.ToBase64String(all);
        }

        // Text that is not ciphertext of this library comes back unchanged.
        static string Reverse(ICryptoTransform transform, string text, int skip)
        {
            byte[] data;
            // After the skipped bytes, the data has to fill whole cipher blocks, 8 bytes for
            // TripleDES and 16 for AES, before any decrypt is tried.
            if (!TryBase64(text, out data) || data.Length <= skip || (data.Length - skip) % transform.InputBlockSize != 0)
            {
                return text;
            }

            try
            {
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, skip, data.Length - skip));
            }
            catch (CryptographicException)
            {
                return text;
            }
        }

        static bool TryBase64(string text, out byte[] data)
        {
            data = null;
            // Base64 text always has a length divisible by 4, so other lengths are turned away
            // without parsing; null and empty input also give false, and the decrypt methods then
            // return them unchanged.
            if (string.IsNullOrEmpty(text) || text.Length % 4 != 0)
            {
                return false;
            }

            try
            {
                data = Convert.FromBase64String(text);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
