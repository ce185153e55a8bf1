/*
 * Decrypts DES-CBC data read whole from a stream, with key and IV taken from the UTF-8 bytes of
 * two static strings. Both overloads read the entire source into one buffer, decrypt it and drop
 * trailing padding; one writes the bytes to a destination stream, the other returns them as UTF-8
 * text.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.IO;
using System.Security.Cryptography;
using Renci.SshNet.Security.Cryptography.Ciphers.Modes;
using Renci.SshNet.Security.Cryptography.Ciphers.Paddings;
using Renci.SshNet.Security.Cryptography.Ciphers;

namespace wolwalLibrary
{
    public class EncryptionTool
    {
        public static void DecryptFromStream(Stream sourcStream, Stream destStream)
        {
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
            byte[] ivByte = UTF8Encoding.UTF8.GetBytes(iv);
            DesCipher des;
            des = new DesCipher(keyArray, new CbcCipherMode(ivByte), new PKCS7Padding());
            // Length is read up front, so the source must support it and fit in an Int32-sized
            // array.
            Int32 size = (Int32)sourcStream.Length;
            byte[] decArray = new byte[size];
            sourcStream.Read(decArray, 0, size);
            try
            {
                byte[] resultArray = des.Decrypt(decArray);
                // The last decrypted byte says how many trailing bytes to drop; a 16-byte result
                // ending in 0x03 writes 13 bytes.
                destStream.Write(resultArray, 0, resultArray.Length - resultArray[resultArray.Length - 1]);
            }
            catch
            {
                throw;
            }

        }


        public static string DecryptFromStream(Stream sourcStream)
        {
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes(key);
            byte[] ivByte = UTF8Encoding.UTF8.GetBytes(iv);
            DesCipher des;
            des = new DesCipher(keyArray, new CbcCipherMode(ivByte), new PKCS7Padding());
            Int32 size = (Int32)sourcStream.Length;
            byte[] decArray = new byte[size];
            sourcStream.Read(decArray, 0, size);
            try
            {
                byte[] resultArray = des.Decrypt(decArray);
                // Trimmed the same way as the stream overload, then decoded as UTF-8.
                return UTF8Encoding.UTF8.GetString(resultArray, 0, resultArray.Length - resultArray[resultArray.Length - 1]);
            }
            catch
            {
                throw;
            }

        }

        private static string iv = "YOUR__IV";
        private static string key = "YOUR_KEY";

    }
}
