/*
 * Console program that reads the machine's visible memory through a WMI query on
 * Win32_OperatingSystem, asks for an amount in KB, and prints progress text around fixed pauses,
 * but only when the user types "g". The entered amount is only echoed back, and nothing else reads
 * it.
 */
using System;
using System.Management;
using System.Threading;
using System.Linq;

namespace getmoreram
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Welcome to GetMoreRAM. You can get up to 256GB of RAM from this program.");
            Console.ForegroundColor = ConsoleColor.Cyan;
            Console.Write("Select one of the following to start:" + "\n" + "g - get more RAM" + "\n" + "any other key to exit" + "\n" + " >");
            // The colour is reset before reading so the typed input appears in white.
            Console.ForegroundColor = ConsoleColor.White;
            string  choice = Console.ReadLine();
            // The match is exact and case-sensitive, so "G", " g" or an empty line skips the case
            // and the program ends.
            switch (choice)
            {
                case "g":
                    ObjectQuery wql = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(wql);
                    ManagementObjectCollection results = searcher.Get();
                    // Each instance returned prints its own line, with the size in kilobytes.
                    foreach (ManagementObject result in results)
                    {
                        Console.WriteLine("Total memory before upgrade: {0} KB", result["TotalVisibleMemorySize"]);
                    }
                    Console.WriteLine("How much RAM do you need(KB)?"); string amount = Console.ReadLine();
                    Console.ForegroundColor = ConsoleColor.Magenta;
                    Console.WriteLine("Getting " + amount + " KB of RAM...");
                    Console.ForegroundColor = ConsoleColor.Green;
                    // A ten-second wait, then two more seconds after "Done!" before returning.
                    Thread.Sleep(10000);
                    Console.WriteLine("Done! ");
                    Console.ForegroundColor = ConsoleColor.White;
                    Thread.Sleep(2000);
                    break;
            }
        }
    }
}
