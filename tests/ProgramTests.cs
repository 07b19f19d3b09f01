/*
 * Tests feed typed lines to the getmoreram program's entry point through a redirected console,
 * then check the printed text against the MemTotal figure in /proc/meminfo.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace getmoreram.Tests
{
    public class ProgramTests
    {
        // Runs the program's own entry point with the given typed lines, as a user types at it.
        private static string Run(string input)
        {
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            // The entry point gets an empty argument array, so the program reads only the
            // redirected input.
            Assembly.Load("getmoreram").EntryPoint.Invoke(null, new object[] { new string[0] });
            return output.ToString();
        }

        [Fact]
        public void AnyInputButLowercaseGEnds()
        {
            // Only an uppercase G is typed, so the menu prints but no memory report appears.
            string output = Run("G\n");
            Assert.Contains("Welcome to GetMoreRAM", output);
            Assert.Contains("g - get more RAM", output);
            Assert.DoesNotContain("Total memory", output);
        }

        [Fact]
        public void LowercaseGShowsTotalMemoryAndEchoesTheAmount()
        {
            // Group 1 holds only the digits, so MemTotal 8000 expects "Total memory before
            // upgrade: 8000 KB".
            string memTotal = Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s+(\d+)").Groups[1].Value;
            string output = Run("g\n4096\n");
            Assert.Contains("Total memory before upgrade: " + memTotal + " KB", output);
            Assert.Matches(@"Getting 4096 KB of RAM\.\.\.\s+Done!", output);
        }
    }
}
