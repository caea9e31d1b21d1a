/*
 * Shared by the tests of one class. The constructor copies the standin folder tree into a fresh
 * temporary folder and adds generated application files to it. It then picks a free loopback port
 * and starts StandInServer on that folder. Dispose stops the server and deletes the copy. Url has
 * no trailing slash, so tests append paths such as "/bpma" or "/workspace".
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace BPMAFileGenerator.Tests
{
    /// <summary>
    /// The stand-in server on a free port, serving a copy of stubs/data with applications added that
    /// are large enough to arrive compressed, one of a class the program doesn't support, and one whose
    /// dimensions and members carry differing properties.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public string Url;
        /// <summary>
        /// A new GUID per fixture keeps each fixture's copy separate.
        /// </summary>
        private string m_folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private StandInServer.StandInServer m_server;

        public ServerFixture()
        {
            string source = Path.Combine(Run.Folder, "standin");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // The substring keeps the path relative to the source, leading separator included,
                // so it appends directly onto m_folder.
                string copy = m_folder + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }

            // The same 500 accounts are built twice. The metadata form goes to
            // consolidation/Big.xml for the application source, and the export form goes to
            // epma/Big.xml for the epma source.
            StringBuilder metadata = new StringBuilder("<Metadata><Dimension name=\"Account\" class=\"Account\" alias=\"Account\" customDimensionId=\"\">");
            StringBuilder export = new StringBuilder("<Application name=\"Big\" class=\"Generic\"><Dimension name=\"Account\"><Name>Account</Name><DimensionClass>Account</DimensionClass>"
                + "<DimensionAssociations><DimensionAssociation><Property>Alias</Property><TargetDimension>Alias</TargetDimension></DimensionAssociation></DimensionAssociations>"
                + "<Member name=\"Account\"><Name>Account</Name><Description>Accounts</Description><Alias name=\"Default\">Accounts</Alias>");
            // Members A0 through A499 are each a child of #root, which matches the A499 checks in
            // the tests.
            for (int i = 0; i < 500; i++)
            {
                metadata.AppendFormat("<Member name=\"A{0}\" description=\"Account {0}\"/><Node parent=\"#root\" child=\"A{0}\"/>", i);
                export.AppendFormat("<Member name=\"A{0}\"><Name>A{0}</Name><Description>Account {0}</Description><Alias name=\"Default\">Alias {0}</Alias></Member>", i);
            }
            File.WriteAllText(Path.Combine(m_folder, "consolidation", "Big.xml"), metadata + "</Dimension></Metadata>");
            // The Account member is opened before the loop and closed here, so every A member is
            // nested inside it.
            File.WriteAllText(Path.Combine(m_folder, "epma", "Big.xml"), export + "</Member></Dimension></Application>\n");
            File.WriteAllText(Path.Combine(m_folder, "epma", "Cube.xml"), "<Application name=\"Cube\" class=\"Essbase Analytics\"/>");
            File.Copy(Run.Data("Irregular.xml"), Path.Combine(m_folder, "epma", "Irregular.xml"));

            // Binding to port 0 lets the operating system choose a free port. The listener is
            // stopped so that StandInServer can bind the port itself.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            m_server = new StandInServer.StandInServer(m_folder, port);
            m_server.Start();
            Url = m_server.Address.TrimEnd('/');
        }

        public void Dispose()
        {
            m_server.Stop();
            Directory.Delete(m_folder, true);
        }
    }
}
