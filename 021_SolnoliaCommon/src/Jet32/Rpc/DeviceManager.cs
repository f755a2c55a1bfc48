/*
 * Provides typed read, write and command access to devices behind an IJet32Rpc connection, and
 * every request ends in the single RemoteCall helper. That helper sends a function or command
 * number plus a packed input struct and receives a packed reply. The CANopen and property methods
 * build a sequential, 4-byte-packed locator struct, and the property methods first turn an entity
 * and property group into a getter or setter number through the static EntityInfo table. Reads
 * take their status from the int locator slot of the reply, while writes and commands take it from
 * an OutDataReturnCode reply, and any nonzero status becomes an RpcException. The class holds no
 * state besides the injected RPC interface, so it imposes no call order of its own.
 */
using Solnolia.Common.DataTypes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

namespace Solnolia.Common.Jet32.Rpc
{
  public class DeviceManager
  {
    /// <summary>
    /// The only instance state; every method reaches it through RemoteCall, and the constructor
    /// stores the given reference without a null check.
    /// </summary>
    readonly IJet32Rpc _rpc;

    public DeviceManager(IJet32Rpc rpc)
    {
      _rpc = rpc;
    }

    #region RetrieveValues

    public Version Version
    {
      get
      {
        // Reads device 0, entity DeviceManager (0), group 1, property 1. Group value 1 maps
        // through EntityInfo to GetterFunction.DeviceManager_Diagnostics (50), so the request goes
        // out as function 50 with a PropertyItemLocator {DeviceId 0, PropertyId 1}. Each access of
        // this property performs a fresh remote read.
        int versionCode = ReadValue<int>(0, (int)Entity.DeviceManager, (int)PropertyGroup.DeviceManager_Diagnostics, 1);
        return NumberUtilities.IntToVersion(versionCode);
      }
    }

    private string ReadString<S>(GetterFunction function, S inParams) where S : struct
    {
        // The reply is unpacked into OutDataString, whose value field is declared as a fixed
        // inline buffer of 256 characters.
        OutDataString result = ReadValue<S, OutDataString>(function, inParams);
        return result.value;
    }

    private T ReadValue<S, T>(GetterFunction function, S inParams) where S : struct where T : struct
    {
        RpcGenericData<S> inData = new RpcGenericData<S>(inParams);
        // The reply's int ItemLocator slot is read as the status code below, and the actual result
        // comes from Value.
        RpcItemData<int, T> outData = new RpcItemData<int, T>();
        RemoteCall((int)function, inData, outData);
        // Zero means success; any other value is traced when the tracing option is set and then
        // thrown as RpcException carrying that code, so Value is only returned after a zero
        // status.
        if (0 != outData.ItemLocator)
        {
            if (SpecialOptions.Eval.TraceRpcErrors)
            {
                Trace.TraceError(string.Format("RPC OutData.RetVal={0}, Target=DeviceManager", outData.ItemLocator));
            }
            throw new RpcException("Reading value from device failed", outData.ItemLocator);
        }
        return outData.Value;
    }

    private void WriteValue<S, T>(SetterFunction function, S itemLocator, T itemValue) where S : struct where T : struct
    {
        // The locator and the new value travel together in one RpcItemData<S, T>, and the reply
        // carries only a return code, so returning normally means the device reported 0.
        RpcItemData<S, T> inData = new RpcItemData<S, T>(itemLocator, itemValue);
        RpcGenericData<OutDataReturnCode> outData = new RpcGenericData<OutDataReturnCode>();
        RemoteCall((int)function, inData, outData);

        // Check return code
        if (0 != outData.Data.ReturnCode)
          throw new RpcException("Writing value to device failed", outData.Data.ReturnCode);
    }

    #endregion RetrieveValues

    #region CANopen comfort functions

