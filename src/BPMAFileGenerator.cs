/*
 * Command-line entry point. The first argument picks the source: HFM files, a live Consolidation
 * or Planning application, or an EPMA application. The remaining arguments are read as -name value
 * pairs, and Main copies the matching options into one of three generator objects before calling
 * that generator's CreateBPMAImportFile. Each generator also receives the program's base folder
 * and a back-reference to this object, through which it can report progress with AddStatus. The
 * exit code is 0 when CreateBPMAImportFile returns false, 1 when it returns true, and 2 after
 * printing usage for an unknown source or type.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace BPMAFileGenerator
{
    /// <summary>
    /// Printed by its enum name as the first field of each AddStatus line.
    /// </summary>
    public enum StatusType
    {
        Information,
        Error
    }

    /// <summary>
    /// Main sets only Consolidation or Planning, from the -type option.
    /// </summary>
    public enum ApplicationType
    {
        None,
        Consolidation,
        Planning,
        EnterpriseAnalytics,
        EssbaseAnalytics,
        Generic,
        Master
    }

    public class BPMAFileGenerator
    {
        /// <summary>
        /// Option values keyed by name without leading dashes. A repeated name keeps its last
        /// value, and lookups are case-sensitive because the dictionary uses the default comparer.
        /// </summary>
        private Dictionary<string, string> m_options = new Dictionary<string, string>();

        public static int Main(string[] args)
        {
            BPMAFileGenerator bpmaFileGenerator = new BPMAFileGenerator();
            // The loop starts at 1 because args[0] is the source, and it reads two arguments at a
            // time. For example, files -output a.txt -prefix X gives output=a.txt and prefix=X. A
            // trailing name with no value after it fails i + 1 < Length and is dropped.
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                // TrimStart strips every leading dash, so -output and --output both set output,
                // and a name with no dash is stored as it is.
                bpmaFileGenerator.m_options[args[i].TrimStart('-')] = args[i + 1];
            }

            // the generators load their stylesheets from the program's own folder...
            string currentDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Every branch that reaches the final return assigns this; the usage branch returns
            // before that point.
            bool errorOccured;
            // With no arguments, source is empty and falls through to the usage branch.
            string source = args.Length > 0 ? args[0] : "";
            // The type option is checked only for the application source.
            string type = bpmaFileGenerator.Option("type");

            // Source and type are compared case-sensitively, so "Files" or "planning" prints
            // usage.
            if (source == "files")
            {
                GenerateFromHFMFiles generator = new GenerateFromHFMFiles();
                generator.metadataFileName = bpmaFileGenerator.Option("metadata");
                generator.securityFileName = bpmaFileGenerator.Option("security");
                generator.profileFileName = bpmaFileGenerator.Option("profile");
                generator.bpmaImportFileName = bpmaFileGenerator.Option("output");
                generator.dimensionPrefix = bpmaFileGenerator.Option("prefix");
                generator.currentDirectory = currentDirectory;
                generator.bpmaFileGenerator = bpmaFileGenerator;
                errorOccured = generator.CreateBPMAImportFile();
            }
            else if (source == "application" && (type == "Consolidation" || type == "Planning"))
            {
                GenerateFromApplication generator = new GenerateFromApplication();
                // Type is already known to be one of the two names here, so this test only tells
                // them apart.
                generator.applicationType = type == "Consolidation" ? ApplicationType.Consolidation : ApplicationType.Planning;
                generator.productName = type == "Consolidation" ? "HFM" : "Planning";
                generator.workspaceURL = bpmaFileGenerator.Option("workspace");
                generator.webServerURL = bpmaFileGenerator.Option("webserver");
                generator.userName = bpmaFileGenerator.Option("user");
                generator.password = bpmaFileGenerator.Option("password");
                generator.applicationName = bpmaFileGenerator.Option("application");
                generator.clusterName = bpmaFileGenerator.Option("server");
                generator.bpmaImportFileName = bpmaFileGenerator.Option("output");
                generator.dimensionPrefix = bpmaFileGenerator.Option("prefix");
                generator.currentDirectory = currentDirectory;
                generator.bpmaFileGenerator = bpmaFileGenerator;
                errorOccured = generator.CreateBPMAImportFile();
            }
            else if (source == "epma")
            {
                GenerateFromBPMA generator = new GenerateFromBPMA();
                generator.webServerURL = bpmaFileGenerator.Option("webserver");
                generator.userName = bpmaFileGenerator.Option("user");
                generator.password = bpmaFileGenerator.Option("password");
                generator.applicationName = bpmaFileGenerator.Option("application");
                generator.bpmaImportFileName = bpmaFileGenerator.Option("output");
                generator.dimensionPrefix = bpmaFileGenerator.Option("prefix");
                // On a missing or non-numeric -timeout, TryParse leaves timeOut at 0.
                int.TryParse(bpmaFileGenerator.Option("timeout"), out generator.timeOut);
                generator.currentDirectory = currentDirectory;
                generator.bpmaFileGenerator = bpmaFileGenerator;
                errorOccured = generator.CreateBPMAImportFile();
            }
            else
            {
                // Usage goes to standard output, and the exit code 2 tells it apart from a failed
                // run, which returns 1.
                Console.WriteLine("BPMAFileGenerator.exe files -output FILE [-metadata FILE] [-security FILE] [-profile FILE] [-prefix TEXT]");
                Console.WriteLine("BPMAFileGenerator.exe application -type Consolidation|Planning -workspace URL -webserver URL -user NAME -password TEXT -application NAME -server NAME -output FILE [-prefix TEXT]");
                Console.WriteLine("BPMAFileGenerator.exe epma -webserver URL -user NAME -password TEXT -application NAME -output FILE [-prefix TEXT] [-timeout MS]");
                return 2;
            }

            return errorOccured ? 1 : 0;
        }

        /// <summary>
        /// Writes one line of the form "Error: task: message", with the StatusType printed by its
        /// enum name.
        /// </summary>
        public void AddStatus(StatusType type, string task, string message)
        {
            Console.WriteLine("{0}: {1}: {2}", type, task, message);
        }

        /// <summary>
        /// A missing option gives "" and never null, so every value copied into a generator is at
        /// worst empty.
        /// </summary>
        private string Option(string name)
        {
            string value;
            return m_options.TryGetValue(name, out value) ? value : "";
        }
    }
}
