using System;

namespace FenvoDor
{
  /// <summary>
  /// Event arguments that carry hint objects.
  /// </summary>
  public class PublisherSubscriberEventArgs : EventArgs
  {
    // First hint: which property or list of the publisher/subscriber changed (the pages switch on these texts).
    public const string ADDVARIABLE = "AddVariable";
    public const string ADDVARIABLES = "AddVariables";
    public const string INSERTVARIABLES = "InsertVariables";
    public const string REMOVEVARIABLES = "RemoveVariables";
    public const string STARTADDRESSCHANGED = "StartAddressChanged";
    public const string NAME = "Name";
    public const string ID = "ID";
    public const string MULTICASTBASE = "MulticastBase";
    public const string MULTICASTGROUP = "MulticastGroup";
    public const string MODE = "Mode";
    public const string REPEAT = "Repeat";
    public const string CYCLETIME = "CycleTime";
    public const string OFFSET = "Offset";
    public const string AUTORUN = "Autorun";
    public const string USESTRUCT = "UseStruct";
    public const string USEARRAY = "UseArray";

    private readonly object[] _arrHints;

    // The constructor.
    public PublisherSubscriberEventArgs(object[] arrHints)
    {
      // The caller's array is stored as given; later changes to it appear through Hints.
      _arrHints = arrHints;
    }

    public object[] Hints
    {
      get { return _arrHints; }
    }
  }
}