    public string CANopenReadString(int deviceId, int objIdx, int subIdx, CANopenDataType stringDataType)
    {
        // Same locator as CANopenReadValue, but sent as GetterFunction.CANopenString (68) with a
        // string reply. subIdx and the data type are cast to ushort without a range check, so in
        // the default unchecked context a subIdx of 65537 wraps to 1.
        CANopenItemLocator locator = new CANopenItemLocator
        {
            DeviceId = deviceId,
            Item = new CANopenItem
            {
                ObjIdx = objIdx,
                SubIdx = (ushort)subIdx,
                DataType = (ushort)stringDataType
            }
        };
        return ReadString(GetterFunction.CANopenString, locator);
    }

    /// <summary>
    ///     Reads a value from the drive.
    /// </summary>
    /// <param name="deviceId">CANopen device id of drive.</param>
    /// <param name="objIdx">Index code of the destination CANopen object</param>
    /// <param name="subIdx">Subindex of the destination CANopen object</param>
    /// <param name="dataType">Data type of the object</param>
    public T CANopenReadValue<T>(int deviceId, int objIdx, int subIdx, CANopenDataType dataType) where T : struct
    {
      CANopenItemLocator locator = new CANopenItemLocator
      {
        DeviceId = deviceId,
        Item = new CANopenItem
        {
          ObjIdx = objIdx,
          SubIdx = (ushort)subIdx,
          DataType = (ushort)dataType
        }
      };
      // Sent as GetterFunction.CANopen (1). dataType only travels to the device inside the
      // locator, while T only decides how the reply value is typed here, and nothing in this
      // method checks that the two agree.
      return ReadValue<CANopenItemLocator, T>(GetterFunction.CANopen, locator);
    }

    /// <summary>
    ///     Writes a value to the drive.
    /// </summary>
    /// <param name="deviceId">CANopen device id of drive.</param>
    /// <param name="objIdx">Index code of the destination CANopen object</param>
    /// <param name="subIdx">Subindex of the destination CANopen object</param>
    /// <param name="dataType">Data type of the object</param>
    /// <param name="value">Value to be set in the object</param>
    public void CANopenWriteValue<T>(int deviceId, int objIdx, int subIdx, CANopenDataType dataType, T value) where T : struct
    {
      CANopenItemLocator locator = new CANopenItemLocator
      {
        DeviceId = deviceId,
        Item = new CANopenItem
        {
          ObjIdx = objIdx,
          SubIdx = (ushort)subIdx,
          DataType = (ushort)dataType
        }
      };
      // Sent as SetterFunction.CANopen, which is GetterFunction.CANopen + 1 = 2.
      WriteValue(SetterFunction.CANopen, locator, value);
    }

    #endregion CANopen comfort functions

    #region PropertyEntity comfort functions

    /// <summary>
    /// Reads a value grouped and directly specified by an entity (name, e.g. Drive or Node) and property (id within a group, e.g. position) 
    /// </summary>
    /// <param name="deviceId">The device to access</param>
    /// <param name="entity">Entity enumeration</param>
    /// <param name="propertyGroup">vendor specific property enumeration, e.g. group for power stage related properties, for control current related properties, etc...</param>
    /// <param name="propertyId">Specific property of group</param>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public T ReadValue<T>(int deviceId, int entity, int propertyGroup, int propertyId) where T : struct
    {
      // Only the group number is validated. PropertyGroup's defined values cover 0 to 13, so 14
      // throws here, while the entity is cast without a check. An entity/group pair with no
      // EntityInfo row resolves to GetterFunction.None (-1), and that number is what reaches
      // RemoteCall.
      if (!Enum.IsDefined(typeof(PropertyGroup), (PropertyGroup)propertyGroup))
        throw new ArgumentOutOfRangeException($"Argument 'propertyGroup' (value: {propertyGroup}) is out of range");
      // The lookup compares enum values, not names. For example, entity Drive (4) with group 3
      // finds the Drive_CtrlCurr row and yields getter 7, and the request then carries a
      // PropertyItemLocator {deviceId, propertyId}.
      GetterFunction getter = EntityInfo.GetGetterFunction((Entity)entity, (PropertyGroup)propertyGroup);
      return ReadValue<T>(getter, deviceId, propertyId);
    }

