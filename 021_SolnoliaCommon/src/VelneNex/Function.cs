/*
 * Named function entry with an ordered parameter list, filled from XML by ParserCalls.
 */
using System.Collections.Generic;

namespace Solnolia.Common.VelneNex
{
  public class Function
  {
    public string Name { get; set; }

    public List<Parameter> Parameters { get; set; } = new List<Parameter>();
  }
}
