using System;
using System.Runtime.InteropServices;

namespace Solnolia.Common.Jet32.Rpc
{
    /// <summary> Controls a JetScope </summary>
    public class Scope
    {
        /// <summary> Offset for commands in function table </summary>
        const int BASE_OFFSET_FUNC_TABLE = 35;

        /// <summary> Device commands </summary>
        private enum ScopeCommand
        {
            /// <summary>
            /// The enum values are the remote function ids, so members are numbered consecutively
            /// from 35: GetState is 35, Reset 36, up to SetTriggerChannelConfig at 49. Inserting,
            /// removing or reordering a member shifts every later id and makes calls reach the
            /// wrong remote function.
            /// </summary>
            GetState = BASE_OFFSET_FUNC_TABLE,          //!< [in]  Device Id                                   <br> [out] Status (int)
            Reset,                                      //!< [in]  Device Id                                   <br> [out] Status (int)
            StartRecording,                             //!< [in]  Device Id                                   <br> [out] Status (int)
            StopRecording,                              //!< [in]  Device Id                                   <br> [out] Status (int)
            ForceTrigger,                               //!< [in]  Device Id                                   <br> [out] Status (int)
            GetInfo,                                    //!< [in]  Device Id                                   <br> [out] Status (int), Device information (struct Solnolia_Common_JetScope_Defs_TScopeInfo_s)
            GetRecordingConfig,                         //!< [in]  Device Id                                   <br> [out] Status (int), Recording Config (struct Solnolia_Common_JetScope_Defs_TRecordingConfig_s)
            SetRecordingConfig,                         //!< [in]  Device Id, Recording Config                 <br> [out] Status (int)
            GetRecordedDataInfo,                        //!< [in]  Channel No                                  <br> [out] Status (int), Channel Information (struct Solnolia_Common_JetScope_Defs_TRecordingDataInfo_s)
            GetRecordedData,                            //!< [in]  Channel No                                  <br> [out] Status (int), Recording Data Control (struct Solnolia_Common_JetScope_Defs_TRecordingDataControl_s)
            GetSignalChannelConfig,                     //!< [in]  Channel No                                  <br> [out] Status (int), Signal Channel Config (struct Solnolia_Common_JetScope_Defs_TSignalChannelConfig_s)
            SetSignalChannelConfig,                     //!< [in]  Channel No, Signal Channel Config           <br> [out] Status (int)
            GetSignalChannelValue,                      //!< [in]  Channel No                                  <br> [out] Status (int), Value
            GetTriggerChannelConfig,                    //!< [in]  Channel No                                  <br> [out] Status (int), Trigger Channel Config (struct Solnolia_Common_JetScope_Defs_TTriggerChannelConfig_s)
            SetTriggerChannelConfig,                    //!< [in]  Channel No, Trigger Channel Config          <br> [out] Status (int)
        };

        private readonly IJet32Rpc _rpc;

        /// <summary>
        /// The constructor is private, so instances are only created inside this class. The RPC
        /// channel passed here is used for every call and is never replaced.
        /// </summary>
        private Scope(IJet32Rpc rpc)
        {
            _rpc = rpc;
        }
        #region Commands

        /// <summary>
        /// Despite its name this returns nothing; it only throws an RpcException when the device
        /// reports a nonzero status.
        /// </summary>
        public void GetState(int deviceId)
        {
            ExecuteCommand(ScopeCommand.GetState, deviceId);
        }

        public void Reset(int deviceId)
        {
            ExecuteCommand(ScopeCommand.Reset, deviceId);
        }

        public void StartRecording(int deviceId)
        {
            ExecuteCommand(ScopeCommand.StartRecording, deviceId);
        }

        public void StopRecording(int deviceId)
        {
            ExecuteCommand(ScopeCommand.StopRecording, deviceId);
        }

        public void ForceTrigger(int deviceId)
        {
            ExecuteCommand(ScopeCommand.ForceTrigger, deviceId);
        }

        /// <summary>
        /// Replies have the layout RpcItemData&lt;int, T&gt;, where the int in front is the device
        /// status. A status of 0 means success, and any other value is thrown as the error code
        /// before Value is read.
        /// </summary>
        public ScopeInfo GetInfo(int deviceId)
        {
            var inData = new RpcGenericData<int>(deviceId);
            var outData = new RpcItemData<int, ScopeInfo>();

            RemoteCall(ScopeCommand.GetInfo, inData, outData);
            if (outData.ItemLocator != 0)
            {
                throw new RpcException("Device command execution failed", outData.ItemLocator);
            }
            return outData.Value;
        }