    public void WriteValue<T>(int deviceId, int entity, int propertyGroup, int propertyId, T value) where T : struct
    {
      // Groups with no write function in the table map to SetterFunction.None (-1), as do pairs
      // missing from the table, and this method passes that number on unchanged. Such groups are
      // group 1 of DeviceManager, BusSystems and Device, and Drive_Status (12).
      if (!Enum.IsDefined(typeof(PropertyGroup), (PropertyGroup)propertyGroup))
        throw new ArgumentOutOfRangeException($"Argument 'propertyGroup' (value: {propertyGroup}) is out of range");
      SetterFunction setter = EntityInfo.GetSetterFunction((Entity)entity, (PropertyGroup)propertyGroup);
      WriteValue(setter, deviceId, propertyId, value);
    }

    private T ReadValue<T>(GetterFunction function, int deviceId, int propertyId) where T : struct
    {
      // The non-indexed locator holds just device and property id, 8 bytes with the 4-byte
      // packing.
      var locator = new PropertyItemLocator() { DeviceId = deviceId, PropertyId = propertyId };
      return ReadValue<PropertyItemLocator, T>(function, locator);
    }

    private void WriteValue<T>(SetterFunction function, int deviceId, int propertyId, T value) where T : struct
    {
      var locator = new PropertyItemLocator() { DeviceId = deviceId, PropertyId = propertyId };
      WriteValue<PropertyItemLocator, T>(function, locator, value);
    }

    /// <summary>
    /// Resolves the getter exactly like the four-argument overload. The extra index sits in
    /// IndexedPropertyItemLocator between DeviceId and PropertyId, so the same function number is
    /// sent with a 12-byte locator instead of 8.
    /// </summary>
    public T ReadValue<T>(int deviceId, int entity, int index, int propertyGroup, int propertyId) where T : struct
    {
      if (!Enum.IsDefined(typeof(PropertyGroup), (PropertyGroup)propertyGroup))
        throw new ArgumentOutOfRangeException($"Argument 'propertyGroup' (value: {propertyGroup}) is out of range");
      GetterFunction getter = EntityInfo.GetGetterFunction((Entity)entity, (PropertyGroup)propertyGroup);
      return ReadValue<T>(getter, deviceId, index, propertyId);
    }

    public void WriteValue<T>(int deviceId, int entity, int index, int propertyGroup, int propertyId, T value) where T : struct
    {
      if (!Enum.IsDefined(typeof(PropertyGroup), (PropertyGroup)propertyGroup))
        throw new ArgumentOutOfRangeException($"Argument 'propertyGroup' (value: {propertyGroup}) is out of range");
      // Same setter resolution and None fallback as the non-indexed WriteValue; only the locator
      // differs.
      SetterFunction setter = EntityInfo.GetSetterFunction((Entity)entity, (PropertyGroup)propertyGroup);
      WriteValue(setter, deviceId, index, propertyId, value);
    }

    private T ReadValue<T>(GetterFunction function, int deviceId, int index, int propertyId) where T : struct
    {
      var locator = new IndexedPropertyItemLocator() { DeviceId = deviceId, Index = index, PropertyId = propertyId };
      return ReadValue<IndexedPropertyItemLocator, T>(function, locator);
    }

    private void WriteValue<T>(SetterFunction function, int deviceId, int index, int propertyId, T value) where T : struct
    {
      var locator = new IndexedPropertyItemLocator() { DeviceId = deviceId, Index = index, PropertyId = propertyId };
      WriteValue<IndexedPropertyItemLocator, T>(function, locator, value);
    }

    #endregion PropertyEntity comfort functions

