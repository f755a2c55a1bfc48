/*
 * Reports unit-test mode only when the environment variable JET_TEST_ENV is exactly "42".
 */
using System;

namespace Solnolia.Common
{
  public class TestHelpers
  {
    public static bool IsRunningInUnitTest()
    {
      var value = Environment.GetEnvironmentVariable("JET_TEST_ENV");
      return !string.IsNullOrEmpty(value) && value.Equals("42");
    }
  }
}
