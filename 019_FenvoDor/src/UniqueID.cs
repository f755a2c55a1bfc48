/*
 * Hands out increasing IDs from 1; Interlocked keeps concurrent callers' values distinct.
 */
using System.Threading;

namespace FenvoDor
{
  internal class UniqueID
  {
    private static long _id;

    public static long GenerateNewID()
    {
      return Interlocked.Increment(ref _id);
    }
  }
}
