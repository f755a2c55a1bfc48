/*
 * Exposes global motion controller settings taken from the hardware configuration's one MC-global
 * axis group, using a fixed default for each setting when no such group exists.
 */
#region Using Directives

using System.Linq;

#endregion

namespace Solnolia.Common.Hardware
{
  public class MCGlobal
  {
    private const int DEFAULT_MULTICAST_NO = 0;

    private const int DEFAULT_MULTICAST_MOTION1 = 1;

    private const int DEFAULT_MULTICAST_MOTION2 = 2;

    private const bool DEFAULT_IS_SYNC_TIME_MASTER = true;

    private const int DEFAULT_BOOT_DELAY_MULTICAST = 0;

    private readonly IAxisGroup mcGlobal;

    private readonly int defaultCycleTime;

    public static int GetMCEthernetAxesCount(IHardwareConfiguration hardwareConfig)
    {
      return hardwareConfig.GetAxisList().Count(ax => ax.Info.IsMC && ax.IsEthernetAxis);
    }

    public MCGlobal(IHardwareConfiguration hardwareConfig)
    {
      // SingleOrDefault yields null when no group matches and throws InvalidOperationException
      // when more than one does.
      mcGlobal = hardwareConfig.GetAxisGroupList().SingleOrDefault(HardwareConfigurationUtilities.IsMCGlobal);
      this.defaultCycleTime = GetControllerDefaultCycleTime(hardwareConfig.Controller.ControllerType);
      // Counted once here, so later changes to the axis list are not reflected.
      this.EthernetAxesCount = GetMCEthernetAxesCount(hardwareConfig);
    }

    public int EthernetAxesCount { get; private set; }

    /// <summary>
    /// Falls back to the controller type's default cycle time when there is no group.
    /// </summary>
    public int CycleTime => this.mcGlobal?.CyclicTime ?? this.defaultCycleTime;

    public int MulticastNumber => this.mcGlobal?.MulticastNumber ?? DEFAULT_MULTICAST_NO;

    public int MulticastMotion1 => this.mcGlobal?.MulticastMotion1 ?? DEFAULT_MULTICAST_MOTION1;

    public int MulticastMotion2 => this.mcGlobal?.MulticastMotion2 ?? DEFAULT_MULTICAST_MOTION2;

    public bool IsSyncTimeMaster => this.mcGlobal?.IsSyncTimeMaster ?? DEFAULT_IS_SYNC_TIME_MASTER;

    public int MulticastBootDelay => this.mcGlobal?.MulticastBootDelay ?? DEFAULT_BOOT_DELAY_MULTICAST;

    private static int GetControllerDefaultCycleTime(ControllerType ctrlType)
    {
      // Kept as the result if reading the controller default throws; debug builds also stop at the
      // assert.
      var defaultCycleTime = 2000;

      try
      {
        defaultCycleTime = ctrlType.Motion.MC.Globals.DefaultCycleTime;
      }
      catch (System.Exception)
      {
        System.Diagnostics.Debug.Assert(false);
      }

      return defaultCycleTime;
    }
  }
}
