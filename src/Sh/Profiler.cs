using System;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
    /// <summary>
    /// Memory figures for the debug overlays.
    /// </summary>
    public static class Profiler
    {
        public static string GetMemoryDescription()
        {
            return string.Format("Mem: {0:0.0} MB", GC.GetTotalMemory(false) / (1024f * 1024f));
        }

        /// <summary>
        /// Logs the memory in use before and after a full collection.
        /// </summary>
        public static void TestMemoryUsage()
        {
            string before = GetMemoryDescription();
            GC.Collect();
            Logger.Log("Profiler.TestMemoryUsage: " + before + " -> " + GetMemoryDescription());
        }
    }
}