    /// <summary>
    /// Sends the entry index as a bare int input to function 51 and unpacks the reply into
    /// DiagnosticsErrorEntry; a nonzero status throws like any other read.
    /// </summary>
    public DiagnosticsErrorEntry GetDeviceManagerDiagnosticsErrorEntry(int index)
    {
      return ReadValue<int, DiagnosticsErrorEntry>(GetterFunction.DeviceManager_Diagnostics_GetErrorEntry, index);
    }

    public DiagnosticsErrorEntry GetBusSystemsDiagnosticsErrorEntry(int index)
    {
      // Same as the DeviceManager variant, but with function 54.
      return ReadValue<int, DiagnosticsErrorEntry>(GetterFunction.BusSystems_Diagnostics_GetErrorEntry, index);
    }

    public void ApplyBrake(int deviceId)
    {
      // The brake, controller and identification methods each send one Command number with a
      // CommandInParams holding only the device id; Drive_ApplyBrake is 26, and the following
      // Drive commands count up from it to 34.
      ExecuteCommand(Command.Drive_ApplyBrake, deviceId);
    }

    public void ReleaseBrake(int deviceId)
    {
      ExecuteCommand(Command.Drive_ReleaseBrake, deviceId);
    }

    public void CalculateControllerParameters(int deviceId)
    {
      ExecuteCommand(Command.Drive_CalcCtrlParameter, deviceId);
    }

    // Commutation offset measure

    public void StartCommutationOffsetMeasure(int deviceId)
    {
      ExecuteCommand(Command.Drive_StartCommOffsetMeasure, deviceId);
    }

    public void StopCommutationOffsetMeasure(int deviceId)
    {
      ExecuteCommand(Command.Drive_StopCommOffsetMeasure, deviceId);
    }

    // Electric identification

    public void StartElectricIdentification(int deviceId)
    {
      ExecuteCommand(Command.Drive_StartElectricIdentification, deviceId);
    }

    public void StopElectricIdentification(int deviceId)
    {
      ExecuteCommand(Command.Drive_StopElectricIdentification, deviceId);
    }

    // Mechanic identification

    public void StartMechanicIdentification(int deviceId, double speedLimit, double torqueLimit, double stiffness)
    {
      // The double arguments are narrowed to float to fit MechanicIdentificationInParams. The
      // struct's field order (device, torque, speed, stiffness), not the parameter or initializer
      // order, decides the byte layout that is sent.
      var inParams = new MechanicIdentificationInParams { DeviceId = deviceId, TorqueLimit = (float)torqueLimit, SpeedLimit = (float)speedLimit, Stiffness = (float)stiffness };
      ExecuteCommand(Command.Drive_StartMechanicIdentification, inParams);
    }

    public void StopMechanicIdentification(int deviceId)
    {
      ExecuteCommand(Command.Drive_StopMechanicIdentification, deviceId);
    }

    public void InitDevice(int deviceId)
    {
      // Uses Command.Debug_InitDevice (100015), outside the 26 to 34 range of the drive commands.
      ExecuteCommand(Command.Debug_InitDevice, deviceId);
    }

    private void ExecuteCommand(Command command, int deviceId)
    {
        // Wraps the id in a one-int struct so that the generic overload below can send it.
        var inParams = new CommandInParams { DeviceId = deviceId };
        ExecuteCommand(command, inParams);
    }

    private void ExecuteCommand<S>(Command command, S inParams) where S : struct
    {
        RpcGenericData<S> inData = new RpcGenericData<S>(inParams);
        var outData = new RpcGenericData<OutDataReturnCode>();
        // Commands reply with an OutDataReturnCode only; zero counts as success, and any other
        // value throws with that code.
        RemoteCall((int)command, inData, outData);

        // Check return code
        if (0 != outData.Data.ReturnCode)
            throw new RpcException("Device command execution failed", outData.Data.ReturnCode);
    }

    private void RemoteCall(int rpcFunction, RpcData inData, RpcData outData)
    {
      // Every read, write and command uses this same target, and only the function or command
      // number changes. GetterFunction, SetterFunction and Command values therefore meet in one
      // number space here, and the shown values do not overlap.
      RpcTarget target = new RpcTarget(-2, 0, rpcFunction);
      _rpc.RemoteCall(target, inData, outData, null);
    }

