/*
 * Drives the program's "application" source against the shared ServerFixture, then checks either
 * the ADS text it writes or the error line it prints. Application builds a fixed argument list:
 * workspace and web server URLs under the fixture's address, the admin user and the Cluster1
 * server. It appends any extra flags and hands everything to Run.Main, which adds the output path
 * and captures the console. Each test then reads ExitCode, Lines and Output from the returned Run.
 */
using System;
using Xunit;

namespace BPMAFileGenerator.Tests
{
    public class ApplicationSourceTests : IClassFixture<ServerFixture>
    {
        private ServerFixture m_server;

        public ApplicationSourceTests(ServerFixture server)
        {
            m_server = server;
        }

        /// <summary>
        /// The web server path depends on the type. "Planning" goes to /planning and any other type
        /// goes to /hfm. Extra flags land after the fixed ones, so "-prefix", "C_" follows
        /// "-server", "Cluster1".
        /// </summary>
        private Run Application(string type, string workspace, string password, string application, params string[] more)
        {
            string[] args =
            {
                "application", "-type", type, "-workspace", m_server.Url + workspace,
                "-webserver", m_server.Url + (type == "Planning" ? "/planning" : "/hfm"),
                "-user", "admin", "-password", password, "-application", application, "-server", "Cluster1"
            };
            // The combined array has length args.Length + more.Length. With no extras it is simply
            // a copy of args.
            string[] all = new string[args.Length + more.Length];
            args.CopyTo(all, 0);
            more.CopyTo(all, args.Length);
            return Run.Main(all);
        }

        [Fact]
        public void Consolidation_LargeApplicationArrivesCompressedAndIsWrittenWithThePrefix()
        {
            Run run = Application("Consolidation", "/workspace", "password", "Big", "-prefix", "C_");

            Assert.Equal(0, run.ExitCode);
            string text = String.Join("\n", run.Lines);
            // The prefix appears on the dimension name in the Dimensions row and in the Members
            // header. Member names such as A0 stay unprefixed.
            Assert.StartsWith("!FILE_FORMAT=ADS\n!VERSION=1.0\n\n!Section=Dimensions\n'Name;DimensionClass;DimensionAlias;customDimensionId\nC_Account;Account;Account;\n\n!Members=C_Account\n'Name;Description\nA0;Account 0\n", text);
            // The trailing "\n\n" means the file ends with an empty line after the last root row,
            // #root;A499, of the 500 members built by ServerFixture.
            Assert.EndsWith("\n#root;A498\n#root;A499\n\n", text);
        }

        [Fact]
        public void Planning_LogsOnThroughTheOtherFormAndWritesTheApplication()
        {
            Run run = Application("Planning", "/awb", "password", "Plan");

            Assert.Equal(0, run.ExitCode);
            // Both dimensions are listed in one Dimensions section, then each dimension's Members
            // and Hierarchies follow in the same order. The two final empty strings show that the
            // file ends with an empty line followed by a line break.
            Assert.Equal(String.Join("\n", new[]
            {
                "!FILE_FORMAT=ADS", "!VERSION=1.0", "",
                "!Section=Dimensions", "'Name;DimensionClass;DimensionAlias;customDimensionId",
                "Account;Account;Account;", "Version;Version;Version;", "",
                "!Members=Account", "'Name;Description", "Revenue;Planned revenue", "",
                "!Hierarchies=Account", "'Parent;Child", "#root;Revenue", "",
                "!Members=Version", "'Name;Description", "Working;Working version", "",
                "!Hierarchies=Version", "'Parent;Child", "#root;Working", "", ""
            }), String.Join("\n", run.Lines));
        }

        [Fact]
        public void WrongPasswordOrUnknownApplication_EndWithAnErrorLineAndExitOne()
        {
            // Each case is a fresh Run. The failure shows only as exit code 1 and a message in the
            // captured console output.
            Run run = Application("Consolidation", "/workspace", "wrong", "Corp");
            Assert.Equal(1, run.ExitCode);
            Assert.Contains("Error: Generating BPMA file: Invalid user name or password.", run.Output);

            run = Application("Consolidation", "/workspace", "password", "Unknown");
            Assert.Equal(1, run.ExitCode);
            Assert.Contains("Error: Generating BPMA file: HTTP request failed. Please check the web URL, application name, and cluster.", run.Output);
        }
    }
}
