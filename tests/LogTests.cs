/*
 * Checks LogWriterDebug by redirecting Console.Out: which levels it prints for its own Level, the
 * line format, and how an exception is logged.
 */
using System;
using System.IO;
using com.garvilin.Common.Log;
using Xunit;

namespace Tests {
    public class LogTests {
        [Fact]
        public void DebugWriterPrintsLevelsUpToItsOwn() {
            // With Level set to normal, the error and normal lines are printed and the more line
            // is dropped.
            var log = new LogWriterDebug { Level = LogWriter.LogLevel.levelNormal };
            string[] lines = Capture(() => {
                log.Out("error line", LogWriter.LogLevel.levelError);
                log.Out("normal line");
                log.Out("more line", LogWriter.LogLevel.levelMore);
            });
            Assert.Equal(2, lines.Length);
            // Each line is fourteen digits, then a bracketed number, then the message.
            Assert.Matches(@"^\d{14}\[\d+\] error line$", lines[0]);
            Assert.Matches(@"^\d{14}\[\d+\] normal line$", lines[1]);
        }

        [Fact]
        public void StackTraceLogsTheException() {
            var log = new LogWriterDebug { Level = LogWriter.LogLevel.levelError };
            Exception caught = null;
            // Throwing gives the exception a stack trace, and the second assertion expects that
            // trace to contain this method's name.
            try {
                throw new InvalidOperationException("boom");
            } catch (Exception e) {
                caught = e;
            }
            string[] lines = Capture(() => log.StackTrace(caught));
            Assert.Contains("exception [boom] stack[", lines[0]);
            Assert.Contains(nameof(StackTraceLogsTheException), string.Join("\n", lines));
        }

        /// <summary>
        /// Restores Console.Out in finally, so a failing action cannot leave the console
        /// redirected, and drops empty lines from the split.
        /// </summary>
        static string[] Capture(Action action) {
            TextWriter original = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try {
                action();
            } finally {
                Console.SetOut(original);
            }
            return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
