/*
 * Presents an axis that is reached through an OEM controller. Connection queries (IP address,
 * port, Ethernet type) are answered from the controller's Ethernet connection parameters when
 * there are any. Otherwise they fall back to the wrapped axis. Almost every other member forwards
 * unchanged to the wrapped axis, apart from IsEthernetAxis and Interface, which return fixed
 * values.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Remoting.Messaging;
using Solnolia.Services;
using Solnolia.Common.Jet32;
using System.Net.NetworkInformation;

namespace Solnolia.Common.Hardware
{
    public class OemAxisST : IAxis
    {
        /// <summary>
        /// Wrapped axis that supplies all descriptive and unit data and is the fallback for
        /// connection data.
        /// </summary>
        readonly IAxis _axis;
        /// <summary>
        /// Controller that supplies the connection parameters and the controller type used for
        /// EthernetType.
        /// </summary>
        readonly IController _oem;
        /// <summary>
        /// Null when the controller's connection parameters are not Ethernet parameters, because
        /// the "as" cast in the constructor yields null for any other type.
        /// </summary>
        readonly JetConnectionParam.Ethernet _ethConn;

        public OemAxisST(IAxis axis, IController oem)
        {
            _axis = axis;
            _oem = oem;
            // Read once here, so a later change to the controller's ConnectionParam object is not
            // picked up by this wrapper.
            _ethConn = _oem.ConnectionParam as JetConnectionParam.Ethernet;
        }

        public string IPAddress
        {
            get
            {
                if (_ethConn != null)
                {
                    if (_ethConn.IP != null)
                        return _ethConn.IP.ToString();
                    else
                        return "0.0.0.0";
                }
                else
                    return _axis.IPAddress;
            }
        }
        /// <summary>
        /// Same selection as IPAddress: the Ethernet parameters' port takes precedence over the
        /// wrapped axis's port.
        /// </summary>
        public int Port
        {
            get
            {
                if (_ethConn != null)
                    return _ethConn.Port;
                else
                    return _axis.Port;
            }
        }

        /// <summary>
        /// Taken from the controller type's ID rather than from the wrapped axis.
        /// </summary>
        public int EthernetType => _oem.ControllerType.ID;

        /// <summary>
        /// Reported as true whatever the wrapped axis or connection parameters say.
        /// </summary>
        public bool IsEthernetAxis => true;

        /// <summary>
        /// The timeout is not taken from the controller's connection parameters; it comes from the
        /// wrapped axis.
        /// </summary>
        public int Timeout => _axis.Timeout;

        /// <summary>
        /// COMボードの番号を返します(番号に0から始まる)
        /// </summary>
        public int BoardNumber
        {
            // Reads forward to the wrapped axis. The setter body is empty, so an assigned value
            // has no effect.
            get => _axis.BoardNumber;
            set {  }
        }
        /// <summary>
        /// モジュールのインスタンスを返します
        /// </summary>
        public int ModuleNumber
        {
            get => _axis.ModuleNumber;
            set {  }
        }
        /// <summary>
        /// スレーブの番号を返します(スレーブがモジュールの場合は「１」、軸の場合は「軸番号」)
        /// </summary>
        public int SlaveNumber
        {
            get => _axis.SlaveNumber;
            set {  }
        }
        /// <summary>
        /// マスター軸のグループ番号を返します
        /// </summary>
        public int ParentGnn => _axis.ParentGnn;
        /// <summary>
        /// 軸の所属するCPUモジュールまたは拡張モジュールの要素配列番号を返します(０から始まる)
        /// </summary>
        public int ParentEnn => _axis.ParentEnn;
        /// <summary>
        /// モジュールを制御する上でのインターフェイス種類を返します。
        /// </summary>
        public ExtensionInterfaceType Interface
        {
            // Fixed to CPU regardless of the wrapped axis's interface type.
            get => ExtensionInterfaceType.CPU;
            set {  }
        }

        /// <summary>
        /// モジュールの種類
        /// </summary>       
        public string ModuleType => _axis.ModuleType;

        /// <summary>
        /// モジュールの群を返します
        /// </summary> 
        public string ModuleFamily => _axis.ModuleFamily;

        /// <summary>
        /// From here on, each member returns the wrapped axis's value unchanged.
        /// </summary>
        public string Name => _axis.Name;
        public string Comment => _axis.Comment;
        public string AxisType => _axis.AxisType;
        public string Version => _axis.Version;
        public int ObjectNumber => _axis.ObjectNumber;

        public bool IsSimulationAxis => _axis.IsSimulationAxis;

        public bool IsPhysicallyConnected => _axis.IsPhysicallyConnected;

        public bool IsLinear => _axis.IsLinear;

        public bool IsRotatory => _axis.IsRotatory;

        public bool IsNormal => _axis.IsNormal;

        public bool IsModulo => _axis.IsModulo;

        public bool IsCpuExtension => _axis.IsCpuExtension;

        public string Direction => _axis.Direction;

        public int UnitPosition => _axis.UnitPosition;

        public int UnitSpeed => _axis.UnitSpeed;

        public int UnitAcceleration => _axis.UnitAcceleration;

        public int UnitJerk => _axis.UnitJerk;

        public int UnitSpeedSpecifiedIn => _axis.UnitSpeedSpecifiedIn;

        public int UnitAccelerationSpecifiedIn => _axis.UnitAccelerationSpecifiedIn;

        public bool Verified => _axis.Verified;

        public AxisType Info => _axis.Info;

        /// <summary>
        /// Forwards the controller type given by the caller, not this wrapper's controller type.
        /// </summary>
        public string GetRemoteFilePath(ControllerType controllerType)
        {
            return _axis.GetRemoteFilePath(controllerType);
        }

        public int ReferencedObjectNumber => _axis.ReferencedObjectNumber;

        public bool CanUseEncoder2AsExternalAxis => _axis.CanUseEncoder2AsExternalAxis;

        public IEnumerable<IPAddress> ReceivingControllerIPs => _axis.ReceivingControllerIPs;

        public bool MotionControl => _axis.MotionControl;

        public bool Simulation => _axis.Simulation;

        public bool Ethernet => _axis.Ethernet;

        public bool Systembus => _axis.Systembus;

        public string Module => _axis.Module;

        public bool Modulo => _axis.Modulo;

        public int Uid => _axis.Uid;
    }
}