    /// <summary>
    /// Function numbers for reads. The Drive group getters are the odd numbers 3 to 25, and each
    /// matching setter is getter + 1, the even number in between. None (-1) is what EntityInfo
    /// returns for an unmapped pair.
    /// </summary>
    private enum GetterFunction
    {
      None = -1,
      DeviceManager_Debug = 100001,
      DeviceManager_Diagnostics = 50,
      DeviceManager_Diagnostics_GetErrorEntry = 51,

      BusSystems_Debug = 100003,
      BusSystems_Diagnostics = 53,
      BusSystems_Diagnostics_GetErrorEntry = 54,

      Bus_Debug = 100005,
      Node_Debug = 100007,
      Device_Debug = 100009,
      Device_Diagnostics = 52,

      Drive_Debug = 100011,
      Drive_Amplifier = 3,
      Drive_Brake = 5,
      Drive_CtrlCurr = 7,
      Drive_CtrlPos = 9,
      Drive_CtrlSpeed = 11,
      Drive_CtrlTorq = 13,
      Drive_DigInput = 15,
      Drive_Encoder = 17,
      Drive_FeedFwd = 19,
      Drive_Mechanic = 21,
      Drive_Motor = 23,
      Drive_Status = 25,
      Drive_TouchProbe = 70,

      Scope_Debug = 100013,

      CANopen = 1,
      CANopenString = 68,

      DeviceManagerGetDiagnostics = 100050
    }

    private enum SetterFunction
    {
      None = -1,
      /// <summary>
      /// Each setter is its getter + 1, for example Drive_Brake 5 becomes 6 and Drive_Debug 100011
      /// becomes 100012. Getters with no entry here, such as the diagnostics functions,
      /// Drive_Status and CANopenString, have no write function.
      /// </summary>
      DeviceManager_Debug = (int)GetterFunction.DeviceManager_Debug + 1,
      BusSystems_Debug = (int)GetterFunction.BusSystems_Debug + 1,
      Bus_Debug = (int)GetterFunction.Bus_Debug + 1,
      Node_Debug = (int)GetterFunction.Node_Debug + 1,
      Device_Debug = (int)GetterFunction.Device_Debug + 1,

      Drive_Debug = (int)GetterFunction.Drive_Debug + 1,
      Drive_Amplifier = (int)GetterFunction.Drive_Amplifier + 1,
      Drive_Brake = (int)GetterFunction.Drive_Brake + 1,
      Drive_CtrlCurr = (int)GetterFunction.Drive_CtrlCurr + 1,
      Drive_CtrlPos = (int)GetterFunction.Drive_CtrlPos + 1,
      Drive_CtrlSpeed = (int)GetterFunction.Drive_CtrlSpeed + 1,
      Drive_CtrlTorq = (int)GetterFunction.Drive_CtrlTorq + 1,
      Drive_DigInput = (int)GetterFunction.Drive_DigInput + 1,
      Drive_Encoder = (int)GetterFunction.Drive_Encoder + 1,
      Drive_FeedFwd = (int)GetterFunction.Drive_FeedFwd + 1,
      Drive_Mechanic = (int)GetterFunction.Drive_Mechanic + 1,
      Drive_Motor = (int)GetterFunction.Drive_Motor + 1,
      Drive_TouchProbe = (int)GetterFunction.Drive_TouchProbe + 1,

      Scope_Debug = (int)GetterFunction.Scope_Debug + 1,

      CANopen = (int)GetterFunction.CANopen + 1
    }

    // NOTE: This numbering depends on type id numbering in .NET JET !
    internal enum Entity
    {
      /// <summary>
      /// Implicit values 0 to 6 in declaration order. Callers pass these as plain ints, so
      /// reordering members changes which entity a given number selects.
      /// </summary>
      DeviceManager,
      Bus,
      Node,
      Device,
      Drive,
      Scope,
      BusSystems
    }

