/*
 * Drives the program's "epma" source, which reads an application from the fixture's /bpma address
 * and writes it as ADS. Unlike the application source, it passes no type, workspace or server; the
 * user is fixed and the tests vary the password, application name and prefix. The expected outputs
 * for Generic applications (Big, Irregular) differ from the Consolidation and Planning ones (Corp,
 * Plan). The Generic form has an empty line after "!Section=Dimensions", lowercase column names,
 * and an extra empty line after the associations. The last test checks that three kinds of failure
 * end with exit code 1 and a "Details:" message.
 */
using System;
using Xunit;

namespace BPMAFileGenerator.Tests
{
    public class EpmaSourceTests : IClassFixture<ServerFixture>
    {
        private ServerFixture m_server;

        public EpmaSourceTests(ServerFixture server)
        {
            m_server = server;
        }

        /// <summary>
        /// The prefix flag is always sent, even as "", so every run carries it.
        /// </summary>
        private Run Epma(string password, string application, string prefix)
        {
            return Run.Main("epma", "-webserver", m_server.Url + "/bpma", "-user", "admin", "-password", password,
                "-application", application, "-prefix", prefix);
        }

        [Fact]
        public void Generic_CompressedExportIsWrittenThroughTheMasterConversion()
        {
            Run run = Epma("password", "Big", "G_");

            Assert.Equal(0, run.ExitCode);
            string text = String.Join("\n", run.Lines);
            // Only the head of Big's 500-member output is compared exactly. G_ goes on dimension
            // names, including the association target G_Alias, but not on member names.
            Assert.StartsWith(String.Join("\n", new[]
            {
                "!FILE_FORMAT=ADS", "!VERSION=1.0", "", "!Section=Dimensions", "",
                "'name;dimensionclass", "G_Account;Account", "",
                "!Section=DimensionAssociations", "'BaseDimension;Property;TargetDimension", "G_Account;Alias;G_Alias", "", "",
                "!Members=G_Account", "'Name;Description", "A0;Account 0", "A1;Account 1", ""
            }), text);
            // The Members section runs through A499, and the Hierarchies section then starts with
            // #root;A0.
            Assert.Contains("\nA499;Account 499\n\n!Hierarchies=G_Account\n'Parent;Child\n#root;A0\n", text);
            // The Account member's own alias, "Accounts", precedes A0's alias. In ServerFixture's
            // export, the A members are nested inside the Account member.
            Assert.Contains("\n!PropertyArray=G_Account\n'Property;Name;Key;Value\nAlias;Account;Default;Accounts\nAlias;A0;Default;Alias 0\n", text);
        }

        [Fact]
        public void Generic_DifferingPropertiesStayUnderTheirColumns()
        {
            Run run = Epma("password", "Irregular", "");

            Assert.Equal(0, run.ExitCode);
            // Columns are shared per dimension, so a member lacking a property gets an empty
            // field. East has no MemberFormula, giving "East;East region;", and Boston has no
            // DataStorage, giving "East;Boston;;+". Product has no extra properties, no
            // associations and no PropertyArray. Entity's two associations appear in their own
            // rows.
            Assert.Equal(String.Join("\n", new[]
            {
                "!FILE_FORMAT=ADS", "!VERSION=1.0", "", "!Section=Dimensions", "",
                "'name;dimensionclass", "Entity;Entity", "Product;Generic", "",
                "!Section=DimensionAssociations", "'BaseDimension;Property;TargetDimension", "Entity;Alias;Alias", "Entity;Alias;Alias2", "", "",
                "!Members=Entity", "'Name;Description;MemberFormula", "East;East region;", "Boston;Boston office;East*2", "",
                "!Hierarchies=Entity", "'Parent;Child;DataStorage;Consolidation", "#root;East;StoreData;", "East;Boston;;+", "",
                "!PropertyArray=Entity", "'Property;Name;Key;Value", "Alias;East;Default;Eastern", "Alias;Boston;Default;Hub", "",
                "!Members=Product", "'Name;Description", "Bikes;All bikes", "",
                "!Hierarchies=Product", "'Parent;Child", "#root;Bikes", ""
            }), String.Join("\n", run.Lines));
        }

        [Fact]
        public void Consolidation_IsWrittenThroughItsStylesheet()
        {
            Run run = Epma("password", "Corp", "C_");

            Assert.Equal(0, run.ExitCode);
            // The Consolidation form uses capitalised column names and has no blank line after the
            // section header. Alias is written as a dimension of its own, with members and a
            // hierarchy, and the prefix also applies to C_Alias.
            Assert.Equal(String.Join("\n", new[]
            {
                "!FILE_FORMAT=ADS", "!VERSION=1.0", "",
                "!Section=Dimensions", "'Name;DimensionClass", "C_Account;Account", "C_Alias;Alias", "",
                "!Section=DimensionAssociations", "'BaseDimension;Property;TargetDimension", "C_Account;Alias;C_Alias", "",
                "!Members=C_Account", "'Name;Description", "Sales;Total sales", "Services;Service sales", "Costs;Total costs", "",
                "!Hierarchies=C_Account", "'Parent;Child", "#root;Sales", "Sales;Services", "#root;Costs", "",
                "!PropertyArray=C_Account", "'Property;Name;Key;Value",
                "Alias;Account;Default;Accounts", "Alias;Sales;Default;Revenue", "Alias;Services;Default;Services", "Alias;Costs;Default;Expenses", "",
                "!Members=C_Alias", "'Name;Description", "Default;Default alias table", "",
                "!Hierarchies=C_Alias", "'Parent;Child", "#root;Default", "", ""
            }), String.Join("\n", run.Lines));
        }

        [Fact]
        public void Planning_IsWrittenThroughItsStylesheet()
        {
            Run run = Epma("password", "Plan", "");

            Assert.Equal(0, run.ExitCode);
            // Only the Dimensions rows and the Version hierarchy are checked. Alias is listed
            // after Account and Version.
            Assert.Contains("\n'Name;DimensionClass\nAccount;Account\nVersion;Version\nAlias;Alias\n", String.Join("\n", run.Lines));
            Assert.Contains("\n!Hierarchies=Version\n'Parent;Child\n#root;Working\n", String.Join("\n", run.Lines));
        }

        [Fact]
        public void UnknownNameUnsupportedClassOrWrongPassword_EndWithAnErrorLineAndExitOne()
        {
            // Each failure is a separate Run.
            Run run = Epma("password", "Unknown", "");
            Assert.Equal(1, run.ExitCode);
            Assert.Contains("Details:Application name is invalid...", run.Output);

            // ServerFixture writes Cube's class as "Essbase Analytics", while the expected message
            // reads "EssbaseAnalytics".
            run = Epma("password", "Cube", "");
            Assert.Equal(1, run.ExitCode);
            Assert.Contains("Details:Application type EssbaseAnalytics not supported", run.Output);

            run = Epma("wrong", "Corp", "");
            Assert.Equal(1, run.ExitCode);
            Assert.Contains("Details:Invalid user name or password.", run.Output);
        }
    }
}