        public RecordingConfig GetRecordingConfig(int deviceId)
        {
            var inData = new RpcGenericData<int>(deviceId);
            var outData = new RpcItemData<int, RecordingConfig>();
            RemoteCall(ScopeCommand.GetRecordingConfig, inData, outData);
            if (outData.ItemLocator != 0)
            {
                throw new RpcException("Device command execution failed", outData.ItemLocator);
            }
            return outData.Value;
        }

        /// <summary>
        /// Set commands send the device id followed by the config, and the reply holds only the
        /// status int.
        /// </summary>
        public void SetRecordingConfig(int deviceId, RecordingConfig recordingConfig)
        {
            var inData = new RpcItemData<int, RecordingConfig>(deviceId, recordingConfig);
            var outData = new RpcGenericData<int>();
            RemoteCall(ScopeCommand.SetRecordingConfig, inData, outData);
            if (outData.Data != 0)
            {
                throw new RpcException("Device command execution failed", outData.Data);
            }
        }

        /// <summary>
        /// This overload and the following channel commands address a channel by sending the device
        /// id and channel number as one ChannelLocator, which is two 4-byte ints.
        /// </summary>
        public RecordingDataInfo GetRecordedDataInfo(int deviceId, int channelNo)
        {
            var inData = new RpcGenericData<ChannelLocator>(new ChannelLocator {DeviceId = deviceId, ChannelNo = channelNo});
            var outData = new RpcItemData<int, RecordingDataInfo>();
            RemoteCall(ScopeCommand.GetRecordedDataInfo, inData, outData);
            if (outData.ItemLocator != 0)
            {
                throw new RpcException("Device command execution failed", outData.ItemLocator);
            }
            return outData.Value;
        }

        /// <summary>
        /// Only the fixed RecordingDataControl header is unmarshalled here. The raw sample bytes
        /// that follow it on the device side are not read into the returned value.
        /// </summary>
        public RecordingDataControl GetRecordedData(int deviceId, int channelNo)
        {
            var inData = new RpcGenericData<ChannelLocator>(new ChannelLocator {
                DeviceId = deviceId,
                ChannelNo = channelNo
            });
            var outData = new RpcItemData<int, RecordingDataControl>();
            RemoteCall(ScopeCommand.GetRecordedData, inData, outData);
            if (outData.ItemLocator != 0)
            {
                throw new RpcException("Device command execution failed", outData.ItemLocator);
            }
            return outData.Value;
        }

        public SignalChannelConfig GetSignalChannelConfig(int deviceId, int channelNo)
        {
            var inData = new RpcGenericData<ChannelLocator>(new ChannelLocator {
                DeviceId = deviceId,
                ChannelNo = channelNo
            });
            var outData = new RpcItemData<int, SignalChannelConfig>();
            RemoteCall(ScopeCommand.GetSignalChannelConfig, inData, outData);
            if (outData.ItemLocator != 0)
            {
                throw new RpcException("Device command execution failed", outData.ItemLocator);
            }
            return outData.Value;
        }

        public void SetSignalChannelConfig(int deviceId, int channelNo, SignalChannelConfig config)
        {
            var inData = new RpcItemData<ChannelLocator, SignalChannelConfig>(new ChannelLocator {
                DeviceId = deviceId,
                ChannelNo = channelNo
            }, config);
            var outData = new RpcGenericData<int>();
            RemoteCall(ScopeCommand.SetSignalChannelConfig, inData, outData);
            if (outData.Data != 0)
            {
                throw new RpcException("Device command execution failed", outData.Data);
            }
        }

        /// <summary>
        /// T has to be a blittable struct whose size matches the value the device sends for the
        /// channel. If the size differs, the reply layout and descriptor no longer agree.
        /// </summary>
        public T GetSignalChannelValue<T>(int deviceId, int channelNo) where T:struct
        {
            var inData = new RpcGenericData<ChannelLocator>(new ChannelLocator {
                DeviceId = deviceId,
                ChannelNo = channelNo
            });
            var outData = new RpcItemData<int, T>();
            RemoteCall(ScopeCommand.GetSignalChannelValue, inData, outData);
            if (outData.ItemLocator != 0)
            {
                throw new RpcException("Device command execution failed", outData.ItemLocator);
            }
            return outData.Value;
        }