    /// <summary>
    /// Several names share a value: every *_Debug member is 0, and every diagnostics group is 1,
    /// the same as Drive_Amplifier. Drive_Brake through Drive_TouchProbe continue implicitly as 2
    /// to 13. Because comparisons use the value, the name a caller or the table uses for 0 or 1
    /// makes no difference.
    /// </summary>
    private enum PropertyGroup
    {
      // General diag properties of drive 
      Device_Diagnostics = 1,

      // Class properties of DeviceManager entity
      DeviceManager_Debug = 0,
      DeviceManager_Diagnostics = 1,

      // Class properties of BusSystems entity
      BusSystems_Debug = 0,
      BusSystems_Diagnostics = 1,

      // Class properties of Bus entity
      Bus_Debug = 0,

      // Class properties of Node entity
      Node_Debug = 0,

      // Class properties of Device entity
      Device_Debug = 0,

      // Class properties of Drive entity
      Drive_Debug = 0,
      Drive_Amplifier,
      Drive_Brake,
      Drive_CtrlCurr,
      Drive_CtrlPos,
      Drive_CtrlSpeed,
      Drive_CtrlTorq,
      Drive_DigInput,
      Drive_Encoder,
      Drive_FeedFwd,
      Drive_Mechanic,
      Drive_Motor,
      Drive_Status,
      Drive_TouchProbe,

      // Class properties of Scope entity
      Scope_Debug = 0
    }

    /// <summary>
    /// One table row: a group number and the getter and setter numbers it maps to for one entity;
    /// SetterFunction.None fills the setter slot of rows with no write function.
    /// </summary>
    private class EntityPropertyGroup
    {
      public EntityPropertyGroup(PropertyGroup propertyGroup, GetterFunction fctGetter, SetterFunction fctSetter)
      {
        PropertyGroup = propertyGroup;
        GetterFunction = fctGetter;
        SetterFunction = fctSetter;
      }

      public PropertyGroup PropertyGroup { get; private set; }
      public GetterFunction GetterFunction { get; private set; }
      public SetterFunction SetterFunction { get; private set; }
    }

