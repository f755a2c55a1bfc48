using Solnolia.Common.FileEncryption;
using System;
using System.IO;

namespace Solnolia.Common.Signature.CodeFile
{
    /// <summary>
    /// In-memory image of a code file. Byte 0 is 'V', bytes 1 and 3 hold version digits around a
    /// '.' at byte 2, a bracketed info tag may start at byte 20, and the last 4 bytes hold a
    /// big-endian CRC-32 of everything before them.
    /// </summary>
    public class CodeFile
    {
        private const int InfoTagBegin = 20; 

        private byte[] Bytecode { get; set; }
        public string FileName { get; private set; }
        public bool Modified { get; private set; }

        public CodeFile( string filename = null )
        {
            if ( filename != null )
            {
                LoadFromFile(filename);
            }
        }

        public int Length 
        { 
            get
            {
                if( Bytecode != null )
                {
                    return Bytecode.Length;
                }
                return 0;
            }  
        }

        public int Version 
        { 
            get
            {
                if ( Bytecode != null )
                {
                    // Two ASCII digits form the version, e.g. "V2.7" gives 2 * 10 + 7 = 27.
                    return ( Bytecode[1] - '0' ) * 10 + Bytecode[3] - '0';
                }
                return 0;
            }
        }

        public uint FileChecksum
        {
            get
            {
                if ( Length > 4 )
                {
                    // The trailing 4 CRC bytes are excluded, so rewriting them leaves this value
                    // unchanged.
                    return CalcCrc.CRC32( Bytecode, 0, Length - 4 );
                }
                return 0;
            }
        }

        public uint CodeChecksum
        {
            get
            {
                if ( Length > 4 )
                {
                    // Covers the bytes after the info tag up to the CRC, so signature edits inside
                    // the tag do not change it.
                    int pos = InfoTagBegin + InfoTag.Length;
                    return CalcCrc.CRC32( Bytecode, pos, Length - pos - 4 );
                }  
                return 0;
            }
        }

        public bool HasSignature
        {
            get { return this.Signature != string.Empty; }
        }

        public string ShortName
        {
            get
            {
                if ( FileName != null )
                {
                    return Path.GetFileName( FileName );
                }
                return string.Empty;
            }
        }

        public string InfoTag
        { 
            get
            {
                // The tag runs from '[' through the first ']'. Without a closing ']' it runs to
                // the end of the file.
                if ( Bytecode != null && Length > InfoTagBegin && Bytecode[InfoTagBegin] == '[' )
                {
                    int pos = InfoTagBegin + 1;
                    string ret = "[";
                    while ( pos < Length )
                    {
                        char ch = (char)Bytecode[pos++];
                        ret += ch;
                        if ( ch == ']' )
                        {
                            break;
                        }
                    }
                    return ret;
                }
                return string.Empty;
            }
        }

        public string Signature
        {
            get
            {
                if ( InfoTag != "" )
                {
                    // A missing key makes IndexOf return -1, giving 9, which the next check
                    // rejects. Only the hex digits right after the key are taken.
                    int begin = InfoTag.IndexOf( "signature=" ) + 10;
                    if ( begin >= 10 )
                    {
                        string tmp = InfoTag.Substring( begin );
                        int length = 0;
                        while ( length < tmp.Length && Uri.IsHexDigit( tmp[length] ) )
                        {
                            ++length;
                        }
                        return tmp.Substring( 0, length );
                    }
                }
                return string.Empty;
            }
        }

        public bool PatchVersion( int version  )
        {
            // Only raises the version. An equal or higher current version returns true unchanged.
            // The version must be 0–99 to fit two digits.
            if ( Version < version )
            {
                if ( Bytecode != null && Bytecode.Length > 4 )
                {
                    Bytecode[1] = (byte)( '0' + version / 10 );
                    Bytecode[3] = (byte)( '0' + version % 10 );

                    return PatchFileCrc();
                }
                return false;
            }
            return true;
        }

