/*
 * Writes an error to standard error, either as an exception or as a plain message.
 */
using System;

namespace Torsavex.CES.API.Core.Logger
{
  public static class Log
  {
    public static void OnError(Exception ex)
    {
      Console.Error.WriteLine(ex);
    }

    public static void OnError(string message)
    {
      Console.Error.WriteLine(message);
    }
  }
}
