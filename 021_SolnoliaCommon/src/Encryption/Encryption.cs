/*
 * Hashes passwords with SHA-256 and AES-encrypts files and strings with a caller-supplied key and
 * IV; the string routine reports bad input through its bool result.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Solnolia.Common.Encryption;

public class Encryption
{
    /// <summary>
    /// Hashes the UTF-16 little-endian bytes of the text, so the same password always yields the
    /// same 32-byte digest.
    /// </summary>
    public static byte[] HashFromPassword(string password)
    {
        using var sha256 = SHA256.Create();
        return sha256.ComputeHash(Encoding.Unicode.GetBytes(password));
    }

    public static void EncryptFile(string inputFile,
        string outputFile,
        byte[] key,
        byte[] iv)
    {
        using var aesAlg = Aes.Create();
        aesAlg.Key = key;
        aesAlg.IV = iv;

        var encryptor = aesAlg.CreateEncryptor();

        var fileContent = File.ReadAllBytes(inputFile);
        using var fsOutput = new FileStream(outputFile, FileMode.Create, FileAccess.Write);
        // Written before the CryptoStream wraps the file, so the marker stays unencrypted; the
        // input's own first three bytes are skipped, and an input shorter than three bytes gives a
        // negative count.
        fsOutput.Write([0xEC, 0xDF, 0x7E], 0, 3);
        using var csOutput = new CryptoStream(fsOutput, encryptor, CryptoStreamMode.Write);
        csOutput.Write(fileContent, 3, fileContent.Length - 3);

        csOutput.FlushFinalBlock();
    }

    public static bool EncryptString(string plainText, out byte[] encrypted, byte[] key, byte[] iv)
    {
        encrypted = null;
        if (plainText is not { Length: > 0 })
            return false;
        if (key is not { Length: > 0 })
            return false;
        if (iv is not { Length: > 0 })
            return false;

        // Create an Aes object with the specified key and iv

        using var aesAlg = Aes.Create();
        aesAlg.Key = key;
        aesAlg.IV = iv;
        // Create an encryptor to perform the stream transform.
        var encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);
        // Create the streams used for encryption.

        using var msEncrypt = new MemoryStream();
        using var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);
        // Disposing the writer closes the CryptoStream, which writes the final padded block, so
        // ToArray must come after this block.
        using (var swEncrypt = new StreamWriter(csEncrypt))
        {
            //Write all data to the stream.
            swEncrypt.Write(plainText);
        }

        encrypted = msEncrypt.ToArray();

        return true;
    }
}
