/*
 * Calls the program's entry point in-process, appending an -output path to a unique temporary
 * file. It captures everything written to Console.Out during the call, then loads and deletes that
 * file. Because Console.Out is one setting for the whole process, the assembly attribute stops
 * tests from running in parallel.
 */
using System;
using System.IO;
using Xunit;

// Main writes its status lines to the console, which each run captures.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BPMAFileGenerator.Tests
{
    /// <summary>
    /// Runs the program's Main as the command line does, and reads back the ADS file it writes.
    /// </summary>
    public class Run
    {
        public int ExitCode;
        public string Output;
        /// <summary>
        /// Lines and Bytes start empty, so a run that writes no file yields empty arrays rather
        /// than null.
        /// </summary>
        public string[] Lines = new string[0];
        public byte[] Bytes = new byte[0];

        /// <summary>
        /// Data files and the standin folder are looked up under the test binaries' directory.
        /// </summary>
        public static string Folder = AppDomain.CurrentDomain.BaseDirectory;

        public static Run Main(params string[] args)
        {
            // A fresh GUID per call keeps each run's file apart from every other run's.
            string output = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ads");
            TextWriter console = Console.Out;
            StringWriter captured = new StringWriter();
            Console.SetOut(captured);
            Run run = new Run();
            try
            {
                // "-output" and its path always come last, after the caller's arguments.
                string[] withOutput = new string[args.Length + 2];
                args.CopyTo(withOutput, 0);
                withOutput[args.Length] = "-output";
                withOutput[args.Length + 1] = output;
                run.ExitCode = global::BPMAFileGenerator.BPMAFileGenerator.Main(withOutput);
            }
            finally
            {
                // Restoring in finally returns the real console even if Main throws. The exception
                // then propagates, and no file is read.
                Console.SetOut(console);
            }
            run.Output = captured.ToString();
            if (File.Exists(output))
            {
                run.Bytes = File.ReadAllBytes(output);
                // CRLF is normalised before splitting, so "a\r\nb\r\n" becomes ["a", "b", ""]. The
                // tests' trailing empty strings rely on this.
                run.Lines = File.ReadAllText(output).Replace("\r\n", "\n").Split('\n');
                File.Delete(output);
            }
            return run;
        }

        public static string Data(string name)
        {
            return Path.Combine(Folder, "data", name);
        }
    }
}