    private class EntityInfo
    {
      /// <summary>
      /// Built once during EntityInfo's static initialization. Rows use
      /// PropertyGroup.DeviceManager_Debug for value 0 and Drive_Amplifier for value 1 on every
      /// entity, so (BusSystems, 1) resolves to BusSystems_Diagnostics (53) with no setter. Bus,
      /// Node and Scope have only a group 0 row.
      /// </summary>
      static public readonly IEnumerable<EntityInfo> Items = new List<EntityInfo>() {
        new EntityInfo(Entity.DeviceManager, new List<EntityPropertyGroup>
        {
          new EntityPropertyGroup(PropertyGroup.DeviceManager_Debug, 
            GetterFunction.DeviceManager_Debug,
            SetterFunction.DeviceManager_Debug),
          new EntityPropertyGroup(PropertyGroup.Drive_Amplifier, 
            GetterFunction.DeviceManager_Diagnostics,
            SetterFunction.None),
        }),
        new EntityInfo(Entity.BusSystems, new List<EntityPropertyGroup>
        {
          new EntityPropertyGroup(PropertyGroup.DeviceManager_Debug, 
            GetterFunction.BusSystems_Debug,
            SetterFunction.BusSystems_Debug),
          new EntityPropertyGroup(PropertyGroup.Drive_Amplifier, 
            GetterFunction.BusSystems_Diagnostics,
            SetterFunction.None),
        }),
        new EntityInfo(Entity.Bus, new List<EntityPropertyGroup>
        {
          new EntityPropertyGroup(PropertyGroup.DeviceManager_Debug, 
            GetterFunction.Bus_Debug,
            SetterFunction.Bus_Debug)
        }),
        new EntityInfo(Entity.Node, new List<EntityPropertyGroup>
        {
          new EntityPropertyGroup(PropertyGroup.DeviceManager_Debug, 
            GetterFunction.Node_Debug,
            SetterFunction.Node_Debug),
        }),
        new EntityInfo(Entity.Device, new List<EntityPropertyGroup>
        {
          new EntityPropertyGroup(PropertyGroup.DeviceManager_Debug,
            GetterFunction.Device_Debug,
            SetterFunction.Device_Debug),
          new EntityPropertyGroup(PropertyGroup.Drive_Amplifier, 
            GetterFunction.Device_Diagnostics,
            SetterFunction.None),
        }),
        new EntityInfo(Entity.Drive, new List<EntityPropertyGroup>
        {
          new EntityPropertyGroup(PropertyGroup.DeviceManager_Debug,
            GetterFunction.Drive_Debug,
            SetterFunction.Drive_Debug),
          new EntityPropertyGroup(PropertyGroup.Drive_Amplifier, 
            GetterFunction.Drive_Amplifier,
            SetterFunction.Drive_Amplifier),
          new EntityPropertyGroup(PropertyGroup.Drive_Brake, 
            GetterFunction.Drive_Brake,
            SetterFunction.Drive_Brake),
          new EntityPropertyGroup(PropertyGroup.Drive_CtrlCurr, 
            GetterFunction.Drive_CtrlCurr,
            SetterFunction.Drive_CtrlCurr),
          new EntityPropertyGroup(PropertyGroup.Drive_CtrlPos, 
            GetterFunction.Drive_CtrlPos,
            SetterFunction.Drive_CtrlPos),
          new EntityPropertyGroup(PropertyGroup.Drive_CtrlSpeed, 
            GetterFunction.Drive_CtrlSpeed,
            SetterFunction.Drive_CtrlSpeed),
          new EntityPropertyGroup(PropertyGroup.Drive_CtrlTorq, 
            GetterFunction.Drive_CtrlTorq,
            SetterFunction.Drive_CtrlTorq),
          new EntityPropertyGroup(PropertyGroup.Drive_DigInput, 
            GetterFunction.Drive_DigInput,
            SetterFunction.Drive_DigInput),
          new EntityPropertyGroup(PropertyGroup.Drive_Encoder, 
            GetterFunction.Drive_Encoder,
            SetterFunction.Drive_Encoder),
          new EntityPropertyGroup(PropertyGroup.Drive_FeedFwd, 
            GetterFunction.Drive_FeedFwd,
            SetterFunction.Drive_FeedFwd),
          new EntityPropertyGroup(PropertyGroup.Drive_Mechanic, 
            GetterFunction.Drive_Mechanic,
            SetterFunction.Drive_Mechanic),
          new EntityPropertyGroup(PropertyGroup.Drive_Motor, 
            GetterFunction.Drive_Motor,
            SetterFunction.Drive_Motor),
          new EntityPropertyGroup(PropertyGroup.Drive_Status, 
            GetterFunction.Drive_Status,
            SetterFunction.None),
          new EntityPropertyGroup(PropertyGroup.Drive_TouchProbe, 
            GetterFunction.Drive_TouchProbe,
            SetterFunction.Drive_TouchProbe),
        }),
        new EntityInfo(Entity.Scope, new List<EntityPropertyGroup>
        {
          new EntityPropertyGroup(PropertyGroup.DeviceManager_Debug,
            GetterFunction.Scope_Debug,
            SetterFunction.Scope_Debug),
        })
      };

      EntityInfo(Entity entity, IEnumerable<EntityPropertyGroup> properties)
      {
        Entity = entity;
        Properties = properties;
      }

