/*
 * Builds and sends remote calls to a motion controller over a Jet32 connection's RPC object. Every
 * public operation picks an RpcMode and passes request and reply RpcData objects to RemoteCall,
 * which wraps the mode in a McRpcTarget with a fixed object and interface ID. Most payloads start
 * with a McRpcHeader of six Int32 fields and then carry the typed values. MCRpcFunction builds its
 * layout at run time from item descriptions and uses Int32.MaxValue and Double.MaxValue to stand
 * for null. The CANopen and AnyDrive classes pair the header with one packed struct and one value,
 * and their result classes hold a bare value with no header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Solnolia.Common.DataTypes;
using Solnolia.Common.Jet32;
using Solnolia.Common.Jet32.Rpc;
using IJetDataItemInfo = Solnolia.Common.DataTypes.IJetDataItemInfo;

// ReSharper disable InconsistentNaming
// ReSharper disable CompareOfFloatsByEqualityOperator

namespace Solnolia.Motion.McxProxy
{
    internal
    class
    McxProxyRpcTest
    {
        /// <summary>
        /// Taken once from the connection; every RemoteCall goes through it.
        /// </summary>
        private readonly IJet32Rpc _rpc;

        public
        McxProxyRpcTest(IJet32Connection jet32)
        {
            _rpc = jet32.RPC;
        }


        #region Private stuff

        #region Private types

        /// <summary>
        /// Describes the paramter layout of a mc function.
        /// </summary>
        public class
        MCRpcFunction
         : RpcData
        {
            private readonly RpcGenericData<McRpcHeader> header;
            private readonly List<IJetDataItemInfo>      paramList;
            private readonly Dictionary<
                                IJetDataItemInfo,
                                Object >                 valueMap;
            private readonly String                      typeDesc;
            private readonly Int32                       marshalSize;


            public
            MCRpcFunction(
                Int32                            mcObjID,
                IJetDataItemInfo                 mcFctItem,
                IEnumerable<IJetDataItemInfo> paramList )
            {
                // The ID is read by position: two digits after the "F_" prefix, then two more. For
                // example, "F_051210" gives 5 and 12. Int32.Parse throws if these characters are
                // not digits, and Substring throws if the ID is shorter than six characters.
                Int32 mcFctID = Int32.Parse( mcFctItem.ID.Substring(2/*skip "F_"*/, 2) );
                Int32 mcClsID = Int32.Parse( mcFctItem.ID.Substring(4, 2) );

                // sometimes mccls is 3 digits long, so correct the data taken above
                if (mcFctItem.ID.Length == 9)
                {
                    mcClsID = Int32.Parse( mcFctItem.ID.Substring(4, 3) );
                }

                header = new RpcGenericData<McRpcHeader>(
                    new McRpcHeader( mcFctID, mcObjID, mcClsID ) );

                // Copied so that sorting does not touch the caller's sequence.
                this.paramList = new List<IJetDataItemInfo> ( paramList );

                  
                // Ordinal sorting fixes one order that the constructor, MarshalToPtr and
                // UnmarshalFromPtr all walk. The byte layout therefore does not depend on the
                // order the caller enumerates the items in.
                this.paramList.Sort( (info1, info2) => String.CompareOrdinal(info1.ID, info2.ID) );

                // Every item starts as null. MarshalToPtr sends null as the MaxValue marker, so
                // parameters that are never set travel as "no value".
                valueMap = new Dictionary<IJetDataItemInfo, Object>();

                // The header's descriptor and size come first, because the header is written
                // before the parameters.
                String typeDescriptor    = header.TypeDescriptor;
                Int32  marshaledDataSize = header.MarshalSize;

                // This loop goes over the sorted field, so the descriptor letters follow the same
                // ID order as the marshalled bytes.
                foreach ( IJetDataItemInfo param in this.paramList )
                {
                    // Dictionary.Add throws if an item equal to one already listed is passed
                    // twice.
                    valueMap.Add( param, null);
                    if (IsInt(param))
                    {
                        // Each int adds 4 bytes and each float or double adds 8. A header plus one
                        // int and one double gives a descriptor of the header's letters followed
                        // by "id", and a size of header.MarshalSize + 12.
                        typeDescriptor += "i";
                        marshaledDataSize += sizeof ( Int32 );
                    }
                    else if (IsDouble(param)) 
                    {
                        typeDescriptor += "d";
                        marshaledDataSize += sizeof ( double );
                    }
                    else
                    {
                        // Any type other than "int", "float" or "double" rejects the whole
                        // function during construction.
                        throw new ArgumentException("Unexpected Data type for " + param.ID);
                    }
                }

                typeDesc     = typeDescriptor;
                marshalSize  = marshaledDataSize;
            }



            /// <summary>
            /// Reading an item that was not passed to the constructor throws KeyNotFoundException.
            /// Setting one adds an entry that is never marshalled, since only paramList is walked.
            /// </summary>
            public Object this[ IJetDataItemInfo item ]
            { 
                get
                {
                    return valueMap[item];
                }
                set
                {
                    valueMap[item] = value;
                }
            }



            public override String TypeDescriptor => typeDesc;

            public override Int32 MarshalSize => marshalSize;


            public override
            void
            MarshalToPtr( IntPtr pData )
            {
                // The header fills the first header.MarshalSize bytes, so the parameters start
                // right after it.
                header.MarshalToPtr(pData);
                Int32 offset = header.MarshalSize;

                foreach ( var item in paramList )
                {
                    var val = valueMap[item];

                    if ( IsInt(item) )
                    {
                        // Convert.ChangeType accepts any convertible value and rounds fractions; a
                        // boxed 2.6 is sent as 3. Values out of range throw OverflowException. A
                        // real value equal to Int32.MaxValue cannot be told apart from null once
                        // it has been sent.
                        Int32 valueToWrite = val == null ? Int32.MaxValue : (Int32)Convert.ChangeType( val, typeof(Int32) );
                        Write(pData, ref offset, valueToWrite );
                    }
                    else if ( IsDouble(item) )
                    {
                        // A float item is still written as 8 bytes, matching the "d" letter chosen
                        // in the constructor.
                        Double valueToWrite = val == null ? Double.MaxValue : (Double)Convert.ChangeType( val, typeof(Double) );
                        Write(pData, ref offset, valueToWrite );
                    }
                }
            }


            public override
            void
            UnmarshalFromPtr( IntPtr pData )
            {
                // The reply is read back in the same sorted order and with the same sizes as the
                // request, so each value lands on its own item.
                header.UnmarshalFromPtr(pData);
                Int32 offset = header.MarshalSize;

                foreach ( var item in paramList )
                {
                    if ( IsInt(item) )
                    {
                        // Read advances offset by the size of the type read, keeping later items
                        // aligned.
                        Int32 val = Read<Int32>(pData, ref offset);
                        // fix null values
                        if (val == Int32.MaxValue)
                            valueMap[item] = null;
                        else
                            valueMap[item] = val;
                    }
                    else if ( IsDouble(item) )
                    {
                        Double val = Read<Double>(pData, ref offset);
                        // fix null values
                        if (val == Double.MaxValue)
                            valueMap[item] = null;
                        else
                            valueMap[item] = val;
                    }
                }
                
            }

            //////////////////////////////////////////////////////////////////////////


            #region Private helpers

            private bool IsInt( IJetDataItemInfo itemInfo )
            {
                // The match is exact and case-sensitive, so "Int" or "int32" are not treated as
                // int.
                return itemInfo.Type.Equals("int");
            }

            private bool IsDouble( IJetDataItemInfo itemInfo )
            {
                return itemInfo.Type.Equals("float") ||
                       itemInfo.Type.Equals("double");
            }

            #endregion 
        }

        //////////////////////////////////////////////////////////////////////////

        public class
        MCRpcCANopen<T>
         : RpcData
        {
            private readonly String   typeDesc;
            private readonly Int32    marshalSize;

            private readonly RpcGenericData<McRpcHeader> header;
            private CANopenData coData;
            private T           value;
            
            public
            MCRpcCANopen(
                Int32            mcObjID,
                Int32            objIdx,
                Int32            subIdx,
                CANopenDataType  dataType,
                Int32            accessMode,
                T                value )
            {
                // The header for this payload is built from fixed numbers around the object ID.
                header = new RpcGenericData<McRpcHeader>(
                    new McRpcHeader( 1, mcObjID, 98) );

                this.value = value;

                coData = new CANopenData();
                coData.ObjIdx     = objIdx;
                // The unchecked casts keep only the low 16 bits; a subIdx of 0x10001 is stored as
                // 1. The enum goes through Int32 first, so any underlying enum value is accepted.
                coData.SubIdx     = unchecked( (UInt16)subIdx );
                coData.DataType   = unchecked( (UInt16)(Int32) dataType );
                coData.AccessMode = accessMode;

                // The descriptor parts follow the wire order: header, CANopenData, then the value.
                // value.GetType() uses the runtime type, so T must not be a null reference.
                typeDesc =
                    header.TypeDescriptor +
                    GetTypeDescriptor( typeof(CANopenData) ) +
                    GetTypeDescriptor( value.GetType() );

                // Marshal.SizeOf(coData) is 12 bytes because of the Pack=1 layout (4 + 2 + 2 + 4).
                marshalSize =
                    header.MarshalSize + 
                    Marshal.SizeOf(coData) +
                    Marshal.SizeOf(value);
            }



            public override String TypeDescriptor => typeDesc;

            public override Int32 MarshalSize => marshalSize;



            public override
            void
            MarshalToPtr( IntPtr pData )
            {
                header.MarshalToPtr(pData);
                Int32 offset = header.MarshalSize;
                // The write order must match the order used in typeDesc and in UnmarshalFromPtr.
                WriteStructure(pData, ref offset, coData);
                Write(pData, ref offset, value);
            }

            public override
            void
            UnmarshalFromPtr( IntPtr pData )
            {
                header.UnmarshalFromPtr(pData);
                Int32 offset = header.MarshalSize;
                // Reading replaces coData and value with the reply, so Value shows the
                // controller's answer after the call.
                coData = ReadStructure<CANopenData>(pData, ref offset);
                value = Read<T>(pData, ref offset);
            }



            public T Value => value;
        }


        public class
        MCRpcCANopenResult<T>
         : RpcData
        {
            private readonly String  typeDesc;
            private readonly Int32   marshalSize;

            private T value;



            public
            MCRpcCANopenResult()
            {
                // The size is taken from default(T). Marshal.SizeOf throws ArgumentNullException
                // when T is a reference type, so T needs a value-type default.
                value = default(T);
                typeDesc    = GetTypeDescriptor( typeof(T) );
                marshalSize = Marshal.SizeOf( value );
            }



            public override String TypeDescriptor => typeDesc;

            public override Int32 MarshalSize => marshalSize;

            

            public override
            void
            MarshalToPtr( IntPtr pData )
            {
                // The reply carries no header, so the value starts at byte zero.
                int offset = 0;
                Write(pData, ref offset, value);
            }

            public override
            void
            UnmarshalFromPtr( IntPtr pData )
            {
                int offset = 0;
                value = Read<T>(pData, ref offset);
            }



            public T Value => value;
        }


        public class
        RpcAnyDriveData<T>
         : RpcData
        {
            private readonly String  typeDesc;
            private readonly Int32   marshalSize;

            private readonly RpcGenericData<McRpcHeader> header;
            private AnyDriveData coData;
            private T            value;



            public
            RpcAnyDriveData(
                Int32            mcObjID,
                Int32            parameterSet,
                Int32            parameterID,
                Int32            accessMode,
                T                value )
            {
                // The same layout as MCRpcCANopen, with different fixed header numbers and an
                // AnyDriveData block in place of the CANopen one.
                header = new RpcGenericData<McRpcHeader>(
                    new McRpcHeader( 1, mcObjID, 97) );

                this.value = value;

                coData = new AnyDriveData();
                coData.ParameterSet = parameterSet;
                coData.ParameterID  = parameterID;
                coData.AccessMode   = accessMode;

                // Descriptor and size are summed in the same order that MarshalToPtr writes:
                // header, AnyDriveData (12 packed bytes), then the value.
                typeDesc =
                    header.TypeDescriptor +
                    GetTypeDescriptor( typeof(AnyDriveData) ) +
                    GetTypeDescriptor( value.GetType() );

                marshalSize =
                    header.MarshalSize + 
                    Marshal.SizeOf(coData) +
                    Marshal.SizeOf(value);
            }



            public override String TypeDescriptor => typeDesc;

            public override Int32 MarshalSize => marshalSize;



            public override
            void
            MarshalToPtr( IntPtr pData )
            {
                header.MarshalToPtr(pData);
                Int32 offset = header.MarshalSize;
                WriteStructure(pData, ref offset, coData);
                Write(pData, ref offset, value);
            }

            public override
            void
            UnmarshalFromPtr( IntPtr pData )
            {
                header.UnmarshalFromPtr(pData);
                Int32 offset = header.MarshalSize;
                coData = ReadStructure<AnyDriveData>(pData, ref offset);
                value = Read<T>(pData, ref offset);
            }



            public T Value => value;


            public override
            String
            ToString()
            {
                // The output reads, for example, "Param 2-15: 1 - <descriptor> - 3.5" for set 2,
                // parameter 15, access mode 1 and value 3.5.
                return string.Format( "Param {0}-{1}: {2} - {3} - {4}",
                                      coData.ParameterSet,
                                      coData.ParameterID,
                                      coData.AccessMode,
                                      typeDesc, value );
            }
        }


        public class
        RpcAnyDriveResult<T>
         : RpcData
        {
            private readonly String  typeDesc;
            private readonly Int32   marshalSize;

            private T value;



            public
            RpcAnyDriveResult()
            {
                // As in MCRpcCANopenResult, Marshal.SizeOf on default(T) requires T to be a value
                // type.
                value = default(T);
                typeDesc    = GetTypeDescriptor( typeof(T) );
                marshalSize = Marshal.SizeOf( value );
            }



            public override String TypeDescriptor => typeDesc;

            public override Int32 MarshalSize => marshalSize;

            

            public override
            void
            MarshalToPtr( IntPtr pData )
            {
                int offset = 0;
                Write(pData, ref offset, value);
            }

            public override
            void
            UnmarshalFromPtr( IntPtr pData )
            {
                // The bare value is read from offset zero, with no header in front of it.
                int offset = 0;
                value = Read<T>(pData, ref offset);
            }



            public T Value => value;
        }

        
        #endregion

