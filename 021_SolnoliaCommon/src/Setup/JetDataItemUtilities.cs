/*
 * Maps the string type tag in an IJetDataItemInfo's Type to facts about it: whether it is an
 * integer or floating-point tag, its CLR type and its size in bytes. Each method switches on the
 * same set of tags, matched exactly and case-sensitively. A tag that is not listed, or a null
 * Type, gives false, null or 0. IsUnsignedInt builds on GetType instead of listing tags itself.
 */
using System;
using Solnolia.Common.DataTypes;

namespace Solnolia.Common.Setup {
    public static class JetDataItemUtilities {
        /// <summary>
        /// Extension method that returns true only for the eight integer tags below, so "Int32" or
        /// "long" return false.
        /// </summary>
        public static bool IsIntType(this IJetDataItemInfo itemInfo) {
            switch (itemInfo.Type) {
                case "int8":
                case "int16":
                case "int32":
                case "int":
                case "uint8":
                case "uint16":
                case "uint32":
                case "uint":
                    return true;
            }

            return false;
        }

        public static bool IsDoubleType(this IJetDataItemInfo itemInfo) {
            switch (itemInfo.Type) {
                case "float":
                case "float32":
                case "float64":
                case "double":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null for any unlisted tag, and callers such as IsUnsignedInt test for that null.
        /// </summary>
        public static Type GetType(IJetDataItemInfo itemInfo) {
            switch (itemInfo.Type) {
                case "int8":
                    return typeof(sbyte);
                case "int16":
                    return typeof(short);
                case "int32":
                case "int":
                    return typeof(int);
                case "uint8":
                    return typeof(byte);
                case "uint16":
                    return typeof(ushort);
                case "uint32":
                case "uint":
                    return typeof(uint);
                case "float":
                case "float32":
                    return typeof(float);
                case "float64":
                case "double":
                    return typeof(double);
            }

            return null;
        }

        /// <summary>
        /// Gives the byte width of the type that GetType returns for the same tag: "uint16" gives 2
        /// and "double" gives 8; 0 marks an unknown tag.
        /// </summary>
        public static int GetTypeSize(IJetDataItemInfo itemInfo) {
            switch (itemInfo.Type) {
                case "int8":
                case "uint8":
                    return 1;
                case "int16":
                case "uint16":
                    return 2;
                case "int32":
                case "uint32":
                case "int":
                case "uint":
                    return 4;
                case "float":
                case "float32":
                    return 4;
                case "float64":
                case "double":
                    return 8;
            }

            return 0;
        }

        /// <summary>
        /// Classifies through GetType, so "uint8" maps to byte and returns true, while "int" or an
        /// unknown tag returns false.
        /// </summary>
        public static bool IsUnsignedInt(IJetDataItemInfo itemInfo) {
            Type t = GetType(itemInfo);
            return t != null &&
                   (t == typeof(byte) || t == typeof(ushort) || t == typeof(uint) || t == typeof(ulong));
        }
    }
}
