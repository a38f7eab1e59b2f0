/*
 * Measures the code run inside a using block: the constructor forces a full collection, records
 * the generation-0 collection count and starts a stopwatch, and Dispose stops it and prints the
 * elapsed milliseconds and the number of gen-0 collections since.
 */
using System;
using System.Diagnostics;

namespace WordsFilter
{
  public class OperationTimer : IDisposable
  {
    private string Text;
    private int collectCount;
    private Stopwatch stopWatch;

    public OperationTimer(string txt)
    {
      PrepareForOperation();
      Text = txt;
      collectCount = GC.CollectionCount(0);

      // Do this last so that any JIT time is not included in the measurement.
      stopWatch = new Stopwatch();
      stopWatch.Start();
    }

    public void Dispose()
    {
      stopWatch.Stop();
      Console.WriteLine("{0} {1} Milliseconds (GCs={2})",
        Text, stopWatch.ElapsedMilliseconds, GC.CollectionCount(0) - collectCount);
    }

    /// <summary>
    /// Collecting, waiting for finalizers, then collecting again also reclaims objects released by
    /// finalizers, so earlier garbage is not collected during the timed work.
    /// </summary>
    private static void PrepareForOperation()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
    }
  }
}
