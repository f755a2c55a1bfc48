/*
 * A single named parameter of a Function, read from a Parameter XML node.
 */
namespace Solnolia.Common.VelneNex
{
  public class Parameter
  {
    public string Name { get; set; }
  }
}
