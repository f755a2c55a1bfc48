/*
 * Simple name and value item with two bit bytes. ToString gives text such as "name: 'Foo', value:
 * 3".
 */
using System.Xml.Serialization;
using System.Xml.XPath;
using Solnolia.Common.Hardware;

namespace FenvoDor
{
  public class CcBoxItem
  {
    public int    Value { get; set; }
    public string Name { get; set; }
    public byte   FirstBit { get; set; }
    public byte   SecondBit { get; set; }
    public bool   HasFirstSecondBit { get; set; }

    public CcBoxItem()
    {
    }

    public CcBoxItem(string strName, int nValue, byte nFirstBit, byte nSecondBit)
    {
      Name = strName;
      Value = nValue;
      FirstBit = nFirstBit;
      SecondBit = nSecondBit;
      // Derived only here; the property setters do not update it, so after the parameterless
      // constructor it stays false unless set directly. A SecondBit of 0 gives false, and 1 to 255
      // gives true.
      HasFirstSecondBit = SecondBit > 0;
    }

    public override string ToString()
    {
      return string.Format("name: '{0}', value: {1}", Name, Value);
    }
  }
}