        public TriggerChannelConfig GetTriggerChannelConfig(int deviceId, int channelNo)
        {
            var inData = new RpcGenericData<ChannelLocator>(new ChannelLocator {
                DeviceId = deviceId,
                ChannelNo = channelNo
            });
            var outData = new RpcItemData<int, TriggerChannelConfig>();
            RemoteCall(ScopeCommand.GetTriggerChannelConfig, inData, outData);
            if (outData.ItemLocator != 0)
            {
                throw new RpcException("Device command execution failed", outData.ItemLocator);
            }
            return outData.Value;
        }

        public void SetTriggerChannelConfig(int deviceId, int channelNo, TriggerChannelConfig config)
        {
            var inData = new RpcItemData<ChannelLocator, TriggerChannelConfig>(new ChannelLocator {
                DeviceId = deviceId,
                ChannelNo = channelNo
            }, config);
            var outData = new RpcGenericData<int>();
            RemoteCall(ScopeCommand.SetTriggerChannelConfig, inData, outData);
            if (outData.Data != 0)
            {
                throw new RpcException("Device command execution failed", outData.Data);
            }
        }
        #endregion

        #region Methods

        /// <summary> Sends simple command to the remote RPC side and waits for an answer
        /// </summary>
        /// <param name="command"> The function id to execute remotely </param>
        /// <param name="deviceId"> The device id to resources on the corresponding controller</param>
        private void ExecuteCommand(ScopeCommand command, int deviceId)
        {
            // A simple command is a generic command whose only input is the device id sent as an
            // int.
            ExecuteCommand<int>(command, deviceId);
        }

        /// <summary> Sends command with input parameters and waits for an answer
        /// </summary>
        /// <typeparam name="S">The type of the input parameters</typeparam>
        /// <param name="command">The function id to execute remotely</param>
        /// <param name="inParams">The struct of input parameters</param>
        private void ExecuteCommand<S>(ScopeCommand command, S inParams) where S:struct
        {
            var inData = new RpcGenericData<S>(inParams);
            var outData = new RpcGenericData<int>();

            RemoteCall(command, inData, outData);
            if (outData.Data != 0)
            {
                throw new RpcException("Device command execution failed", outData.Data);
            }
        }

        /// <summary>
        /// Ensures correct package format for remote call
        /// </summary>
        /// <param name="command">Device command to execute remotely</param>
        /// <param name="inData">Payload data</param>
        private void RemoteCall(ScopeCommand command, RpcData inData, RpcData outData)
        {
            // Every scope call uses target -2 and interface 0, so only the function id changes
            // between commands.
            var target = new RpcTarget(-2, 0, (int) command);
            _rpc.RemoteCall(target, inData, outData);
        }
        #endregion

        #region Data Types

        /// <summary> Address for Signal or Trigger channel </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct Address
        {
            /// <summary>
            /// With Pack = 4 the layout is eType at offset 0, un16SubIndex at 4 followed by 2
            /// padding bytes, and un32ObjectIndex at 8, which gives 12 bytes in total.
            /// </summary>
            public AddressType eType;                   //!< Type of field that is addressed
            public ushort un16SubIndex;                 //!< Array Index or struct member offset. Set to 0, if bit index is used.
            public uint un32ObjectIndex;                //!< Absolute object address or property table index. Set to 0, if bit index is used.
        };

        /// <summary> Type of field that is addressed </summary>
        public enum AddressType
        {
            UNDEFINED,                                  //!< Not defined / not initialized
            PROPERTY,                                   //!< JQP property
            GENERIC,                                    //!< Variable (absolute address)
            INTERNAL,                                   //!< Constant value
        };

        /// <summary> Address for signal channel access </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct ChannelLocator
        {
            public int DeviceId;
            public int ChannelNo;
        };

        /// <summary> Signal & Trigger channel modes </summary>
        public enum ChannelMode
        {
            DISABLED,                                   //!< Channel is disabled
            ENABLED,                                    //!< Channel is enabled
        };

        /// <summary> Data types </summary>
        public enum DataType
        {
            /// <summary>
            /// The numbering starts at 1, so a value of 0 is not a valid data type.
            /// </summary>
            BOOL32 = 1,                                 //!< 4 Byte Boolean
            S8,                                         //!< Signed 8 Bit
            S16,                                        //!< Signed 16 Bit
            S32,                                        //!< Signed 32 Bit
            U8,                                         //!< Unsigned 8 Bit
            U16,                                        //!< Unsigned 16 Bit
            U32,                                        //!< Unsigned 32 Bit
            F32,                                        //!< IEEE float
        };