        public bool RemoveSignature()
        {
            if ( this.Signature != string.Empty )
            {
                // The leading comma is part of the match, so a signature not preceded by a comma
                // is left in place and true is returned.
                string patchStr = ",signature=" + this.Signature;
                int patchPos = InfoTag.IndexOf( patchStr );
                if ( patchPos >= 0 )
                {
                    string newInfo = InfoTag.Remove( patchPos, patchStr.Length );
                    // The image shrinks by exactly the removed text. The bytes before and after
                    // the tag are copied unchanged, and the new tag is written between them.
                    var newArray = new byte[Length - InfoTag.Length + newInfo.Length]; 
                    if ( newArray != null )
                    {
                        var endPos = InfoTagBegin + InfoTag.Length;
                        var pos = InfoTagBegin;
                        var newPos = 0;

                        Array.Copy( Bytecode, 0, newArray, 0, InfoTagBegin );
                        Array.Copy( Bytecode, endPos, newArray, InfoTagBegin + newInfo.Length, Bytecode.Length - endPos );
                        while ( newPos < newInfo.Length )
                        {
                            newArray[pos] = (byte)newInfo[newPos];
                            ++pos;
                            ++newPos;
                        }

                        Bytecode = newArray; 
                        
                        return PatchFileCrc();
                    }
                }
            }
            // Having no signature counts as success, which AppendSignature relies on.
            return true;
        }

        public bool AppendSignature( string signature )
        {
            // Any existing signature is removed first, so the tag holds at most one.
            if( RemoveSignature() )
            {
                 string paramStr = "signature=" + signature;
                 // paramStr.Length + 1 equals patchStr.Length, counting the comma.
                 var newArray = new byte[Length + paramStr.Length + 1];
                 string patchStr = "," + paramStr;

                if ( newArray != null )
                {
                    // This position is the closing ']', so the new text lands inside the tag.
                    var pos = InfoTagBegin + InfoTag.Length - 1;
                    var newPos = 0;

                    Array.Copy( Bytecode, 0, newArray, 0, pos );
                    Array.Copy( Bytecode, pos, newArray, pos + patchStr.Length, Length - pos );
                    while ( newPos < patchStr.Length )
                    {
                        newArray[pos] = (byte)patchStr[newPos];
                        ++pos;
                        ++newPos;
                    }

                    Bytecode = newArray;

                    return PatchFileCrc();
                }
            }
            return false;
        }

        private bool PatchFileCrc()
        {
            // The most significant CRC byte goes at Length - 4. Every edit calls this last, after
            // Bytecode is final.
            int pos = Length; 
            if ( pos > 4 )
            {
                uint crc = FileChecksum;

                Bytecode[pos - 1] = (byte)( crc );
                Bytecode[pos - 2] = (byte)( crc >> 8 );
                Bytecode[pos - 3] = (byte)( crc >> 16 );
                Bytecode[pos - 4] = (byte)( crc >> 24 );

                Modified = true;

                return true;
            }
            return false;
        }
        public bool LoadFromFile( string filename )
        {
            if ( File.Exists( filename ) )
            {
                byte[] bytecode = File.ReadAllBytes( filename );
                // Only files longer than 4 bytes with 'V' at index 0 and '.' at index 2 are
                // accepted. Otherwise the current content stays loaded.
                if ( bytecode != null && bytecode.Length > 4 && bytecode[0] == 'V' && bytecode[2] == '.' )
                {
                    FileName = filename;
                    Bytecode = bytecode;
                    Modified = false;
                    return true;
                }
            }
            return false;
        }

        public bool SaveToFile()
        {
            // Writes back to the loaded path only if a patch succeeded since the last load or
            // save.
            if ( Modified )
            {
                File.WriteAllBytes( FileName, Bytecode );
                Modified = false;
                return true;
            }
            return false;
        }
    }
}
