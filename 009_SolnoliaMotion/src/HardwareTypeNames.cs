// JetCommon holds two sets of hardware interfaces: the full one in Solnolia.Common.Hardware, which
// the hardware configuration implements, and a small older one in Solnolia.Common.DataTypes. The
// files of this part that open both namespaces mean the Hardware ones.
global using IHardwareConfiguration = Solnolia.Common.Hardware.IHardwareConfiguration;
global using IController = Solnolia.Common.Hardware.IController;
global using IJetModule = Solnolia.Common.Hardware.IJetModule;
global using IAxis = Solnolia.Common.Hardware.IAxis;
global using IAxisGroup = Solnolia.Common.Hardware.IAxisGroup;
global using IAxisGroupMemberInfo = Solnolia.Common.Hardware.IAxisGroupMemberInfo;
