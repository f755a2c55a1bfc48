using System;

namespace FenvoDor
{
  /// <summary>
  /// Event arguments that carry hint objects.
  /// </summary>
  public class PublisherSubscriberEventArgs : EventArgs
  {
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
