using System;
using System.Runtime.InteropServices;

namespace MileLio.Reports.Tests
{
    /// <summary>
    /// Runs the tests with xunit's console runner, then leaves at once: under Mono, the work item
    /// that the runner queues at its end to watch for foreground threads can abort the runtime
    /// while it shuts down.
    /// </summary>
    internal static class Program
    {
        [DllImport("libc")]
        private static extern void _exit(int status);

        public static int Main(string[] args)
        {
            var result = Xunit.Runner.InProc.SystemConsole.ConsoleRunner.Run(args).GetAwaiter().GetResult();
            Console.Out.Flush();
            _exit(result);
            return result;
        }
    }
}
