using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Globalization;

namespace Crypto
{
    /// <summary>
    /// This class will encrypt the plain text parameters it accepts.
    /// It will encrypt them in Hex format, and return the
    /// 48-character hex string which is the encryption.
    /// It also does the decryption of the same string.
    /// </summary>
    public class CryptoSharp
    {

        /// <summary>
        /// constructor of the class
        /// </summary>
        public CryptoSharp()
        {
            // initialize the strings to empty string
            originalString = "";
            cryptedString = "";
        }

        /// <summary>
        /// This method encrypts the string it accepts.It does the encrypt and return
        /// the 48-character hex string as the encrypted string.
        /// </summary>
        /// <param name="textToEncrypt">The string which needs to be encrypted , this must be exactly 16 characters long</param>
        /// <returns>The 48-character hex string as encrypted string</returns>
        public string Encrypt(string textToEncrypt)
        {
            originalString = textToEncrypt;
            if (string.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException("The string which needs to be encrypted can not be null.");
            }

            // if the length of the incoming string is not exactly 16 characters
            // throw the exception
            if (textToEncrypt.Length != TEXT_TO_ENCRYPT_LENGTH)
            {
                throw new ArgumentOutOfRangeException("The string must be exactly " + TEXT_TO_ENCRYPT_LENGTH + " characters long.");
            } // if

            var des = new DESCryptoServiceProvider();
            var ms = new MemoryStream();
            var cs = new CryptoStream(ms, des.CreateEncryptor(key, key),
                CryptoStreamMode.Write);
            var sw = new StreamWriter(cs);
            sw.Write(originalString);
            sw.Flush();
            cs.FlushFinalBlock();
            sw.Flush();
            cryptedString = Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);

            // convert the array of bytes of encrypted string to hex string
            // and return it
            return ByteArrayToHexString(ms.GetBuffer(), (int)ms.Length);
        }

        /// <summary>
        /// This method decrypts the string it accepts
        /// </summary>
        /// <param name="hexToDecrypt">The string which needs to be Decrypted in Hex,  this must be exactly 48 characters long</param>
        /// <returns>This method returns the Decrypted string which it receives as argument</returns>
        public string Decrypt(string hexToDecrypt)
        {
            originalString = hexToDecrypt;
            if (string.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException("The string which needs to be decrypted can not be null.");
            }

            // if the length of the incoming string is not exactly 48 characters
            // throw the exception
            if (originalString.Length != DECRYPTION_HEX_KEY_LENGTH)
            {
                throw new ArgumentOutOfRangeException("The string which needs to be decrypted must be exactly " + DECRYPTION_HEX_KEY_LENGTH + " in length.");
            } // if

            // convert the incoming string in hex to the array of bytes
            var encrypted = HexStringToByteArray(originalString);

            // convert the array of bytes to the base-64 string
            originalString = Convert.ToBase64String(encrypted, 0, encrypted.Length);

            var des = new DESCryptoServiceProvider();
            var ms = new MemoryStream(Convert.FromBase64String(originalString));

            var cs = new CryptoStream(ms, des.CreateDecryptor(key, key), CryptoStreamMode.Read);

            var sr = new StreamReader(cs);
            cryptedString = sr.ReadToEnd();

            // return the Decrypted key
            return cryptedString;
        } // Decrypt

        /// <summary>
        /// Convert hex string to byte array. 
        /// </summary>
        /// <param name="hexString">A string of Hexadecimal numerals. String length must be evenly divisible by two. </param>
        /// <returns>byte array</returns>
        private byte[] HexStringToByteArray(string hexString)
        {
            // new byte array half the size of hex string length
            var hexAsBytes = new byte[hexString.Length / 2];
            for (var index = 0; index < hexString.Length; index += 2)
            {
                // get 2 char of hex string and convert them to one byte in array
                hexAsBytes[index / 2] = byte.Parse(hexString[index] + hexString[index + 1].ToString(), NumberStyles.HexNumber);
            } // for

            return hexAsBytes;
        } // HexStringToByteArray

        /// <summary>
        /// Return hex of a byte array.
        /// </summary>
        /// <param name="bytes">byte array.</param>
        /// <param name="length">length of byte array.</param>
        /// <returns>A string of Hexadecimal numerals.</returns>
        private string ByteArrayToHexString(byte[] bytes, int length)
        {
            var hex = new StringBuilder(length);
            // convert each individual byte to Hexadecimal numeral
            for (var index = 0; index < length; index++)
            {
                hex.Append(string.Format("{0:X2}", bytes[index]));
            } // for

            // return hex string
            return hex.ToString();
        } // ByteArrayToHexString

        // the string which needs to be encrypted
        private string originalString;

        // the string after encrypting the original string
        private string cryptedString;

        // Constant for length of string which needs to be encrypted
        public const int TEXT_TO_ENCRYPT_LENGTH = 16;

        // Constant for length of decryption hex key
        public const int DECRYPTION_HEX_KEY_LENGTH = 48;

        // Key
        // a key whose length should be exactly 8
        private static byte[] key = Encoding.ASCII.GetBytes("CHANGEME");
    } // CryptoSharp
} // Crypto
