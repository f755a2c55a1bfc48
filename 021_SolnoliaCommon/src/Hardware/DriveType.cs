/*
 * Defines a fixed catalogue of drive models, each known by a string name, and works out from that
 * name a drive family, a set of type flags and, for many models, a vendor ID, product code and
 * revision number. The private constructor maps a name to these values through one switch, so the
 * instances built in this class, the list in the static constructor and the Any field, are the
 * only ones. Get resolves a stored name back to its shared instance by searching Items. The JMxxxx
 * entry takes its identity numbers from the nested JMxxxxInfo singleton, which parses a special
 * option when it is first touched, so that option must be set before DriveType is first used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Solnolia.Common.Hardware
{
  public class DriveType
  {
    public const uint DriveSimulationProductCode = 0xFFFFFFFF;
    public const uint DriveSimulationRevisionNo = 1;

    /// <summary>
    /// Name of the placeholder entry: the constructor sets only IsDummy for it, so its IDs stay
    /// zero and DriveFamily stays Unknown.
    /// </summary>
    public const String NoDrive = "NoDrive";

    /// <summary>
    /// Falls into the same case as JM105 and JM108 in the constructor, so it reports IsJetMove1xx
    /// and the JM2xx family rather than a family of its own.
    /// </summary>
    public const String JM1xxEncoder = "JM1xxEncoder";

    public const String JM105 = "JM105";
    public const String JM108 = "JM108";
    public const String JM203 = "JM203";
    public const String JM204 = "JM204";
    public const String JM206 = "JM206";
    public const String JM208 = "JM208";
    public const String JM215 = "JM215";
    public const String JM225 = "JM225";
    public const String JMD203 = "JMD203";

    public const String JM600 = "JM600";

    public const String JX3SV1 = "JX3SV1";

    public const String JM300 = "JM300";

    /// <summary>
    /// From here on several string values contain hyphens or dots that the identifiers cannot, so
    /// Name and Get use the string value, for example "JM502-2", never the identifier text.
    /// </summary>
    public const String JM502_2 = "JM502-2";
    public const String JM503_2 = "JM503-2";
    public const String JM505_2 = "JM505-2";
    public const String JM506_2 = "JM506-2";
    public const String JM508_2 = "JM508-2";
    public const String JM510_2 = "JM510-2";
    public const String JM513_2 = "JM513-2";

    public const String JM503_3 = "JM503-3";
    public const String JM506_3 = "JM506-3";
    public const String JM512_3 = "JM512-3";
    public const String JM524_3 = "JM524-3";
    public const String JM530_3 = "JM530-3";

    public const String JMD502_2_A1 = "JMD502-2-A1";
    public const String JMD504_2_A2 = "JMD504-2-A2";
    public const String JMD504_2_A3 = "JMD504-2-A3";
    
    public const String JM502_M18 = "JM502-1.8";
    public const String JM504_M34 = "JM504-3.4";
    public const String JM504_M45 = "JM504-4.5";
    public const String JM504_M68 = "JM504-6.8";

    public const String JM500 = "JM500";
    public const String JM500I4 = "JM500-I4";

    public const String JM5xxB = "JM5xxB";

    /// <summary>
    /// Model whose vendor ID, product code and revision are not constants in the constructor but
    /// are read at runtime through JMxxxxInfo.
    /// </summary>
    public const String JMxxxx = "JMxxxx";

    public const String JM1005 = "JM1005";
    public const String JM1008 = "JM1008";
    public const String JM1005I4 = "JM1005-I4";
    public const String JM1008I4 = "JM1008-I4";

    public const String JM1206 = "JM1206";

    public const String JM1404 = "JM1404";
    public const String JM1407 = "JM1407";
    public const String JM1416 = "JM1416";
    public const String JM1432 = "JM1432";

    public const String JM2xxx = "JM2xxx";
    public const String JMD2xxx = "JMD2xxx";
    public const String JM2xxx_S2 = "JM2xxx-S2";
    public const String JMD2xxx_S2 = "JMD2xxx-S2";

    public const String JM3503 = "JM3503";
    public const String JMD3503 = "JMD3503";
    public const String JMT3503 = "JMT3503";
    public const String JM3506 = "JM3506";
    public const String JMD3506 = "JMD3506";
    public const String JMT3506 = "JMT3506";
    public const String JM3512 = "JM3512";
    public const String JMD3512 = "JMD3512";
    public const String JMT3512 = "JMT3512";
    public const String JM3516 = "JM3516";
    public const String JMD3516 = "JMD3516";
    public const String JM3518 = "JM3518";
    public const String JM3524 = "JM3524";
    public const String JM3532 = "JM3532";

    public const String JM3503_S2 = "JM3503-S2";
    public const String JMD3503_S2 = "JMD3503-S2";
    public const String JMT3503_S2 = "JMT3503-S2";
    public const String JM3506_S2 = "JM3506-S2";
    public const String JMD3506_S2 = "JMD3506-S2";
    public const String JMT3506_S2 = "JMT3506-S2";
    public const String JM3512_S2 = "JM3512-S2";
    public const String JMD3512_S2 = "JMD3512-S2";
    public const String JMT3512_S2 = "JMT3512-S2";
    public const String JM3516_S2 = "JM3516-S2";
    public const String JMD3516_S2 = "JMD3516-S2";
    public const String JM3518_S2 = "JM3518-S2";

    public const String BV_ANG = "ANG";

    public const String JMX22_15009 = "JMX22-15009";
    public const String JMX24_15026 = "JMX24-15026";
    public const String JMX24_15032 = "JMX24-15032";
    public const String JMX40_15050 = "JMX40-15050";
    public const String JMX50_15117 = "JMX50-15117";

    /// <summary>
    /// Holds the three identity numbers for the JMxxxx entry, parsed once from the
    /// SpecialOptions.Motion.Eval.JMxxxx option; the constructor is private, so Instance is the
    /// only object of this type.
    /// </summary>
    public class JMxxxxInfo
    {
      private JMxxxxInfo()
      {
        try
        {
          // Expects at least three '#'-separated hex fields in the order vendor, product,
          // revision; for example "B3#10001#2" gives VendorId 0xB3, ProductCode 0x10001 and
          // Revision 2, and any fields after the third are ignored.
          String[] elements = SpecialOptions.Motion.Eval.JMxxxx.Split('#');
          // With fewer than three fields nothing is assigned, so all three values keep their
          // default of zero and IsConfigured is false.
          if (elements.Length > 2)
          {
            // NumberStyles.HexNumber accepts bare hex digits only, so a field written with a "0x"
            // prefix, or one too large for 32 bits, throws and lands in the catch below.
            VendorId = UInt32.Parse(elements[0], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            ProductCode = UInt32.Parse(elements[1], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            Revision = UInt32.Parse(elements[2], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
          }
        }
        catch (Exception)
        {
          // Resets all three values, not just the one that failed, so a partly parsed option never
          // yields a mixed identity; a null option string also ends here, because Split on it
          // throws.
          VendorId = 0;
          ProductCode = 0;
          Revision = 0;
        }
      }

      /// <summary>
      /// A static readonly field, so the option is parsed once, when the type is first used; later
      /// changes to the option are not picked up by this instance or by the JMxxxx DriveType built
      /// from it.
      /// </summary>
      public static readonly JMxxxxInfo Instance = new JMxxxxInfo();

      public UInt32 VendorId { get; private set; }

      public UInt32 ProductCode { get; private set; }

      public UInt32 Revision { get; private set; }

      /// <summary>
      /// A zero in any one of the three fields counts as not configured, including a revision that
      /// was deliberately written as 0.
      /// </summary>
      public Boolean IsConfigured { get { return VendorId != 0 && ProductCode != 0 && Revision != 0; } }
    }

    /// <summary>
    /// Built separately from the NoDrive entry in Items, so it is a different object; Get(NoDrive)
    /// returns the Items entry, and comparing by reference with Any will not match it.
    /// </summary>
    public static readonly DriveType Any = new DriveType(NoDrive);

    /// <summary>
    /// Wrapped in a ReadOnlyCollection, so Add, Remove and Clear through this ICollection throw
    /// NotSupportedException and the set of known drives is fixed after type initialization.
    /// </summary>
    public static ICollection<DriveType> Items { get; private set; }

    /// <summary>
    /// Building the JMxxxx entry here reads JMxxxxInfo.Instance, so that option is evaluated during
    /// DriveType's own type initialization.
    /// </summary>
    static DriveType()
    {
      // Every name in this list must be unique: Get uses SingleOrDefault, which throws
      // InvalidOperationException if two entries share a name.
      Items = new ReadOnlyCollection<DriveType>(new List<DriveType>(){
        new DriveType(JM1xxEncoder),

        new DriveType(JM105),
        new DriveType(JM108),
        new DriveType(JM203),
        new DriveType(JM204),
        new DriveType(JM206),
        new DriveType(JM208),
        new DriveType(JM215),
        new DriveType(JM225),
        new DriveType(JMD203),

        new DriveType(JM300),
        
        new DriveType(JM1005),
        new DriveType(JM1008),
        new DriveType(JM1005I4),
        new DriveType(JM1008I4),

        new DriveType(JM1206),
        
        new DriveType(JM1404),
        new DriveType(JM1407),
        new DriveType(JM1416),
        new DriveType(JM1432),

        new DriveType(JM3503),
        new DriveType(JMD3503),
        new DriveType(JMT3503),
        new DriveType(JM3506),
        new DriveType(JMD3506),
        new DriveType(JMT3506),
        new DriveType(JM3512),
        new DriveType(JMD3512),
        new DriveType(JMT3512),
        new DriveType(JM3516),
        new DriveType(JMD3516),
        new DriveType(JM3518),
        new DriveType(JM3524),
        new DriveType(JM3532),
        
        new DriveType(NoDrive),

        new DriveType(JM600),
        
        new DriveType(JX3SV1),

        new DriveType(JM502_2),
        new DriveType(JM503_2),
        new DriveType(JM505_2),
        new DriveType(JM506_2),
        new DriveType(JM508_2),
        new DriveType(JM510_2),
        new DriveType(JM513_2),

        new DriveType(JM503_3),
        new DriveType(JM506_3),
        new DriveType(JM512_3),
        new DriveType(JM524_3),
        new DriveType(JM530_3),

        new DriveType(JMD502_2_A1),
        new DriveType(JMD504_2_A2),
        new DriveType(JMD504_2_A3),

        new DriveType(JM502_M18),
        new DriveType(JM504_M34),
        new DriveType(JM504_M45),
        new DriveType(JM504_M68),

        new DriveType(JM500),
        new DriveType(JM500I4),

        new DriveType(JM5xxB),

        new DriveType(JMxxxx),

        new DriveType(BV_ANG),

        new DriveType(JM2xxx),
        new DriveType(JMD2xxx),
        new DriveType(JM2xxx_S2),
        new DriveType(JMD2xxx_S2),

        new DriveType(JM3503_S2),
        new DriveType(JMD3503_S2),
        new DriveType(JMT3503_S2),
        new DriveType(JM3506_S2),
        new DriveType(JMD3506_S2),
        new DriveType(JMT3506_S2),
        new DriveType(JM3512_S2),
        new DriveType(JMD3512_S2),
        new DriveType(JMT3512_S2),
        new DriveType(JM3516_S2),
        new DriveType(JMD3516_S2),
        new DriveType(JM3518_S2),

        new DriveType(JMX22_15009),
        new DriveType(JMX24_15026),
        new DriveType(JMX24_15032),
        new DriveType(JMX40_15050),
        new DriveType(JMX50_15117),
        
      });
    }

    /// <summary>
    /// Private, so new drive types can only be added by extending the constants, this switch and
    /// the Items list together; a name with no case keeps every default set below.
    /// </summary>
    private DriveType(String name)
    {
      Name = name;

      // Defaults for any name the switch does not cover: zero identity numbers, Unknown family and
      // every flag false.
      VendorID = 0;
      ProductCode = 0;
      RevisionNo = 0;
      DriveFamily = DriveFamily.Unknown;

      IsJetMove1xx = false;
      IsJetMove2xx = false;
      IsJetMove3xx = false;
      IsJetMove5xx = false;
      IsJetMoveXxxx = false;
      IsJetMove1xxx = false;
      IsJetMove10xx = false;
      IsJetMove3xxx = false;
      IsDummy = false;
      IsJetMove600 = false;
      IsJX3SV1 = false;
      IsJetMove203D = false;
      IsJetMoveX15xxx = false;

      switch (name)
      {
        // The 1xx models share the JM2xx family with the 2xx models and differ only by the
        // IsJetMove1xx flag.
        case JM105:
        case JM1xxEncoder:
        case JM108:
          IsJetMove1xx = true;
          DriveFamily = DriveFamily.JM2xx;
          break;
        
        case JM203:
        case JM204:
        case JM206:
        case JM208:
        case JM215:
        case JM225:
          IsJetMove2xx = true;
          DriveFamily = DriveFamily.JM2xx;
          break;


        // The only name that sets two type flags, so code testing IsJetMove2xx also matches
        // JMD203.
        case JMD203:
          IsJetMove2xx = true;
          IsJetMove203D = true;
          DriveFamily = DriveFamily.JM2xx;
          break;

        // Identity numbers are set but the family stays Unknown, and IsJetMove3xx is not part of
        // IsEthetCAT, so this drive reports false there.
        case JM300:
          VendorID = 0xB3;
          ProductCode = 0x30001;
          RevisionNo = 0x00010000;
          IsJetMove3xx = true;
          DriveFamily = DriveFamily.Unknown;
          break;

        // These twelve names fall through to the JM500 body, so all thirteen share one vendor ID,
        // product code and revision and cannot be told apart by those numbers.
        case JM502_2:
        case JM503_2:
        case JM505_2:
        case JM506_2:
        case JM508_2:
        case JM510_2:
        case JM513_2:

        case JM503_3:
        case JM506_3:
        case JM512_3:
        case JM524_3:
        case JM530_3:

        case JM500:
          VendorID = 0x02E1;
          ProductCode = 0x0000;
          RevisionNo = 0x00029001;
          IsJetMove5xx = true;
          DriveFamily = DriveFamily.JM5xx;
          break;

        // Same vendor ID and product code as JM500; only the revision number differs.
        case JM500I4:
          VendorID = 0x02E1;
          ProductCode = 0x0000;
          RevisionNo = 0x01411688;
          IsJetMove5xx = true;
          DriveFamily = DriveFamily.JM5xx;
          break;

        // These four names use product code zero under vendor 0xB3, the same code value JM500 uses
        // under its own vendor ID.
        case JM502_M18:
        case JM504_M34:
        case JM504_M45:
        case JM504_M68:
          VendorID = 0xB3;
          ProductCode = 0x00000;
          RevisionNo = 0x00010000;
          IsJetMove5xx = true;
          DriveFamily = DriveFamily.JM5xx;
          break;

        case JMD502_2_A1:
        case JMD504_2_A2:
        case JMD504_2_A3:
          VendorID = 0xB3;
          ProductCode = 0x50002;
          RevisionNo = 0x00010000;
          IsJetMove5xx = true;
          DriveFamily = DriveFamily.JM5xx;
          break;
        
        case JM5xxB:
          VendorID = 0xB3;
          ProductCode = 0x50003;
          RevisionNo = 0x12C18003;
          IsJetMove5xx = true;
          DriveFamily = DriveFamily.JM5xx;
          break;

        case JM1005:
        case JM1008:
          VendorID = 0xB3;
          ProductCode = 0x40001;
          RevisionNo = 0x00010000;
          IsJetMove10xx = true;
          DriveFamily = DriveFamily.JM10xx;
          break;

        case JM1005I4:
        case JM1008I4:
          VendorID = 0xB3;
          ProductCode = 0x41001;
          RevisionNo = 0x00010000;
          IsJetMove10xx = true;
          DriveFamily = DriveFamily.JM10xx;
          break;

        case JM1206:
        case JM1404:
        case JM1407:
        case JM1416:
          VendorID = 0xB3;
          ProductCode = 0x20004;
          RevisionNo = 0x00010000;
          IsJetMove1xxx = true;
          DriveFamily = DriveFamily.JM1xxx;
          break;

        case JM1432:
          VendorID = 0xB3;
          ProductCode = 0x20001;
          RevisionNo = 0x00010000;
          IsJetMove1xxx = true;
          DriveFamily = DriveFamily.JM1xxx;
          break;

        // The JM2xxx models set IsJetMove3xxx, not a 2xxx flag, while DriveFamily still separates
        // them as JM2xxx.
        case JM2xxx:
          VendorID = 0xB3;
          ProductCode = 0x10001;
          RevisionNo = 0x00000002;
          IsJetMove3xxx = true;
          DriveFamily = DriveFamily.JM2xxx;
          break;

        case JMD2xxx:
          VendorID = 0xB3;
          ProductCode = 0x10002;
          RevisionNo = 0x00000002;
          IsJetMove3xxx = true;
          DriveFamily = DriveFamily.JM2xxx;
          break;

        case JM2xxx_S2:
          VendorID = 0xB3;
          ProductCode = 0x10011;
          RevisionNo = 0x02000007;
          IsJetMove3xxx = true;
          DriveFamily = DriveFamily.JM2xxx;
          break;

        case JMD2xxx_S2:
          VendorID = 0xB3;
          ProductCode = 0x10012;
          RevisionNo = 0x02000007;
          IsJetMove3xxx = true;
          DriveFamily = DriveFamily.JM2xxx;
          break;

        // Within the JM35xx family the JM, JMD and JMT name prefixes each map to their own product
        // code, and the S2 variants below repeat the split with other codes and a shared newer
        // revision.
        case JM3503:
        case JM3506:
        case JM3512:
        case JM3516:
        case JM3518:
        case JM3524:
        case JM3532:
          VendorID = 0xB3;
          ProductCode = 0x2000C;
          RevisionNo = 0x00010000;
          IsJetMove3xxx = true;
          DriveFamily = DriveFamily.JM35xx;
          break;

        case JMD3503:
        case JMD3506:
        case JMD3512:
        case JMD3516:
          VendorID = 0xB3;
          ProductCode = 0x2000B;
          RevisionNo = 0x00010000;
          IsJetMove3xxx = true;
          DriveFamily = DriveFamily.JM35xx;
          break;

        case JMT3503:
        case JMT3506:
        case JMT3512:
          VendorID = 0xB3;
          ProductCode = 0x2000A;
          RevisionNo = 0x00010000;
          IsJetMove3xxx = true;
          DriveFamily = DriveFamily.JM35xx;
          break;

        case JM3503_S2:
        case JM3506_S2:
        case JM3512_S2:
        case JM3516_S2:
        case JM3518_S2:
          VendorID = 0xB3;
          ProductCode = 0x20012;
          RevisionNo = 0x00011201;
          IsJetMove3xxx = true;
          DriveFamily = DriveFamily.JM35xx;
          break;

        case JMD3503_S2:
        case JMD3506_S2:
        case JMD3512_S2:
        case JMD3516_S2:
          VendorID = 0xB3;
          ProductCode = 0x20011;
          RevisionNo = 0x00011201;
          IsJetMove3xxx = true;
          DriveFamily = DriveFamily.JM35xx;
          break;

        case JMT3503_S2:
        case JMT3506_S2:
        case JMT3512_S2:
          VendorID = 0xB3;
          ProductCode = 0x20010;
          RevisionNo = 0x00011201;
          IsJetMove3xxx = true;
          DriveFamily = DriveFamily.JM35xx;
          break;

        case JMX22_15009:
        case JMX24_15026:
        case JMX24_15032:
        case JMX40_15050:
        case JMX50_15117:
          VendorID = 0xB3;
          ProductCode = 0x60001;
          RevisionNo = 0x00010000;
          IsJetMoveX15xxx = true;
          DriveFamily = DriveFamily.JMX15xxx;
          break;

        // Sets IsJetMoveXxxx like the JMxxxx case, so both count as EtherCAT, but only this one
        // gets a known family.
        case BV_ANG:
          VendorID = 0xD5;
          ProductCode = 0xC000;
          RevisionNo = 0x00010001;
          IsJetMoveXxxx = true;
          DriveFamily = DriveFamily.BVANG;
          break;

        // Copies whatever JMxxxxInfo parsed; if the option was missing or malformed, all three
        // numbers are zero, while IsJetMoveXxxx is still set.
        case JMxxxx:
          VendorID = JMxxxxInfo.Instance.VendorId;
          ProductCode = JMxxxxInfo.Instance.ProductCode;
          RevisionNo = JMxxxxInfo.Instance.Revision;
          IsJetMoveXxxx = true;
          DriveFamily = DriveFamily.Unknown;
          break;

        // NoDrive, JM600 and JX3SV1 each set only their own flag and leave the identity numbers at
        // zero and the family Unknown.
        case NoDrive:
          IsDummy = true;
          break;

        case JM600:
          IsJetMove600 = true;
          break;

        case JX3SV1:
          IsJX3SV1 = true;
          break;
      }
    }

    public String Name { get; private set; }

    /// <summary>
    /// These three are set only by the constructor and, being private, are not readable outside
    /// this class.
    /// </summary>
    private UInt32 VendorID { get; set; }

    private UInt32 ProductCode { get; set; }

    private UInt32 RevisionNo { get; set; }

    public DriveFamily DriveFamily { get; private set; }

    public Boolean IsJetMove1xx { get; private set; }

    public Boolean IsJetMove2xx { get; private set; }

    public Boolean IsJetMove3xx { get; private set; }

    public Boolean IsJetMove5xx { get; private set; }
    
    public Boolean IsJetMoveXxxx { get; private set; }

    public Boolean IsJetMove1xxx { get; private set; }

    public Boolean IsJetMoveX15xxx { get; private set; }

    public Boolean IsJetMove10xx { get; private set; }
    
    public Boolean IsJetMove3xxx { get; private set; }

    public Boolean IsDummy { get; private set; }

    public Boolean IsJetMove600 { get; private set; }

    public Boolean IsJX3SV1 { get; private set; }

    public Boolean IsJetMove203D { get; private set; }

    /// <summary>
    /// True for any drive whose type flag is one of these six; for example JM2xxx gives
    /// IsJetMove3xxx and so true, while JM300, the 1xx and 2xx models, JM600, JX3SV1 and NoDrive
    /// give false.
    /// </summary>
    public Boolean IsEthetCAT { get { return (IsJetMove5xx || IsJetMove1xxx || IsJetMove10xx || IsJetMove3xxx || IsJetMoveX15xxx || IsJetMoveXxxx); } }


    /// <summary>
    /// Returns the shared instance from Items, so two lookups of the same name give the same
    /// object; null or empty input returns null without searching.
    /// </summary>
    public static DriveType Get(String name)
    {
      if (!String.IsNullOrEmpty(name))
      {
        // String.Equals here is an ordinal, case-sensitive comparison, so "jm105" or a name with
        // extra spaces finds nothing and returns null.
        return Items.SingleOrDefault(d => d.Name.Equals(name));
      }

      return null;
    }

  }

}