#pragma warning disable CS0169

        private class
        McRpcTarget
         : RpcTarget
        {
            /// <summary>
            /// The unchecked cast turns 0xffffffff into -1.
            /// </summary>
            private const Int32 RPC_MOTION_OBJECT_ID    = unchecked( (Int32) 0xffffffff);
            private const Int32 RPC_MOTION_INTERFACE_ID = unchecked( (Int32) 0);


            /// <summary>
            /// The RpcMode value becomes the function number, so one target class serves every
            /// mode.
            /// </summary>
            public
            McRpcTarget( RpcMode rpcFunctionNo )
             : base(RPC_MOTION_OBJECT_ID, RPC_MOTION_INTERFACE_ID, (Int32) rpcFunctionNo)
            {}
        }

        //////////////////////////////////////////////////////////////////////////

        [StructLayout(LayoutKind.Sequential, Pack=4)]
        private struct
        McRpcHeader
        {
            /// <summary>
            /// Field order is the wire order. Six Int32 fields with Pack=4 give 24 bytes.
            /// </summary>
            public Int32 RetVal;
            public Int32 ClsId;
            public Int32 ObjId;
            public Int32 FctId;
            public Int32 SubId;
            public Int32 ParId;


            public
            McRpcHeader(
                Int32 mcClsId,
                Int32 mcObjId,
                Int32 mcFctId,
                Int32 mcParId = Int32.MaxValue,
                Int32 mcSubId = Int32.MaxValue )
            {
                // RetVal, and ParId and SubId when they are omitted, start at Int32.MaxValue, the
                // same "no value" marker MCRpcFunction uses.
                RetVal = Int32.MaxValue;
                ClsId  = mcClsId;
                ObjId  = mcObjId;
                FctId  = mcFctId;
                SubId  = mcSubId;
                ParId  = mcParId;
            }
        }


        /// <summary>
        /// Pack=1 keeps the three Int32 fields at 12 bytes, with no padding between the header
        /// block and the value that follows it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        private struct
        AnyDriveData
        {
            public Int32 ParameterSet;
            public Int32 ParameterID;
            public Int32 AccessMode;
        }


        [StructLayout(LayoutKind.Sequential, Pack=1)]
        private struct
        CANopenData
        {
            /// <summary>
            /// The layout is 4 + 2 + 2 + 4 bytes. The two UInt16 fields sit side by side, so
            /// packing adds no gaps.
            /// </summary>
            public Int32  ObjIdx;
            public UInt16 SubIdx;
            public UInt16 DataType;
            public Int32  AccessMode;   
        }


