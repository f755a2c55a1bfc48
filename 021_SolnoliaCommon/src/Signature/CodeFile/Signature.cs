/*
 * Builds a 16-byte signature block, encrypts it with a password into a lowercase hex string, and
 * writes a signature into a code file. The block holds the bytes of "sig", a flags byte, an
 * eight-byte id field and a big-endian CRC-32. SignCodeFile accepts only code files of version 23
 * or later, patches them to version 24 before appending the signature, and reports any failure
 * through a message.
 */
using Solnolia.Common.Properties;
using System;

namespace Solnolia.Common.Signature.CodeFile
{
    using Resources = Solnolia.Common.Properties.Resources;
   public class Signature
   {
      public byte[] Code { get; private set; }

      /// <summary>
      /// With all defaults no block is built and Code stays null; any nonzero argument or a
      /// non-null id builds it.
      /// </summary>
      public Signature(byte flags = 0, string id = null, uint crc32 = 0)
      {
         if (flags != 0 || id != null || crc32 != 0)
         {
            Format(flags, id, crc32);
         }
      }

      private char NibbleToHex(byte ni)
      {
         if (ni < 10)
         {
            return (char)(ni + '0');
         }
         else
         {
            // Values 10 to 15 map to 'a' to 'f', so the hex output is lowercase.
            return (char)(ni - 10 + 'a');
         }
      }

      private byte HexToNibble(char ch)
      {
         if (ch >= 'a')
         {
            return (byte)(ch - 'a' + 10);
         }
         else if (ch >= 'A')
         {
            return (byte)(ch - 'A' + 10);
         }
         else
         {
            return (byte)(ch - '0');
         }
      }

      private string ByteToHex(byte b)
      {
         // For 0xA7, the high nibble 10 gives 'a' and the low nibble 7 gives '7', so the result is
         // "a7".
         byte b0 = (byte)(b & 0x0f);
         byte b1 = (byte)((b >> 4) & 0x0f);
         char[] hc = new char[2] { NibbleToHex(b1), NibbleToHex(b0) };
         return new string(hc);
      }

      /// <summary>
      /// With two or more characters only the first two are used, e.g. "a7" gives 10 * 16 + 7 =
      /// 167. One character gives its nibble, and null or empty gives 0.
      /// </summary>
      private byte HexToByte(string hex)
      {
         if (hex != null)
         {
            if (hex.Length > 1)
            {
               return (byte)(HexToNibble(hex[0]) * 16 + HexToNibble(hex[1]));
            }
            else if (hex.Length > 0)
            {
               return HexToNibble(hex[0]);
            }
         }

         return 0;
      }

      private void Format(byte flags, string id, uint crc32)
      {
         byte[] code = new byte[16];
         int index = 4;

         code[0] = 0x73;   // 's'
         code[1] = 0x69;   // 'i'
         code[2] = 0x67;   // 'g'
         code[3] = flags;

         id = id ?? string.Empty;
         // Ids longer than eight characters keep only their last eight, so "ABCDEFGHIJ" becomes
         // "CDEFGHIJ". Shorter ids fill from byte 4, and the rest up to byte 11 stays zero.
         if (id.Length > 8)
         {
            id = id.Remove(0, id.Length - 8);
         }

         // ID is a fixed length field with lead zeros
         foreach (char ch in id)
         {
            // Each char is narrowed to its low eight bits.
            code[index++] = (byte)ch;
         }

         // CRC 32 Bit 
         code[12] = (byte)(crc32 >> 24);
         // Most significant byte first, so 0x12345678 gives 12 34 56 78 in bytes 12 to 15.
         code[13] = (byte)(crc32 >> 16);
         code[14] = (byte)(crc32 >> 8);
         code[15] = (byte)crc32;

         Code = code;
      }

      public string Encrypt(string password)
      {
         string encryptedContent = string.Empty;

         Aes256 aesHelper = new Aes256(password);
         // Encrypt silent codes
         byte[] encryptedCode = aesHelper.Encrypt(Code, password);
         aesHelper.Decrypt(encryptedCode, password);

         // Each encrypted byte becomes two hex characters, so the string is twice as long as the
         // cipher bytes.
         foreach (byte encryptedByte in encryptedCode)
         {
            encryptedContent += ByteToHex(encryptedByte);
         }
         return encryptedContent;
      }
   }

   public class SignCodeFile
   {
      /// <summary>
      /// errorMessage is assigned on every path. It is empty only on success, which needs the
      /// patch, the append and the save all to succeed.
      /// </summary>
      public bool GenerateSignatureInCodeFile(string codeFilePath, string signature, out string errorMessage)
      {
         bool result = false;

         if (!string.IsNullOrEmpty(codeFilePath))
         {
            try
            {
               // Open file
               CodeFile file = new CodeFile(codeFilePath);

               // A file with version 23 is required for this procedure (firmware RC1 -> RC2)

               if (file.Version >= 23)
               {
                  // Patch to version 24 ...
                  if (file.PatchVersion(24))
                  {
                     // Now append the signature
                     if (file.AppendSignature(signature))
                     {
                        file.SaveToFile();

                        result = true;
                        errorMessage = string.Empty;
                     }
                     else
                     {
                        errorMessage = Resources.EpromFileSigningFailed;
                     }
                  }
                  else
                  {
                     errorMessage = Resources.EpromFileSigningFailed;
                  }
               }
               else
               {
                  errorMessage = Resources.EpromFileTooOld;
               }
            }
            catch (Exception ex)
            {
               // Any exception from opening, patching or saving gives a false result with the
               // exception's text as the message.
               errorMessage = ex.Message;
            }
         }
         else
         {
            errorMessage = Resources.CodeFileNotValid;
         }

         return result;
      }
   }
}
