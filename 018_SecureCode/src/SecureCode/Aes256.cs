/*
 * Encrypts and decrypts byte arrays with AES in CBC mode without padding, using a 32-byte key
 * built once in the constructor from the password's characters. Encrypt and Decrypt each make a
 * fresh transform from that stored key and a 16-byte IV, so after construction they can be called
 * in any order. A null password or content gives null.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.IO.Compression;

namespace SecureCode
{
  public class Aes256
  {
    /// <summary> Cipher key 32 byts long (=256 bit) </summary>
    private byte[] Key { get; set; } = new byte[32];

    /// <summary> AES algorithm </summary>
    private SymmetricAlgorithm Algorithm = Aes.Create();

    /// <summary>
    /// Creates a AES256 object to encrypt and decrypt content
    /// </summary>
    public Aes256(string password)
    {
      // Copies each char's low byte into Key in order. For "abc", Key starts 0x61, 0x62, 0x63 and
      // the remaining bytes keep their initial zero. The break at 32 stops the index before it
      // passes the array end.
      byte i = 0;
      foreach (char ch in password)
      {
        Key[i++] = (byte)ch;
        if (i == Key.Length)
        {
          break;
        }
      }

      // With no padding, the input length must be a multiple of the 16-byte block, or the final
      // block flush throws.
      Algorithm.Padding = PaddingMode.None;
      Algorithm.Mode = CipherMode.CBC;
      Algorithm.BlockSize = 128;
      Algorithm.KeySize = 256;
    }

    /// <summary>
    /// AES 256 encryption of input content
    /// </summary>
    public byte[] Encrypt(byte[] content, string password)
    {
      if ((password != null) && (content != null))
      {
        byte[] IV = new byte[16];

        ICryptoTransform Transform = Algorithm.CreateEncryptor(Key, IV);

        using (MemoryStream Buffer = new MemoryStream())
        {
          using (CryptoStream Crypto = new CryptoStream(Buffer, Transform, CryptoStreamMode.Write))
          {
            Crypto.Write(content, 0, content.Length);
            Crypto.FlushFinalBlock();

            return Buffer.ToArray();
          }
        }
      }
      return null;
    }

    /// <summary>
    /// AES 256 decryption of input content
    /// </summary>
    public byte[] Decrypt(byte[] content, string password)
    {
      if ((password != null) && (content != null))
      {
        byte[] IV = new byte[16];

        ICryptoTransform Transform = Algorithm.CreateDecryptor(Key, IV);

        using (MemoryStream Buffer = new MemoryStream(content))
        {
          using (CryptoStream Crypto = new CryptoStream(Buffer, Transform, CryptoStreamMode.Read))
          {
            using (BinaryReader Reader = new BinaryReader(Crypto))
            {
              // No padding is stripped, so the plaintext is as long as the input and reading
              // content.Length bytes returns all of it.
              return Reader.ReadBytes(content.Length);
            }
          }
        }
      }
      return null;
    }
  }
}