        /// <summary> Device recording configuration </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct RecordingConfig
        {
            /// <summary>
            /// The field order and types form the wire layout: 4 + 4 + 4 = 12 bytes. Reordering
            /// them changes both the bytes sent and the type descriptor.
            /// </summary>
            public RecordingMode eRecordMode;           //!< Recording mode
            public float fSampleTime;                   //!< Recoring sample time in seconds
            public float fPreTrigger;                   //!< Pre-Triggering in seconds
        };

        /// <summary> Device RecordingDataControl. In case of 'GetRecordedData' in- and output parameters. </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct RecordingDataControl
        {
            /// <summary>
            /// This is 16 bytes of four uints. Its Marshal.SizeOf does not include any trailing raw
            /// data.
            /// </summary>
            public uint un32RecordingId;                //!< Recording Id
            public uint un32StartIndex;                 //!< Start sample of global raw channel buffer
            public uint un32RequestedLength;            //!< Length of the requested data
            public uint un32DeliveredLength;            //!< Length of the delivered data
            //Followed by JscoDataType::U8 puRawData[u32RequestedLength]; //!< Pointer to a data buffer
        };

        /// <summary> Device recording data meta information </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct RecordingDataInfo
        {
            public uint un32BufLen;                     //!< Length of the recorded data buffer in bytes
            public uint un32MaxBufLen;                  //!< Maximum buffer size in bytes
            public uint un32RecordingId;                //!< Recording Id
            public DataType eDataType;                  //!< Type of the elements within the recorded data buffer
        };

        /// <summary> Recording mode </summary>
        public enum RecordingMode
        {
            /// <summary>
            /// The numbering starts at 1, so a default(RecordingMode) of 0 is not a defined mode.
            /// </summary>
            SingleShot = 1,                             //!< Recording in single shot mode.
            Continous                                   //!< Recording in continous mode.
        };

        /// <summary> Device information </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct ScopeInfo
        {
            public uint un32Version;                    //!< Firmware version of the JetScope.
            public float fMinSampleTime;                //!< Minimum supported sampling interval in seconds.
            public uint un32MaxNumSamplesPerChn;        //!< Maximum number of recorded samples per channel.
            /// <summary>
            /// The two ushorts share one 4-byte slot, so un32FeatureList begins at offset 16 with
            /// no padding.
            /// </summary>
            public ushort un16MaxnumChn;                  //!< Total number of supported signal and trigger channels.
            public ushort un16MaxnumTriggerChannels;      //!< Total number of supported trigger channels.
            public uint un32FeatureList;                //!< List of supported features. @see TScopeFeatures.
            public uint un32TriggerModes;               //!< Bit code of supported trigger modi. @see TTriggerMode
        };

        /// <summary> Signal channel config </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct SignalChannelConfig
        {
            /// <summary>
            /// These fields are private, so a caller cannot set them directly. A config read from
            /// the device can only be sent back unchanged. Marshal still copies private fields, but
            /// GetTypeDescriptor collects only public fields, so it describes this struct as empty.
            /// </summary>
            ChannelMode eChannelMode;               //!< Mode of the signal channel
            Address stAddress;                      //!< Selected value
        };

        /// <summary> Trigger channel config </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct TriggerChannelConfig
        {
            /// <summary>
            /// As with SignalChannelConfig, the fields are private and are left out of the type
            /// descriptor, which reads only public fields, while Marshal.SizeOf still counts them.
            /// </summary>
            ChannelMode eChannelMode;               //!< Mode of the trigger channel
            TriggerMode eTriggerMode;               //!< Trigger mode
            Address stAddress;                      //!< Selected value
            float fTrigLevel;                       //!< Address or bitmask. Discrete trigger value for absolute triggers
            ushort un16BitNr;                         //!< Bit number of the value (channel address)
        };

        /// <summary> Trigger modes / trigger features </summary>
        public enum TriggerMode
        {
            AUTO,                                   //!< (Default) Auto trigger
            RISINGEDGE,                             //!< Triggered on positive edge
            FALLINGEDGE,                            //!< Triggered on negative edge
            BOTHEDGES,                              //!< Triggered on both edges
            RISINGEDGEABS,                          //!< Triggered on positive edge. Reference value is set as absolute value.
            FALLINGEDGEABS,                         //!< Triggered on negative edge. Reference value is set as absolute value.
            BOTHEDGESABS,                           //!< Triggered on both edges. Reference value is set as absolute value.
            BIT_1,                                  //!< Masked value "1" == andOp( value, mask ) AND true / high
            BIT_0,                                  //!< Masked value "0" == andOp( value, mask ) AND false / low
            BIT_X,                                  //!< Masked value "X" == XOR(value, mask)
        };
        #endregion
    };
}
