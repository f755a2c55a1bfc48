/*
 * Exposes hardware description data that XmlHardwareData loads from the given directory; the data
 * is created once in the constructor and returned unchanged.
 */
using System.IO;
using Solnolia.Common.Hardware;
using Solnolia.Common.Services.Interfaces;

namespace Solnolia.Common.Services
{
   public class HardwareService : IHardwareService
   {
      private readonly XmlHardwareData _hardwareData;
      
      public HardwareService(DirectoryInfo dir)
      {
         _hardwareData = new XmlHardwareData(dir);
      }

      public XmlHardwareData HardwareData
      {
         get { return _hardwareData; }
      }
   }
}
