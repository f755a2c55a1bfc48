/*
 * Builds and sends motion-control remote calls over the RPC channel of a Jet32 connection. Every
 * call goes through RemoteCall, which pairs an RpcMode with an McRpcTarget and hands an in-data
 * object and an optional out-data object to the RPC layer. The in-data normally starts with an
 * McRpcHeader naming the class, object, function and parameter. A typed payload follows it: a
 * generic struct, a run-time MCRpcFunction parameter list, or CANopen or AnyDrive access data with
 * a value. Each RpcData subclass reports a type descriptor and byte size that must match the bytes
 * its MarshalToPtr writes; the two Result classes carry only a bare value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solnolia.Common.Jet32.Rpc.MC;
using Solnolia.Common.DataTypes;

namespace Solnolia.Common.Jet32.Rpc
{
  public class MotionControlTestRPC
  {

    // this structure will be exchanged between RPC client <-> server
    // NOTE: header data for all MC RPC functions must have the same layout !
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    private struct McRpcHeader
    {
      /// <summary>
      /// Six ints with Pack 4 make the header 24 bytes with no padding. RetVal starts as
      /// int.MaxValue, and once the header is unmarshalled back it holds whatever the reply
      /// contained.
      /// </summary>
      public int RetVal;  // return value of MC RPC function
      public int ClsId;  // MC class ID
      public int ObjId;  // MC object ID
      public int FctId;  // MC function ID
      public int SubId;  // MC sub-ID
      public int ParId; // MC parameter ID

      /// <summary>
      /// The fourth parameter fills ParId and the fifth fills SubId, which is the reverse of their
      /// field order; both default to int.MaxValue.
      /// </summary>
      public McRpcHeader(int mcClsId, int mcObjId, int mcFctId, int mcParId = int.MaxValue, int mcSubId = int.MaxValue)
      {
        RetVal = int.MaxValue;
        ClsId = mcClsId;
        ObjId = mcObjId;
        FctId = mcFctId;
        SubId = mcSubId;
        ParId = mcParId;
      }
    }


    /// <summary>
    /// Request payload assembled at run time from data item descriptions: the header is followed by
    /// one 4-byte int or 8-byte double per item. Each item's value is held in valueMap until it is
    /// marshalled, and when the same object serves as in and out data the reply overwrites those
    /// values.
    /// </summary>
    public class MCRpcFunction : RpcData
    {
      private readonly RpcGenericData<McRpcHeader> header;
      private readonly List<IJetDataItemInfo> paramList;
      private readonly Dictionary<IJetDataItemInfo, object> valueMap;
      private readonly string typeDesc;
      private readonly int marshalSize;

      public MCRpcFunction(int mcObjID, IJetDataItemInfo mcFctItem, IEnumerable<IJetDataItemInfo> paramList)
      {
        // Characters 2-3 of the function item's ID give the class ID and characters 4-5 give the
        // function ID, so an ID whose third to sixth characters are 0312 yields class 3 and
        // function 12. An ID shorter than six characters, or one with non-numeric text there,
        // throws.
        int mcClsId = int.Parse(mcFctItem.ID.Substring(2, 2));
        int mcFctId = int.Parse(mcFctItem.ID.Substring(4, 2));
        header = new RpcGenericData<McRpcHeader>(new McRpcHeader(mcClsId, mcObjID, mcFctId));
        // A copy is taken, so the sort below does not reorder the caller's sequence.
        this.paramList = new List<IJetDataItemInfo>(paramList);
        // The payload order is ordinal ID order, so the server must expect the same order. The
        // type descriptor and size loop below walks the sorted field, so the descriptor letters
        // follow the same order as the marshalled bytes.
        this.paramList.Sort((info1, info2) => string.Compare(info1.ID, info2.ID, StringComparison.Ordinal));
        valueMap = new Dictionary<IJetDataItemInfo, object>();
        string typeDescriptor = header.TypeDescriptor;
        int size = header.MarshalSize;
        foreach (IJetDataItemInfo info in this.paramList)
        {
          // Every item starts as null, which marshals as the MaxValue placeholder. An item equal
          // to one already added makes Add throw.
          valueMap.Add(info, null);
          // For example, one int item and one double item add "id" to the header descriptor and 12
          // bytes to the header size.
          if (IsInt(info))
          {
            typeDescriptor += "i";
            size += 4;
          }
          else if (IsDouble(info))
          {
            typeDescriptor += "d";
            size += 8;
          }
          else
            throw new ArgumentException("Unexpected Data type for " + info.ID);
        }
        typeDesc = typeDescriptor;
        marshalSize = size;
      }

      public object this[IJetDataItemInfo item]
      {
        // Reading an item not given to the constructor throws KeyNotFoundException. Setting one
        // adds it to the map, but it is never marshalled because only paramList is walked.
        get { return valueMap[item]; }

        set { valueMap[item] = value; }
      }

      public override string TypeDescriptor
      {
        get { return typeDesc; }
      }

      public override int MarshalSize
      {
        get { return marshalSize; }
      }

      public override void MarshalToPtr(IntPtr pData)
      {
        header.MarshalToPtr(pData);
        int pos = header.MarshalSize;

        foreach (IJetDataItemInfo info in paramList)
        {
          object value = valueMap[info];
          if (IsInt(info))
          {
            // Null becomes int.MaxValue. Other values go through Convert.ChangeType, so a double
            // 2.7 is sent as 3 and a string "12" is sent as 12. A value that cannot be converted,
            // or that is out of int range, throws.
            int v = value == null ? int.MaxValue : (int) Convert.ChangeType(value, typeof(int));
            Write(pData, ref pos, v);
          }
          else if (IsDouble(info))
          {
            double v = value == null ? double.MaxValue : (double) Convert.ChangeType(value, typeof(double));
            Write(pData, ref pos, v);
          }
        }
      }

      public override void UnmarshalFromPtr(IntPtr pData)
      {
        header.UnmarshalFromPtr(pData);
        int pos = header.MarshalSize;

        foreach (IJetDataItemInfo info in paramList)
        {
          if (IsInt(info))
          {
            int v = Read<int>(pData, ref pos);
            // This reverses MarshalToPtr: int.MaxValue reads back as null, so a real value of
            // int.MaxValue cannot be told from an absent one.
            if (v == int.MaxValue)
              valueMap[info] = null;
            else
              valueMap[info] = v;
          }
          else if (IsDouble(info))
          {
            double v = Read<double>(pData, ref pos);
            if (v == double.MaxValue)
              valueMap[info] = null;
            else
              valueMap[info] = v;
          }
        }
      }

      private bool IsInt(IJetDataItemInfo itemInfo)
      {
        return itemInfo.Type.Equals("int");
      }

      private bool IsDouble(IJetDataItemInfo itemInfo)
      {
        // Items typed "float" are still sent as 8-byte doubles, which matches the 'd' and the 8
        // bytes counted in the constructor.
        return itemInfo.Type.Equals("float") || itemInfo.Type.Equals("double");
      }
    }

    /// <summary>
    /// CANopen object access request: the header with class 1 and function 0x62, then the 12-byte
    /// CANopenData block, then the value of T.
    /// </summary>
    public class MCRpcCANopen<T> : RpcData
    {
      private readonly string typeDesc;
      private readonly int marshalSize;
      private readonly RpcGenericData<McRpcHeader> header;

      private CANopenData coData;
      private T value;

      public MCRpcCANopen(int mcObjID, int objIdx, int subIdx, CANopenDataType dataType, int accessMode, T value)
      {
        header = new RpcGenericData<McRpcHeader>(new McRpcHeader(1, mcObjID, 0x62, int.MaxValue, int.MaxValue));
        this.value = value;
        // subIdx and dataType are cast to UInt16 without a range check, so outside a checked
        // context a sub-index of 70000 would be stored as 4464.
        coData = new CANopenData()
        {
          ObjIdx = objIdx,
          SubIdx = (UInt16) subIdx,
          DataType = (UInt16) dataType,
          AccessMode = accessMode,
        };

        // The descriptor and size come from the value's runtime type, so a null value throws here.
        // For an int value the size is the header size plus 12 plus 4.
        typeDesc = header.TypeDescriptor + GetTypeDescriptor(typeof(CANopenData)) + GetTypeDescriptor(value.GetType());
        marshalSize = header.MarshalSize + Marshal.SizeOf(coData) + Marshal.SizeOf(value);
      }

      public override string TypeDescriptor
      {
        get { return typeDesc; }
      }

      public override int MarshalSize
      {
        get { return marshalSize; }
      }

      public override void MarshalToPtr(IntPtr pData)
      {
        header.MarshalToPtr(pData);
        int pos = header.MarshalSize;
        WriteStructure(pData, ref pos, coData);
        Write(pData, ref pos, value);
      }

      public override void UnmarshalFromPtr(IntPtr pData)
      {
        header.UnmarshalFromPtr(pData);
        int pos = header.MarshalSize;
        // The reply is read into the same fields, so Value afterwards shows what came back rather
        // than what was sent.
        coData = ReadStructure<CANopenData>(pData, ref pos);
        value = Read<T>(pData, ref pos);
      }

      public T Value
      {
        get { return value; }
      }
    }

    /// <summary>
    /// Value-only layout: there is no header, the T starts at offset 0, and the size is that of T
    /// alone.
    /// </summary>
    public class MCRpcCANopenResult<T> : RpcData
    {
      private readonly string typeDesc;
      private readonly int marshalSize;

      private T value;

      public MCRpcCANopenResult()
      {
        value = default(T);
        typeDesc = GetTypeDescriptor(typeof(T));
        // For a reference type T the default is null, and Marshal.SizeOf throws on null.
        marshalSize = Marshal.SizeOf(value);
      }

      public override string TypeDescriptor
      {
        get { return typeDesc; }
      }

      public override int MarshalSize
      {
        get { return marshalSize; }
      }

      public override void MarshalToPtr(IntPtr pData)
      {
        int pos = 0;
        Write(pData, ref pos, value);
      }

      public override void UnmarshalFromPtr(IntPtr pData)
      {
        int pos = 0;
        value = Read<T>(pData, ref pos);
      }

      public T Value
      {
        get { return value; }
      }
    }

    /// <summary>
    /// Same layout pattern as MCRpcCANopen, but with function 0x61 and an AnyDriveData block of
    /// three ints that address a parameter set and a parameter ID.
    /// </summary>
    public class RpcAnyDriveData<T> : RpcData
    {
      private readonly string typeDesc;
      private readonly int marshalSize;
      private readonly RpcGenericData<McRpcHeader> header;

      private AnyDriveData coData;
      private T value;

      public RpcAnyDriveData(int mcObjID, int parameterSet, int parameterID, int accessMode, T value)
      {
        header = new RpcGenericData<McRpcHeader>(new McRpcHeader(1/*class id*/, mcObjID, 0x61,
                                                                 int.MaxValue, int.MaxValue));
        this.value = value;
        coData = new AnyDriveData
        {
          ParameterSet = parameterSet,
          ParameterID = parameterID,
          AccessMode = accessMode,
        };

        typeDesc = header.TypeDescriptor + GetTypeDescriptor(typeof(AnyDriveData)) + GetTypeDescriptor(value.GetType());
        marshalSize = header.MarshalSize + Marshal.SizeOf(coData) + Marshal.SizeOf(value);
      }

      public override string TypeDescriptor
      {
        get { return typeDesc; }
      }

      public override int MarshalSize
      {
        get { return marshalSize; }
      }

      public override void MarshalToPtr(IntPtr pData)
      {
        header.MarshalToPtr(pData);
        int pos = header.MarshalSize;
        WriteStructure(pData, ref pos, coData);
        Write(pData, ref pos, value);
      }

      public override void UnmarshalFromPtr(IntPtr pData)
      {
        header.UnmarshalFromPtr(pData);
        int pos = header.MarshalSize;
        coData = ReadStructure<AnyDriveData>(pData, ref pos);
        value = Read<T>(pData, ref pos);
      }

      public T Value
      {
        get { return value; }
      }

      /// <summary>
      /// For example, set 3, parameter 7, access mode 1 and value 42 give "Param 3-7: 1 - ", then
      /// the descriptor, then " - 42".
      /// </summary>
      public override string ToString()
      {
        return string.Format("Param {0}-{1}: {2} - {3} - {4}", coData.ParameterSet, coData.ParameterID,
                             coData.AccessMode, typeDesc, value);
      }
    }

    public class RpcAnyDriveResult<T> : RpcData
    {
      private readonly string typeDesc;
      private readonly int marshalSize;

      private T value;

      public RpcAnyDriveResult()
      {
        value = default(T);
        typeDesc = GetTypeDescriptor(typeof(T));
        marshalSize = Marshal.SizeOf(value);
      }

      public override string TypeDescriptor
      {
        get { return typeDesc; }
      }

      public override int MarshalSize
      {
        get { return marshalSize; }
      }

      public override void MarshalToPtr(IntPtr pData)
      {
        int pos = 0;
        Write(pData, ref pos, value);
      }

      public override void UnmarshalFromPtr(IntPtr pData)
      {
        int pos = 0;
        value = Read<T>(pData, ref pos);
      }

      public T Value
      {
        get { return value; }
      }
    }

    // this structure will be exchanged between RPC client <-> server
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct AnyDriveData
    {
      public int ParameterSet;  // AnyDrive parameter set
      public int ParameterID;  // AnyDrive parameter ID
      public int AccessMode;  // AnyDrive access mode 
    }

    // this structure will be exchanged between RPC client <-> server
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct CANopenData
    {
      /// <summary>
      /// With Pack 1 the fields sit at offsets 0, 4, 6 and 8, making 12 bytes in total with no
      /// padding.
      /// </summary>
      public int ObjIdx;  // CANopen object index
      public UInt16 SubIdx;  // CANopen object sub-index
      public UInt16 DataType;  // CANopen data type index
      public int AccessMode;  // CANopen sdo access mode 
    }

    private class McRpcTarget : RpcTarget
    {
      private const int RPC_MOTION_OBJECT_ID = -1;
      private const int RPC_MOTION_INTERFACE_ID = 0;

      /// <summary>
      /// Every motion call uses object ID -1 and interface 0; only the RpcMode, cast to int as the
      /// function number, varies between calls.
      /// </summary>
      public McRpcTarget(RpcMode rpcFunctionNo) : base(RPC_MOTION_OBJECT_ID, RPC_MOTION_INTERFACE_ID, (int) rpcFunctionNo)
      {
      }
    }

    private readonly IJet32Rpc rpc;
    private readonly IJet32Register register;

    private readonly MCCommunication mcComm;

    public MotionControlTestRPC(IJet32Connection jet32)
    {
      rpc = jet32.RPC;
      register = jet32.Register;
      mcComm = new MCCommunication(MCCommunication.MCObjectClass.Axis, jet32);
    }

    /// <summary>
    /// The request header carries the parameter ID, and the reply is read as a bare T without a
    /// header.
    /// </summary>
    public T ReadValue<T>(int mcClsID, int mcObjID, int mcFctID, int mcParID) where T : struct
    {
      var inData = new RpcGenericData<McRpcHeader>(new McRpcHeader(mcClsID, mcObjID, mcFctID, mcParID));
      var outData = new RpcGenericValue<T>();
      RemoteCall(RpcMode.READ_VALUE, inData, outData);

      return outData.Value;
    }

    public T ReadValues<T>(int mcClsID, int mcObjID, int mcFctID) where T : struct
    {
      var header = new McRpcHeader(mcClsID, mcObjID, mcFctID);
      // The in and out objects share one header value. The in payload is default(T), and the reply
      // fills the out object, whose Value is returned.
      var inData = new RpcItemData<McRpcHeader, T>(header);
      var outData = new RpcItemData<McRpcHeader, T>(header);
      RemoteCall(RpcMode.READ_VALUES, inData, outData);

      return outData.Value;
    }

    public T ReadConfigSlope<T>(int mcClsID, int mcObjID, int mcFctID, T inStruct) where T : struct
    {
      var header = new McRpcHeader(mcClsID, mcObjID, mcFctID);
      // Unlike ReadValues, the in payload carries the caller's inStruct, although the RpcMode is
      // the same READ_VALUES.
      var inData = new RpcItemData<McRpcHeader, T>(header, inStruct);
      var outData = new RpcItemData<McRpcHeader, T>(header);
      RemoteCall(RpcMode.READ_VALUES, inData, outData);

      return outData.Value;
    }

    public void WriteValue<T>(int mcClsID, int mcObjID, int mcFctID, int mcParID, T value) where T : struct
    {
      var inData = new RpcItemData<McRpcHeader, T>(new McRpcHeader(mcClsID, mcObjID, mcFctID, mcParID), value);
      RemoteCall(RpcMode.WRITE_VALUE, inData, null);
    }

    public void WriteValues<T>(int mcClsID, int mcObjID, int mcFctID, T value) where T : struct
    {
      var inData = new RpcItemData<McRpcHeader, T>(new McRpcHeader(mcClsID, mcObjID, mcFctID), value);
      RemoteCall(RpcMode.WRITE_VALUES, inData, null);
    }

    public void InvokeAndEvaluate<T>(int mcClsID, int mcObjID, int mcFctID, T value) where T : struct
    {
      var header = new McRpcHeader(mcClsID, mcObjID, mcFctID);
      var inData = new RpcItemData<McRpcHeader, T>(header, value);
      var outData = new RpcItemData<McRpcHeader, T>(header, value);
      RemoteCall(RpcMode.INVOKE_EVALUATE, inData, outData);
    }

    public void InvokeFunction(int mcClsID, int mcObjID, int mcFctID)
    {
      // A function without arguments is triggered by writing the int 1 to parameter ID 0 of that
      // function.
      WriteValue(mcClsID, mcObjID, mcFctID, 0, 1);
    }

    public void Invoke<T>(int mcClsID, int mcObjID, int mcFctID, T value) where T : struct
    {
      var inData = new RpcItemData<McRpcHeader, T>(new McRpcHeader(mcClsID, mcObjID, mcFctID), value);
      RemoteCall(RpcMode.INVOKE, inData, null);
    }

    /// <summary>
    /// A new McRpcTarget is made for each call. The RPC layer's int result is returned here, but
    /// none of the public methods in this class pass it on.
    /// </summary>
    private int RemoteCall(RpcMode rpcMode, RpcData inData, RpcData outData)
    {
      var rpcTarget = new McRpcTarget(rpcMode);
      return rpc.RemoteCall(rpcTarget, inData, outData, null);
    }

    public void ReadValues(MCRpcFunction mcRpcFunction)
    {
      // The same object is both in and out data, so the reply is unmarshalled into its own values,
      // and items answered with MaxValue become null.
      RemoteCall(RpcMode.READ_VALUES, mcRpcFunction, mcRpcFunction);
    }

    public void WriteValues(MCRpcFunction mcRpcFunction)
    {
      RemoteCall(RpcMode.WRITE_VALUES, mcRpcFunction, null);
    }

    public void Invoke(MCRpcFunction mcRpcFunction)
    {
      RemoteCall(RpcMode.INVOKE, mcRpcFunction, null);
    }

    public void InvokeAndEvaluate(RpcData rpcInData, RpcData rpcOutData)
    {
      // Takes any RpcData pair, so the two objects' descriptors and sizes alone decide the layouts
      // sent and read back.
      RemoteCall(RpcMode.INVOKE_EVALUATE, rpcInData, rpcOutData);
    }
  }
}
