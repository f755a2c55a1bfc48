/*
 * Checks that a value is a defined ControllerID member and throws ArgumentOutOfRangeException if
 * it is not.
 */
using Solnolia.Common.Hardware;

using System.Collections.Generic;
using System.Linq;

public class CtrlrIds
{
  private static IEnumerable<ControllerID> _controllerIds;
  public static void CheckContained(ControllerID eControllerId)
  {
    if (_controllerIds == null)
    {
      // Filled on the first call and kept for later calls.
      _controllerIds = System.Enum.GetValues(typeof(Solnolia.Common.Hardware.ControllerID)).Cast<ControllerID>(); 
    }
    if (System.Linq.Enumerable.All(_controllerIds, id => id != eControllerId))
    {
      throw new System.ArgumentOutOfRangeException(nameof(eControllerId));
    }
  }
}
