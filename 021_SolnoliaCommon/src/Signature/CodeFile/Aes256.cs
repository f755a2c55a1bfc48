using System.IO;
using System.Security.Cryptography;

namespace Solnolia.Common.Signature.CodeFile
{
    /// <summary>
    /// Both methods build the IV the same way, so Decrypt reverses Encrypt for the same key.
    /// </summary>
    public class Aes256
    {
        private byte[] Key { get; set;} = new byte[32];
        private SymmetricAlgorithm Algorithm = Aes.Create();

        /// <summary>
        /// Each character is narrowed to its low byte, and characters after the 32nd are ignored.
        /// </summary>
        public Aes256( string password )
        {
            byte pos = 0;
            foreach ( char ch in password )
            {
                Key[pos++] = (byte)ch;
                if ( pos == Key.Length )
                {
                    break;
                }
            }

            // Without padding, content length must be a multiple of the 16-byte block or the
            // transform throws, and the output length equals the input length.
            Algorithm.Padding = PaddingMode.None;
            Algorithm.Mode = CipherMode.CBC;
            Algorithm.BlockSize = 128;
            Algorithm.KeySize = 256;
        }

        /// <summary>
        /// Returns null if either argument is null.
        /// </summary>
        public byte[] Encrypt( byte[] content, string password )
        {
            if ( password != null && content != null )
            {
                var iv = new byte[16];
                var crypt = Algorithm.CreateEncryptor( Key, iv );
                using ( var ms = new MemoryStream() )
                {
                    using ( var cs = new CryptoStream( ms, crypt, CryptoStreamMode.Write ) )
                    {
                        cs.Write( content, 0, content.Length );
                        cs.FlushFinalBlock();
                        return ms.ToArray();
                    }
                }
            }
            return null;
        }

        public byte[] Decrypt( byte[] content, string password )
        {
            if ( password != null && content != null )
            {
                var iv = new byte[16];
                var uncrypt = Algorithm.CreateDecryptor( Key, iv );

                using ( var ms = new MemoryStream( content ) )
                {
                    using ( var cs = new CryptoStream( ms, uncrypt, CryptoStreamMode.Read ) )
                    {
                        using ( var reader = new BinaryReader( cs ) )
                        {
                            // Because no padding is stripped, the plaintext is exactly
                            // content.Length bytes long.
                            return reader.ReadBytes( content.Length );
                        }
                    }
                }
            }
            return null;
        }
    }
}
