/*
 * Tells whether the current thread culture's two-letter ISO language code is "sv", ignoring case.
 */
using System.Threading;

namespace ThermoCalc2012.Common
{
  public static class CalcCommon
  {
    public static bool IsSwedish()
    {
      return Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName.Equals(
        "sv",
        System.StringComparison.InvariantCultureIgnoreCase);
    }
  }
}