      static public EntityPropertyGroup GetAccessInfo(Entity entity, PropertyGroup group)
      {
        // The first match wins at both levels. An unknown entity makes accessInfo null, and the ?.
        // then turns the whole result into null, which the two callers below map to None.
        // Equals(object, object) boxes both enums and compares their values.
        EntityInfo accessInfo = Items.FirstOrDefault(e => Equals(e.Entity, entity));
        return accessInfo?.Properties.FirstOrDefault(g => Equals(g.PropertyGroup, group));
      }

      static public GetterFunction GetGetterFunction(Entity entity, PropertyGroup group)
      {
        EntityPropertyGroup accessInfo = GetAccessInfo(entity, group);
        return accessInfo != null ? accessInfo.GetterFunction : GetterFunction.None;
      }

      static public SetterFunction GetSetterFunction(Entity entity, PropertyGroup group)
      {
        EntityPropertyGroup accessInfo = GetAccessInfo(entity, group);
        return accessInfo != null ? accessInfo.SetterFunction : SetterFunction.None;
      }

      public Entity Entity { get; private set; }
      public IEnumerable<EntityPropertyGroup> Properties { get; private set; }
    }

    /// <summary>
    /// Sequential with 4-byte packing: one int plus two ushorts make 8 bytes with no padding, and
    /// CANopenItemLocator nests it after DeviceId for 12 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    private struct CANopenItem
    {
      public int ObjIdx;
      public ushort SubIdx;
      public ushort DataType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    private struct CANopenItemLocator
    {
      public int DeviceId;
      public CANopenItem Item;
    }

    /// <summary>
    /// Three ints, 12 bytes, in the order DeviceId, Index, PropertyId; the indexed property calls
    /// send this layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    private struct IndexedPropertyItemLocator
    {
      public int DeviceId;
      public int Index;
      public int PropertyId;
    }

    /// <summary>
    /// Two ints, 8 bytes; used by the non-indexed property calls, including Version.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    private struct PropertyItemLocator
    {
      public int DeviceId;
      public int PropertyId;
    }

    // Device commands

    private enum Command
    {
      Drive_ApplyBrake = 26,
      Drive_ReleaseBrake,
      Drive_CalcCtrlParameter,
      Drive_StartCommOffsetMeasure,
      Drive_StopCommOffsetMeasure,
      Drive_StartElectricIdentification,
      Drive_StopElectricIdentification,
      Drive_StartMechanicIdentification,
      Drive_StopMechanicIdentification,
      Debug_InitDevice = 100015
    }

    /// <summary>
    /// Reply layout for getters 51 and 54: six 4-byte integers followed by ErrorText, which is
    /// marshaled as a fixed inline text buffer of 64 characters.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DiagnosticsErrorEntry
    {
      public int State;

      public uint EntityType;
      public uint Instance;
      public uint ErrorNo;

      public uint ErrorTime;
      public uint ErrorLine;

      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
      public string ErrorText;
    }
    //  ===================   RPC_DATA_STRUCTURES: generic   =================== 
    //  ----------------   RPC_DATA_STRUCTURES: commands   ---------------- 
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    private struct CommandInParams
    {
      /// <summary>
      /// Input for every command that takes only a device: a single int.
      /// </summary>
      public int DeviceId;}

    /// <summary>
    /// 16 bytes: the device id followed by three floats, in the field order given here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    private struct MechanicIdentificationInParams
    {
      public int DeviceId;
      public float TorqueLimit;
      public float SpeedLimit;
      public float Stiffness;
    }
    //  ===================   RPC_DATA_STRUCTURES: generic   =================== 
    //  ----------------   RPC_DATA_STRUCTURES: automatic generated for functions   ---------------- 

    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OutDataString
    {
      /// <summary>
      /// The fixed 256-character buffer that ReadString unpacks; the struct is public and
      /// serializable, like DiagnosticsErrorEntry.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
      public string value;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    private struct OutDataReturnCode
    {
        /// <summary>
        /// Never assigned in this class; WriteValue and ExecuteCommand read it after RemoteCall has
        /// filled outData, and zero counts as success.
        /// </summary>
        public readonly int ReturnCode;
    }

  }
}
