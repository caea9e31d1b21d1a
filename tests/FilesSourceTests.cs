/*
 * Drives the program's "files" source, which builds the ADS file from local inputs under Run.Data:
 * a metadata XML, a security text file and a profile XML. No server fixture is involved. With all
 * inputs present, the Dimensions section lists the metadata dimensions, then Year, Period and View
 * from the profile, and SecurityClass last. After that come the metadata sections, the security
 * sections, and the profile sections ending with Alias. The tests also check the UTF-16 byte order
 * mark, the exit code 1 for malformed metadata, and exit code 2 with the usage text for an unknown
 * source or type.
 */
using System;
using Xunit;

namespace BPMAFileGenerator.Tests
{
    public class FilesSourceTests
    {
        /// <summary>
        /// Shared expected lines for security.txt, reused by two tests. Members carry only a Name
        /// column, and each class is a child of #root.
        /// </summary>
        private static readonly string[] SecuritySections =
        {
            "!Members=SecurityClass", "'Name", "Finance", "Sales", "",
            "!Hierarchies=SecurityClass", "'Parent;Child", "#root;Finance", "#root;Sales", ""
        };

        [Fact]
        public void SecurityAndProfile_WriteTheHeaderThenEachSectionWithEveryLanguage()
        {
            Run run = Run.Main("files", "-security", Run.Data("security.txt"), "-profile", Run.Data("profile.xml"));

            Assert.Equal(0, run.ExitCode);
            // FF FE is the UTF-16 little-endian byte order mark. It is checked on the raw bytes
            // because Lines holds the decoded text.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, new[] { run.Bytes[0], run.Bytes[1] });
            // SecurityClass is last in the dimension list, yet its sections come straight after
            // this header, before the profile's sections.
            string[] expected =
            {
                "!FILE_FORMAT=ADS", "!VERSION=1.0", "",
                "!Section=Dimensions", "'Name;DimensionClass;DimensionAlias;customDimensionId",
                "Year;Year;Year;", "Period;Period;Period;", "View;View;View;", "SecurityClass;SecurityClass;SecurityClass;", "",
            };
            // Alias values keep a trailing space. Feb and Periodic have only an English row, and
            // the Alias dimension lists the keys used, English and French, as its members.
            Assert.Equal(String.Join("\n", expected) + "\n" + String.Join("\n", SecuritySections) + "\n" + String.Join("\n", new[]
            {
                "!Members=Year", "'Name", "2024", "2025", "2026", "",
                "!Hierarchies=Year", "'Parent;Child", "#root;2024", "#root;2025", "#root;2026", "",
                "!Members=Period", "'Name;DefaultParent", "[Year];Y", "Q1;Y", "Jan;Y", "Feb;Y", "",
                "!Hierarchies=Period", "'Parent;Child", "#root;[Year]", "[Year];Q1", "Q1;Jan", "Q1;Feb", "",
                "!PropertyArray=Period", "'Property;Name;Key;Value",
                "Alias;Q1;English;Quarter 1 ", "Alias;Q1;French;Trimestre 1 ", "Alias;Jan;English;January ", "Alias;Jan;French;Janvier ",
                "Alias;Feb;English;February ", "",
                "!Members=View", "'Name", "YTD", "Periodic", "",
                "!Hierarchies=View", "'Parent;Child", "#root;YTD", "#root;Periodic", "",
                "!PropertyArray=View", "'Property;Name;Key;Value",
                "Alias;YTD;English;Year to date ", "Alias;YTD;French;Cumul annuel ", "Alias;Periodic;English;Periodic ", "",
                "!Members=Alias", "'Name", "English", "French", "",
                "!Hierarchies=Alias", "'Parent;Child", "#root;English", "#root;French", "", ""
            }), String.Join("\n", run.Lines));
        }

        [Fact]
        public void SecurityAlone_WritesOnlyTheSecurityClassPartsUpToTheEmptyLine()
        {
            // Without a profile, only SecurityClass is listed, and the file ends right after its
            // sections. The final "\n" after the shared lines gives the last empty entry.
            Run run = Run.Main("files", "-security", Run.Data("security.txt"));

            Assert.Equal(0, run.ExitCode);
            Assert.Equal(String.Join("\n", new[]
            {
                "!FILE_FORMAT=ADS", "!VERSION=1.0", "",
                "!Section=Dimensions", "'Name;DimensionClass;DimensionAlias;customDimensionId",
                "SecurityClass;SecurityClass;SecurityClass;", ""
            }) + "\n" + String.Join("\n", SecuritySections) + "\n", String.Join("\n", run.Lines));
        }

        [Fact]
        public void MetadataSecurityAndProfile_WriteOneFileWithThePrefix()
        {
            // All three inputs are given, with the prefix X_.
            Run run = Run.Main("files", "-metadata", Run.Data("metadata.xml"), "-security", Run.Data("security.txt"),
                "-profile", Run.Data("profile.xml"), "-prefix", "X_");

            Assert.Equal(0, run.ExitCode);
            string text = String.Join("\n", run.Lines);
            // X_ applies to every dimension name, including profile and SecurityClass. The custom
            // row takes alias Prod and id 1 from metadata.xml. The two empty entries after the
            // Products hierarchy mean an extra blank line before the security sections.
            Assert.StartsWith(String.Join("\n", new[]
            {
                "!FILE_FORMAT=ADS", "!VERSION=1.0", "",
                "!Section=Dimensions", "'Name;DimensionClass;DimensionAlias;customDimensionId",
                "X_Account;Account;Account;", "X_Products;Custom;Prod;1",
                "X_Year;Year;Year;", "X_Period;Period;Period;", "X_View;View;View;", "X_SecurityClass;SecurityClass;SecurityClass;", "",
                "!Members=X_Account", "'Name;Description", "Sales;Total sales", "Costs;Total costs", "",
                "!Hierarchies=X_Account", "'Parent;Child", "#root;Sales", "Sales;Costs", "",
                "!Members=X_Products", "'Name;Description", "Bikes;All bikes", "",
                "!Hierarchies=X_Products", "'Parent;Child", "#root;Bikes", "", "",
                "!Members=X_SecurityClass", "'Name", "Finance"
            }), text);
            Assert.Contains("\n!Members=X_Year\n", text);
            Assert.Contains("\n!Hierarchies=X_Period\n'Parent;Child\n#root;[Year]\n", text);
            Assert.Contains("\n!Members=X_Alias\n", text);
            // U+FEFF is the byte order mark as a character. A result of -1 means none appears
            // anywhere in the decoded text once the parts are combined into one file.
            Assert.Equal(-1, text.IndexOf('\uFEFF'));
        }

        [Fact]
        public void MalformedMetadata_EndsWithAnErrorLineAndExitOne()
        {
            // The failure shows only as exit code 1 and a message in the console output.
            Run run = Run.Main("files", "-metadata", Run.Data("malformed.xml"));

            Assert.Equal(1, run.ExitCode);
            Assert.Contains("Error: Generating BPMA file: Failed to generate the BPMA import file...", run.Output);
        }

        [Fact]
        public void UnknownSourceOrType_PrintsTheUsageAndExitsTwo()
        {
            // Both calls exit with 2 and print the usage. Lines stays empty because no output file
            // exists to read.
            foreach (Run run in new[] { Run.Main("bogus"), Run.Main("application", "-type", "Essbase") })
            {
                Assert.Equal(2, run.ExitCode);
                Assert.Contains("BPMAFileGenerator.exe epma -webserver URL", run.Output);
                Assert.Empty(run.Lines);
            }
        }
    }
}