#pragma warning restore CS0169
    
        #endregion


        #region public implementation


        /// <summary>
        /// Invokes a function on a non-array like mcx controller parameter that is.
        /// a) not in array mode
        /// b) has a compatible type of float, Float or int to be copied from *value.
        /// </summary>
        public
        void
        InvokeFunction(
            Int32 mcClsID,
            Int32 mcObjID,
            Int32 mcFctID )
        {
            // The function is triggered as a Set of the int value 1, with 0 as the parameter ID.
            // Any return code from RemoteCall is dropped.
            WriteValue(mcClsID, mcObjID, mcFctID, 0, 1);
        }

        /// <summary>
        /// Reads a non-array like parameter that is a.) not in array mode
        /// b) has a compatible type of float, Float or int to be copied into *value.
        /// </summary>
        public
        T
        ReadValue<T>(
            Int32 mcClsID,
            Int32 mcObjID,
            Int32 mcFctID,
            Int32 mcParID ) where T : struct
        {
            // Only this header carries a parameter ID. The request is the header alone, and the
            // reply is read into a bare value.
            RpcGenericData<McRpcHeader> inData = new RpcGenericData<McRpcHeader>(
                new McRpcHeader( mcClsID, mcObjID, mcFctID, mcParID) );

            RpcGenericValue<T> outValue = new RpcGenericValue<T>();

            RemoteCall(RpcMode.Get, inData, outValue);
            return outValue.Value;
        }


        /// <summary>
        /// Invokes a function on a non-array like mcx controller parameter that is.
        /// a) in array mode
        /// b) has a compatible type of struct or array.
        /// Note: The invoke function is passed down, when but value other than
        /// int/uint/long/ulong/float/double are passed down the visior.
        /// </summary>
        public
        void
        InvokeAndEvaluate<T>(
            Int32 mcClsID,
            Int32 mcObjID,
            Int32 mcFctID,
            T     value ) where T : struct
        {
            var header  = new McRpcHeader( mcClsID, mcObjID, mcFctID );

            // The request and the reply use the same header and value, so the reply is expected to
            // have the same layout as the request.
            RpcItemData<McRpcHeader, T> inData  = new RpcItemData<McRpcHeader, T>( header, value );
            RpcItemData<McRpcHeader, T> outData = new RpcItemData<McRpcHeader, T>( header, value );
            RemoteCall(RpcMode.InvokeAndEvaluate, inData, outData);
        }


        /// <summary>
        /// Invokes a function on a non-array-like mcx controller parameter that is
        /// a) in array mode
        /// b) has a compatible type of struct or array.
        /// Note: The invoke function is passed down, when but value other than
        /// int/uint/long/ulong/float/double are passed down the visior.
        /// </summary>
        public
        void
        Invoke<T>(
            Int32 mcClsID,
            Int32 mcObjID,
            Int32 mcFctID,
            T     value ) where T : struct
        {
            var header    = new McRpcHeader( mcClsID, mcObjID, mcFctID );
            var inData  = new RpcItemData<McRpcHeader, T>( header, value );
            // Passing null as the reply means no reply payload is read.
            RemoteCall(RpcMode.Call, inData, null);
        }


        /// <summary>
        /// Reads a prooperty that is show through the Jetsym properties browser
        /// as read-only parameter list. 
        /// a) in array mode
        /// b) has compatible type of struct or array.
        /// </summary>
        public
        T
        ReadValues<T>(
            Int32 mcClsID,
            Int32 mcObjID,
            Int32 mcFctID ) where T : struct
        {
            var header = new McRpcHeader( mcClsID, mcObjID, mcFctID);
            // Unlike ReadConfigSlope, the request is built from the header alone, with no struct
            // supplied by the caller.
            var inData  = new RpcItemData<McRpcHeader, T>( header );
            var outData = new RpcItemData<McRpcHeader, T>( header );
            RemoteCall(RpcMode.GetList, inData, outData);
            return outData.Value;
        }


        /// <summary>
        /// This is just a thin wrapper around ReadValues.
        /// </summary>
        /// <returns>Usually this is some kind of struct with actually got read. Inside the motion function itself
        /// it is really read only, while inside the visior you may have additional "setting" content in it.</returns>
        public
        T
        ReadConfigSlope<T>(
            Int32 mcClsID,
            Int32 mcObjID,
            Int32 mcFctID,
            T     inStruct ) where T : struct
        {
            var header = new McRpcHeader( mcClsID, mcObjID, mcFctID);
            // The caller's struct goes out with the request, and the answer comes back in a
            // separate object. inStruct itself is not changed.
            var inData  = new RpcItemData<McRpcHeader, T>( header, inStruct );
            var outData = new RpcItemData<McRpcHeader, T>( header);
            RemoteCall(RpcMode.GetList, inData, outData);
            return outData.Value;
        }



        /// <summary>
        /// Writes a parameter of an object that is NOT in list mode
        /// </summary>
        public
        void
        WriteValue<T>(
            Int32 mcClsID,
            Int32 mcObjID,
            Int32 mcFctID,
            Int32 mcParID,
            T     value ) where T : struct
        {
            // The parameter ID travels in the header's ParId, and the value follows the header.
            var inData = new RpcItemData<McRpcHeader, T>( new McRpcHeader( mcClsID, mcObjID, mcFctID, mcParID), value );
            
            RemoteCall(RpcMode.Set, inData, null);
        }


        /// <summary>
        /// Writes a list of values of an object that is in LIST mode
        /// </summary>
        public
        void
        WriteValues<T>(
            Int32 mcClsID,
            Int32 mcObjID,
            Int32 mcFctID,
            T     value ) where T : struct
        {
            // ParId and SubId are left at the Int32.MaxValue marker, because list mode addresses
            // the whole struct.
            var inData = new RpcItemData<McRpcHeader, T>( new McRpcHeader( mcClsID, mcObjID, mcFctID ), value );
            
            RemoteCall(RpcMode.SetList, inData, null);
        }


        //////////////////////////////////////////////////////////////////////////

        //////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// The very basic calling function for the jet rpc function calling.
        /// </summary>
        private
        int
        RemoteCall(
            RpcMode  rpcMode,
            RpcData  inData,
            RpcData  outData )
        {
            // A new target is built for each call, and only the mode changes between calls.
            var rpcTarget = new McRpcTarget(rpcMode);
            // The return value of the connection's RemoteCall is passed on, but the public methods
            // of this class discard it.
            return _rpc.RemoteCall(rpcTarget, inData, outData, null);
        }


        /// <summary>
        /// Reads the values of the request.
        /// </summary>
        public
        void
        ReadValues(
            MCRpcFunction                      mcRpcFunction )
        {
            // The same object is both the request and the reply. The current values go out,
            // including null markers, and UnmarshalFromPtr then overwrites every item with the
            // controller's answer.
            RemoteCall(RpcMode.GetList, mcRpcFunction, mcRpcFunction);
        }


        /// <summary>
        /// Writes the values to the motion controller
        /// </summary>
        public
        void
        WriteValues(
            MCRpcFunction                      mcRpcFunction )
        {
            // SetList sends every item in sorted order. Items left null are sent as the MaxValue
            // marker.
            RemoteCall(RpcMode.SetList, mcRpcFunction, null);
        }


        /// <summary>
        /// Invokes a function on the motion controller
        /// </summary>
        public
        void
        Invoke(
            MCRpcFunction                      mcRpcFunction )
        {
            // The function object's item values are sent as the arguments, and no reply is read.
            RemoteCall(RpcMode.Call, mcRpcFunction, null);
        }


        /// <summary>
        /// Invokes a function on the motion controller, reading runtime data types
        /// </summary>
        public
        void
        InvokeAndEvaluate(
            RpcData rpcInData,
            RpcData rpcOutData )
        {
            // The caller supplies both layouts. rpcOutData must describe the reply's bytes, since
            // it is filled from them.
            RemoteCall(RpcMode.InvokeAndEvaluate, rpcInData, rpcOutData);
        }


        #endregion
    }
}
