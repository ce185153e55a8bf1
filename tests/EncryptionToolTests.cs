/*
 * Checks that DecryptFromStream reverses DES encryption made with a fixed key and IV. One test
 * checks it returned as text, the other written into a stream.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using wolwalLibrary;
using Xunit;

public class EncryptionToolTests
{
    private static MemoryStream Encrypt(byte[] plain)
    {
        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
        // Key and IV are each eight UTF-8 bytes, the size DES needs. Encryption uses the default
        // CBC mode and PKCS7 padding.
        byte[] encrypted = des.CreateEncryptor(Encoding.UTF8.GetBytes("YOUR_KEY"), Encoding.UTF8.GetBytes("YOUR__IV")).TransformFinalBlock(plain, 0, plain.Length);
        return new MemoryStream(encrypted);
    }

    [Fact]
    public void DecryptsToText()
    {
        // The ä takes two bytes in UTF-8, so the text must be decoded as UTF-8 to match.
        Assert.Equal("hällo world!", EncryptionTool.DecryptFromStream(Encrypt(Encoding.UTF8.GetBytes("hällo world!"))));
    }

    [Fact]
    public void DecryptsIntoStream()
    {
        // Sixteen bytes fill exactly two DES blocks, so PKCS7 appends a whole padding block, which
        // decryption must strip.
        byte[] plain = Encoding.UTF8.GetBytes("sixteen bytes!!!");
        MemoryStream dest = new MemoryStream();
        EncryptionTool.DecryptFromStream(Encrypt(plain), dest);
        Assert.Equal(plain, dest.ToArray());
    }
}
