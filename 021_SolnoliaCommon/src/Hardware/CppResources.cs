/*
 * Fetches a controller's board, module and slave label strings from a native library. GetLabels
 * passes the controller's XML node and an OSID hex string to GetLabelFromCpp. That method reads
 * the controller index from the node, parses the OSID, and lets the native call fill three text
 * buffers. The three strings come back wrapped in a BMSLabels object.
 */
using System;
using System.Xml;
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;

using Solnolia.Common.DataTypes.Serialization;

namespace Solnolia.Common.Hardware
{
   class CppResources
   {
      private const string szDllImportName = "Jet64Ex2.dll";

      /// <summary>
      /// GetLabelFromCpp drops the "0x" prefix before hex parsing, so "4E56" becomes 20054.
      /// </summary>
      internal const string OSID_JM2xx = "0x4E56";
      /// <summary>
      /// "FFFF" parses to short -1, since hex parsing sets the 16 bits directly.
      /// </summary>
      internal const string OSID_JM1xxx = "0xFFFF"; 


      [DllImport(szDllImportName, CharSet = CharSet.Unicode)]
      public static extern int Jet32GetExtensionLabelStringsW(
                                                               int nControllerId,
                                                               short wOSID,
                                                               StringBuilder lpszSlot,
                                                               ref long lpnSlotStrLen,
                                                               StringBuilder lpszModule,
                                                               ref long lpnModuleStrLen,
                                                               StringBuilder lpszSlave,
                                                               ref long lpnSlaveStrLen);



      public static BMSLabels GetLabels(XmlNode ctrlNode, string OSID)
      {
         var labels = GetLabelFromCpp(ctrlNode, OSID);

         return new BMSLabels(labels[0], labels[1], labels[2]);

      }


      private static string[] GetLabelFromCpp(XmlNode ctrlNode, string OSID)
      {
         // A node without "Index" sends -1 as the controller id.
         int controllerId   = XmlUtilities.GetValue(ctrlNode, "Index", -1);

         long slotLen     = 100L;
         long moduleLen   = 100L;
         long slaveLen    = 100L;

         StringBuilder boardLabel  = new StringBuilder(250);
         StringBuilder moduleLabel = new StringBuilder(250);
         StringBuilder slaveLabel  = new StringBuilder(250);

         // OSID needs hex digits after its first two characters, or Substring or Parse throws.
         short OSIDShort = short.Parse(OSID.Substring(2), NumberStyles.HexNumber);

         Jet32GetExtensionLabelStringsW(controllerId, OSIDShort, boardLabel, ref slotLen, moduleLabel, ref moduleLen, slaveLabel, ref slaveLen);

         // The order is board, module, slave, matching the indexes GetLabels reads.
         return new string[] { boardLabel.ToString(), moduleLabel.ToString(), slaveLabel.ToString() };
      }

      public class BMSLabels
      {
         public BMSLabels (string board, string module, string slave)
         {
            BoardLabel  = board;
            ModuleLabel = module;
            SlaveLabel  = slave;
         }

         public string BoardLabel  { get; private set; } = null;
         public string ModuleLabel { get; private set; } = null;
         public string SlaveLabel  { get; private set; } = null;
      }




   }



}
