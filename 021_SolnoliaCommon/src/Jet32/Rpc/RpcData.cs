using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Solnolia.Common.Jet32.Rpc
{
    /// <summary>
    /// This is the base type for RPC payloads. A subclass has to keep MarshalToPtr,
    /// UnmarshalFromPtr, MarshalSize and TypeDescriptor describing the same byte layout.
    /// </summary>
    public abstract class RpcData
    {
        /// <summary>
        /// This pack size is required on every struct that is described. A struct declared with any
        /// other Pack makes GetTypeDescriptor throw.
        /// </summary>
        private const int PackSize = 4;

        /// <summary> Exports data to a RPC data buffer.
        ///     The data buffer has a size of <see cref="MarshalSize"/>
        /// </summary>
        /// <param name="pData">Pointer to send buffer</param>
        public abstract void MarshalToPtr(IntPtr pData);

        /// <summary> Gets data from a RPC response buffer </summary>
        /// <param name="pData">Response buffer pointer</param>
        public abstract void UnmarshalFromPtr(IntPtr pData);

        /// <summary> A string containing the type definition
        ///     of the <see cref="RpcData"/> instance. See
        ///     <see cref="GetTypeDescriptor(Type)"/> <br/>
        ///     This definition is serialized as part of a RPC
        ///     package and used to validate the byte layout
        ///     on both sides of the RPC.
        /// </summary>
        public virtual string TypeDescriptor { get { return string.Empty; } }

        /// <summary> Returns the size of the <see cref="RpcData"/> in the RPC data buffer. </summary>
        public virtual int MarshalSize {  get { return 0; } }

        /// <summary> Reads a type-safe <see cref="int"/> from the data buffer. Increments offset.</summary>
        /// <param name="pData">The data buffer</param>
        /// <param name="offset">The byte index in the buffer. Will
        ///     be incremented.</param>
        /// <returns></returns>
        protected static int ReadInt32(IntPtr pData, ref int offset)
        {
            int value = Marshal.ReadInt32(pData, offset);
            offset += Marshal.SizeOf(typeof(int));
            return value;
        }

        /// <summary> Writes a type-safe <see cref="int"/> to the data buffer. Increments offset.</summary>
        /// <param name="pData">The data buffer</param>
        /// <param name="offset">The byte index in the buffer. Will be incremented.</param>
        /// <param name="value">The proto data to write</param>
        protected static void WriteInt(IntPtr pData, ref int offset, int value)
        {
            Marshal.WriteInt32(pData, offset, value);
            offset += Marshal.SizeOf(typeof(int));
        }

        /// <summary> Reads a type-safe <see cref="double"/> from the data buffer. Increments offset. </summary>
        /// <param name="pData">The data buffer</param>
        /// <param name="offset">The byte index in the buffer. Will be incremented. </param>
        /// <returns></returns>
        protected static double ReadDouble(IntPtr pData, ref int offset)
        {
            // The bytes are copied one at a time, so no alignment is needed at the offset. They
            // are interpreted in the machine's byte order.
            var bytes = new byte[8];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Marshal.ReadByte(pData, offset++);
            }
            return BitConverter.ToDouble(bytes, 0);
        }
        /// <summary> Writes a type-safe <see cref="double"/> to the data buffer. Increments offset.</summary>
        /// <param name="pData">The data buffer</param>
        /// <param name="offset">The byte index in the buffer. Will be incremented.</param>
        /// <param name="value">The proto data to write</param>
        protected static void WriteDouble(IntPtr pData, ref int offset, double value)
        {
            foreach (var item in BitConverter.GetBytes(value))
            {
                Marshal.WriteByte(pData, offset++, item);
            }
        }

        protected static T Read<T>(IntPtr pData, ref int offset)
        {
            var type = typeof(T);
            // Enums are always read as a 4-byte int, whatever their declared underlying type.
            if (type.IsEnum)
            {
                return (T)Enum.ToObject(typeof(T), ReadInt32(pData, ref offset));
            }

            // Every value type that is not handled above, such as uint, float or a struct, is read
            // with PtrToStructure at its marshalled size.
            var isValueType = type.IsValueType && !type.IsEnum;
            if (type == typeof(int))
            {
                return (T)Convert.ChangeType(ReadInt32(pData, ref offset), typeof(T));
            }
            if (type == typeof(double))
            {
                return (T)Convert.ChangeType(ReadDouble(pData, ref offset), typeof(T));
            }
            if (isValueType)
            {
                return ReadStructure<T>(pData, ref offset);
            }
            throw new ArgumentException("Unsupported type " + typeof(T).Name);
        }

        protected static void Write<T>(IntPtr pData, ref int offset, T value)
        {
            Type type = typeof(T);
            if (type.IsEnum)
            {
                // The enum is swapped for its underlying type, so an int-based enum takes the
                // WriteInt path below.
                type = Enum.GetUnderlyingType(type);
            }

            bool isValueType = type.IsValueType && !type.IsEnum;
            if (type == typeof(int))
            {
                WriteInt(pData, ref offset, (int)Convert.ChangeType(value, typeof(int)));
                return;
            }

            if (type == typeof(double))
            {
                WriteDouble(pData, ref offset, (double)Convert.ChangeType(value, typeof(double)));
                return;
            }

            if (isValueType)
            {
                WriteStructure(pData, ref offset, value);
                return;
            }

            throw new ArgumentException("Unsupported type " + typeof(T).Name);
        }

        protected static T ReadStructure<T>(IntPtr pData, ref int offset)
        {
            var ret = (T)Marshal.PtrToStructure(IntPtr.Add(pData, offset), typeof(T));
            offset += Marshal.SizeOf(typeof(T));

            return ret;
        }

        protected static void WriteStructure(IntPtr pData, ref int offset, object structure)
        {
            // fDeleteOld is false because the target buffer holds no earlier marshalled structure
            // whose memory would need releasing.
            Marshal.StructureToPtr(structure, IntPtr.Add(pData, offset), fDeleteOld: false);
            offset += Marshal.SizeOf(structure);
        }
        /// <summary> Constructs the <see cref="TypeDescriptor"/> for a CLR <see cref="Type"/> instance </summary>
        /// <param name="type">The type one is interested in</param>
        /// <returns>The type descriptor as string</returns>
        public static string GetTypeDescriptor(Type type)
        {
            int offset = 0;
            return GetTypeDescriptor(type, null, ref offset);
        }

        /// <summary> Constructs the <see cref="TypeDescriptor"/> for a CLR field instance </summary>
        /// <param name="fieldInfo">The type one is interested in</param>
        /// <returns>The type descriptor as string</returns>
        public static string GetTypeDescriptor(FieldInfo fieldInfo)
        {
            int offset = 0;
            return GetTypeDescriptor(fieldInfo.FieldType, fieldInfo, ref offset);
        }

        /// <summary> Type descriptor definition </summary>
        /// <param name="type">The type to describe (used if fieldInfo is null)</param>
        /// <param name="fieldInfo">Optional: used for structs and array</param>
        /// <param name="offset">Offset in byte to align type descriptor</param>
        /// <returns>The type descriptor as string</returns>
        /// <exception cref="InvalidDataException">Pack size is not equal on both ends</exception>
        /// <exception cref="ApplicationException">Unexpected type</exception>
        private static string GetTypeDescriptor(Type type, FieldInfo fieldInfo, ref int offset)
        {
            if (type.IsEnum)
            {
                type = Enum.GetUnderlyingType(type);
            }

            var isValueType = type.IsValueType && !type.IsEnum;
            if (type == typeof(byte))
            {
                return GetTypeDescWithPadding(ref offset, 1, 'b');
            }
            if (type == typeof(sbyte))
            {
                return GetTypeDescWithPadding(ref offset, 1, 'n');
            }
            if (type == typeof(ushort))
            {
                return GetTypeDescWithPadding(ref offset, 2, 'w');
            }
            if (type == typeof(short))
            {
                return GetTypeDescWithPadding(ref offset, 2, 'h');
            }
            if (type == typeof(int))
            {
                return GetTypeDescWithPadding(ref offset, 4, 'i');
            }
            if (type == typeof(uint))
            {
                return GetTypeDescWithPadding(ref offset, 4, 'u');
            }
            if (type == typeof(float))
            {
                return GetTypeDescWithPadding(ref offset, 4, 'f');
            }
            if (type == typeof(double))
            {
                return GetTypeDescWithPadding(ref offset, 8, 'd');
            }
            if (type == typeof(string))
            {
                // A string descriptor needs a FieldInfo carrying MarshalAs with SizeConst; for
                // example SizeConst 32 gives "s32". No padding is added and offset is not advanced
                // for strings.
                var attribute = Attribute.GetCustomAttribute(fieldInfo, typeof(MarshalAsAttribute)) as MarshalAsAttribute;
                return string.Format("s{0}", attribute.SizeConst);
            }
            if (type == typeof(long))
            {
                return GetTypeDescWithPadding(ref offset, 8, 'l');
            }
            if (type == typeof(char))
            {
                return GetTypeDescWithPadding(ref offset, 2, 't');
            }
            if (isValueType)
            {
                int packSize = type.StructLayoutAttribute.Pack;
                if (packSize != PackSize)
                {
                    throw new InvalidDataException(string.Format("Invalid PackSize. Expected {0}, but was {1}",
                                                                 PackSize,
                                                                 packSize));
                }

                var sb = new StringBuilder();
                // The struct starts on a 4-byte boundary. For example, at offset 6 this adds "+2"
                // and moves to 8.
                int paddingBegin = (4 - (offset % 4)) % 4;
                if (paddingBegin > 0)
                {
                    offset += paddingBegin;
                    sb.AppendFormat("+{0}", paddingBegin);
                }

                // Fields are offset from 0 relative to the struct's start, and only public
                // instance fields are described.
                FieldInfo[] fields = type.GetFields(BindingFlags.Public | BindingFlags.Instance);
                int fieldOffset = 0;
                foreach (FieldInfo field in fields)
                {
                    sb.Append(GetTypeDescriptor(field.FieldType, field, ref fieldOffset));
                }

                // Trailing padding rounds the struct up to a multiple of 4. For example, a struct
                // with fields int then ushort reaches 6, so "+2" is appended and the size becomes
                // 8.
                int fieldsPadding = (4 - (fieldOffset % 4)) % 4;
                if (fieldsPadding > 0)
                {
                    fieldOffset += fieldsPadding;
                    sb.AppendFormat("+{0}", fieldsPadding);
                }

                offset += fieldOffset;
                return sb.ToString();
            }
            if (type.IsArray)
            {
                var attribute = (MarshalAsAttribute)Attribute.GetCustomAttribute(fieldInfo, typeof(MarshalAsAttribute));
                int nofElements = attribute.SizeConst;
                // The element type is described from an offset of 0. The result is
                // "a<count>[<element>]", for example "a4[i]".
                string arrayType = GetTypeDescriptor(type.GetElementType());
                return string.Format("a{0}[{1}]", nofElements, arrayType);
            }
            throw new ApplicationException("Unexpected type " + type.Name);
        }

        /// <summary> Supplies a string describing the data type and padding
        ///     to align it on a 4 byte boundary. Function increments offset.
        /// </summary>
        /// <param name="offset">The current byte offset. Will be incremented</param>
        /// <param name="typeSize">The size of the data type to be padded for. If <paramref name="typeSize"/> is larger than the maximum packSize, typeSize is automatically set to that size.</param>
        /// <param name="typeChar">The character describing the type</param>
        /// <returns>The string with the padding</returns>
        private static string GetTypeDescWithPadding(ref int offset, int typeSize, char typeChar)
        {
            // typeSize must not exceed max pack size
            var size = Math.Min(typeSize, PackSize);

            // Alignment is capped at 4 bytes. A double at offset 4 gets no padding and becomes
            // "d"; a ushort at offset 1 becomes "+1w" and advances the offset to 4.
            int padding = (size - (offset % size)) % size;
            offset += (padding + typeSize);
            return string.Format("{0}{1}", (padding == 0 ? string.Empty : string.Format("+{0}", padding)), typeChar);
        }
    }

    /// <summary> Contains an aggregated value </summary>
    /// <typeparam name="T">Structure type of the aggregate</typeparam>
    public class RpcGenericData<T> : RpcData where T : struct
    {
        /// <summary>
        /// The cached descriptor is static, so there is one per closed generic type T. It is built
        /// lazily without a lock, and concurrent first calls may each build the same string.
        /// </summary>
        private static string _TypeDesc;

        private readonly int _marshalSize;
        private T _data;

        public static string TypeDesc
        {
            get
            {
                if (_TypeDesc == null)
                {
                    _TypeDesc = GetTypeDescriptor(typeof(T));
                }
                return _TypeDesc;
            }
        }

        public RpcGenericData() : this(default(T))
        {
        }

        public RpcGenericData(T data)
        {
            // The size is taken from the value's marshalled struct size when the object is
            // constructed.
            _marshalSize = Marshal.SizeOf(data);
            _data = data;
        }

        public T Data { get { return _data; } }

        public override string TypeDescriptor { get { return TypeDesc; } }

        public override int MarshalSize { get {return _marshalSize; } }

        public override void MarshalToPtr(IntPtr pData)
        {
            int offset = 0;
            Write(pData, ref offset, _data);
        }

        public override void UnmarshalFromPtr(IntPtr pData)
        {
            int offset = 0;
            // Even an int reply is read with PtrToStructure at offset 0.
            _data = ReadStructure<T>(pData, ref offset);
        }
    }

    /// <summary> RpcData with an item locator and a difinable value </summary>
    /// <typeparam name="S">Type of the locator value</typeparam>
    /// <typeparam name="T">Type of the value</typeparam>
    public class RpcItemData<S, T> : RpcGenericData<S> where S:struct where T:struct
    {
        private readonly string _typeDescriptor;
        private readonly int _marshalSize;

        private S _itemLocator;
        private T _itemValue;

        public RpcItemData() : this(default(S), default(T))
        {
        }

        public RpcItemData(S itemLocator): this(itemLocator, default(T))
        {
        }

        /// <summary>
        /// The descriptor is the locator's descriptor followed by the value's. The value part
        /// starts again at offset 0, so no padding between the two parts appears in it.
        /// </summary>
        public RpcItemData(S itemLocator, T itemValue): base(itemLocator)
        {
            _itemLocator = itemLocator;
            _itemValue = itemValue;
            var itemValueType = typeof(T).IsEnum ? Enum.GetUnderlyingType(typeof(T)) : typeof(T);
            _typeDescriptor = base.TypeDescriptor + GetTypeDescriptor(itemValueType);
            // For example, an int locator with a 12-byte RecordingConfig gives 4 + 12 = 16 bytes.
            _marshalSize = base.MarshalSize + Marshal.SizeOf(itemValueType);
        }

        public S ItemLocator { get { return _itemLocator; } }

        public T Value { get { return _itemValue; } }

        public override string TypeDescriptor { get { return _typeDescriptor; } }

        public override int MarshalSize { get { return _marshalSize; } }

        public override void MarshalToPtr(IntPtr pData)
        {
            int offset = 0;
            Write(pData, ref offset, _itemLocator);
            Write(pData, ref offset, _itemValue);
        }

        public override void UnmarshalFromPtr(IntPtr pData)
        {
            int offset = 0;
            // The locator sits first in the reply; for scope calls it holds the status code.
            _itemLocator = ReadStructure<S>(pData, ref offset);
            _itemValue = Read<T>(pData, ref offset);
        }
    }

    public class RpcGenericValue<T> : RpcData where T:struct
    {
        private T _value;

        private readonly string _typeDescriptor;
        private readonly int _marshalSize;

        public RpcGenericValue() : this(default(T))
        {
        }

        public RpcGenericValue(T value)
        {
            _value = value;
            var underlyingType = typeof(T);
            if (underlyingType.IsEnum)
            {
                underlyingType = Enum.GetUnderlyingType(underlyingType);
                object convertedValue = Convert.ChangeType(value, underlyingType);
                _typeDescriptor = GetTypeDescriptor(underlyingType);
                // An enum's size is taken from its underlying type, which keeps it consistent with
                // how Write marshals it.
                _marshalSize = Marshal.SizeOf(convertedValue);
            }
            else
            {
                _typeDescriptor = GetTypeDescriptor(underlyingType);
                _marshalSize = Marshal.SizeOf(value);
            }
        }

        public T Value { get { return _value; } }

        public override string TypeDescriptor { get { return _typeDescriptor; } }

        public override int MarshalSize { get { return _marshalSize; } }

        public override void MarshalToPtr(IntPtr pData)
        {
            int offset = 0;
            Write(pData, ref offset, _value);
        }

        public override void UnmarshalFromPtr(IntPtr pData)
        {
            int offset = 0;
            _value = Read<T>(pData, ref offset);
        }
    }
}
