/*
 * Exports one named application from a remote server through SOAP web-service proxies and writes
 * it out as a Unicode import file. The caller fills the public fields and calls
 * CreateBPMAImportFile. That method runs Initialize, which builds the proxies, opens a session and
 * sets the shared session fields (sessionID, libraryID, applicationID, applicationType). It then
 * starts a full export job, polls it until it finishes and unpacks the result, gunzipping it if
 * flagged. The data is written either by CreateBPMAFilesFromMaster or by an XSLT chosen by
 * application type. Failures are reported through bpmaFileGenerator and the returned flag.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml.XPath;
using System.Xml.Xsl;

using BPMAFileGenerator.Jobs;
using BPMAFileGenerator.Sessions;
using BPMAFileGenerator.Libraries;
using BPMAFileGenerator.Applications;

using System.Threading;

namespace BPMAFileGenerator
{
    /// <summary>
    /// Holds connection settings and per-run session state, so one instance handles one run at a
    /// time.
    /// </summary>
    class GenerateFromBPMA
    {
        /// <summary>
        /// Timeout in milliseconds applied to every proxy; zero or a negative value becomes 300000
        /// in Initialize.
        /// </summary>
        public int timeOut;
        public string userName;
        public string password;
        /// <summary>
        /// Base address to which InitProtocol appends "/{service}.asmx", so base B gives
        /// B/Jobs.asmx, B/Sessions.asmx and so on.
        /// </summary>
        public string webServerURL;
        public string applicationName;
        public string bpmaImportFileName;
        public string bpmaCommandFileName;
        /// <summary>
        /// Passed to both output paths: as a property of CreateBPMAFilesFromMaster or as the XSLT
        /// parameter "dimensionPrefix".
        /// </summary>
        public string dimensionPrefix;
        /// <summary>
        /// Joined to the stylesheet file name with no separator added, so it must end with a path
        /// separator.
        /// </summary>
        public string currentDirectory;
        /// <summary>
        /// Must be set before CreateBPMAImportFile runs, because both the success and the catch
        /// paths call its AddStatus.
        /// </summary>
        public BPMAFileGenerator bpmaFileGenerator = null;



        /// <summary>
        /// Returns true when any step failed and false on success; the exception itself is logged,
        /// not rethrown.
        /// </summary>
        public Boolean CreateBPMAImportFile()
        {
            Boolean bErrorRaised = false;
            StreamWriter bpmaImportFileStream = null;

            try
            {
                Initialize();

                //
                // start the export job
                //
                // create the application schema locator
                ApplicationLocator schemaLocator = new ApplicationLocator();
                // These IDs come from Initialize, so they are only valid after it has run in the
                // same call.
                schemaLocator.SessionID = sessionID;
                schemaLocator.LibraryID = libraryID;
                schemaLocator.ApplicationID = applicationID;

                // create the application export options
                ApplicationExportOptions exportOptions = new ApplicationExportOptions();
                exportOptions.FullExport = true;

                // create the export filter
                string sExportDefinition = string.Format("<application name=\"{0}\"></application>", this.applicationName);

                // start the export job
                ServerJob completionServerJob = ApplicationsProvider.StartExport(schemaLocator, sExportDefinition, exportOptions);

                // wait for the export job to complete
                JobStatus status = JobsProvider.GetJobStatus(sessionID, completionServerJob.JobID);
                // Polls every two seconds while the job is starting, running or stopping; any
                // other status ends the wait and the result is fetched.
                while ((status == JobStatus.Starting) || (status == JobStatus.Running) || (status == JobStatus.Stopping))
                {
                    System.Threading.Thread.Sleep(2000);
                    status = JobsProvider.GetJobStatus(sessionID, completionServerJob.JobID);
                }

                MemoryStream applicationReadStream = null;
                ApplicationExportResult exportResult = ApplicationsProvider.GetExportResult(completionServerJob);
                if (exportResult.IsDataCompressed == true)
                {
                    byte[] buffer = null;
                    MemoryStream compressedApplicationReadStream = new MemoryStream(exportResult.ApplicationData);
                    // The helper replaces buffer with a newly sized array and returns how many
                    // decompressed bytes it holds; zero is treated as failure.
                    int totalBytesRead = ReadAllBytesFromStream(compressedApplicationReadStream, ref buffer);
                    if (totalBytesRead <= 0)
                        throw new Exception("Unable to decompress the stream...");
                    // Limits the stream to the bytes actually decompressed, dropping the helper's
                    // extra slack bytes.
                    applicationReadStream = new MemoryStream(buffer, 0, totalBytesRead);
                }
                else
                {
                    applicationReadStream = new MemoryStream(exportResult.ApplicationData);
                }

                // 
                // create the schema document
                //
                bpmaImportFileStream = new StreamWriter(this.bpmaImportFileName, false, System.Text.Encoding.Unicode);

                // Master and Generic applications take the non-XSLT path; Consolidation and
                // Planning go to the stylesheets below.
                if ((this.applicationType == ApplicationType.Master) ||
                    (this.applicationType == ApplicationType.Generic))
                {
                    CreateBPMAFilesFromMaster createBPMAImportFileDoc = new CreateBPMAFilesFromMaster();

                    createBPMAImportFileDoc.DimensionPrefix = this.dimensionPrefix;
                    createBPMAImportFileDoc.GenerateOutput(applicationReadStream,
                        bpmaImportFileStream, null);
                }
                else
                {
                    // create the schema document using the XSLT tranformations
                    XslCompiledTransform myTransform = new XslCompiledTransform();
                    if (this.applicationType == ApplicationType.Consolidation)
                    {
                        myTransform.Load(this.currentDirectory + "EPMAHFMXSLTTrasform.xslt");
                    }
                    else if (this.applicationType == ApplicationType.Planning)
                    {
                        myTransform.Load(this.currentDirectory + "EPMAPlanningXSLTTrasform.xslt");
                    }
                    else
                    {
                        throw new Exception(String.Format("Application type {0} not supported", 
                            this.applicationType.ToString()));
                    }
                    XPathDocument input = new XPathDocument(applicationReadStream);
                    XsltArgumentList arg = new XsltArgumentList();
                    // Empty namespace URI, so the stylesheet must declare a top-level parameter
                    // named dimensionPrefix with no namespace.
                    arg.AddParam("dimensionPrefix", "", this.dimensionPrefix);
                    myTransform.Transform(input, arg, bpmaImportFileStream);
                }

                // Closed here on success, and by the finally below if an exception is thrown.
                bpmaImportFileStream.Close();

                // Reached only if every step above succeeded; any exception skips it and goes to
                // the catch.
                bpmaFileGenerator.AddStatus(StatusType.Information, "Generating BPMA file",
                    "Generating the EPMA import file completed!");
            }
            catch (Exception exc)
            {
                bErrorRaised = true;
                String strError = String.Format("{0} \r\n Details:{1}", "Failed to generate the EPMA import file...", exc.Message);
                
                bpmaFileGenerator.AddStatus(StatusType.Error, "Generating BPMA file",
                    strError);
            }
            finally
            {
                // Covers the exception path, where the writer may still be open with partial
                // output.
                if (bpmaImportFileStream != null)
                    bpmaImportFileStream.Close();
            }

            return bErrorRaised;
        }

        #region private utilities
        //
        // 
        //
        internal void Initialize()
        {
            // Must run before InitProtocol below, which copies the timeout onto each proxy.
            if (this.timeOut <= 0)
                this.timeOut = 300000;

            // Reset first so that a run failing partway does not keep the previous run's
            // application.
            this.libraryID = -1;
            this.applicationID = -1;
            this.applicationType = ApplicationType.None;
            
            // initialize the web service objects
            this.JobsProvider = new Jobs.Jobs();
            InitProtocol(this.JobsProvider, "Jobs");

            this.SessionsProvider = new Sessions.Sessions();
            InitProtocol(this.SessionsProvider, "Sessions");

            this.LibrariesProvider = new Libraries.Libraries();
            InitProtocol(this.LibrariesProvider, "Libraries");

            this.ApplicationsProvider = new Applications.Applications();
            InitProtocol(this.ApplicationsProvider, "Applications");

            // 
            // log on to EPMA
            // 
            sessionID = this.SessionsProvider.CreateSession(this.userName, this.password, "").SessionID;

            // The master library's ID is what FillApplicationDetails uses to list applications, so
            // this must come before it.
            Library masterLibrary = this.LibrariesProvider.GetMasterLibrary(sessionID);
            this.libraryID = masterLibrary.LibraryID;

            // fill other app details;
            FillApplicationDetails();

            // validate the application type
            if ((this.applicationType != ApplicationType.Generic) &&
                (this.applicationType != ApplicationType.Master) &&
                (this.applicationType != ApplicationType.Consolidation) &&
                (this.applicationType != ApplicationType.Planning))
            {
                // Analytics types are recognized by FillApplicationDetails but rejected here, so
                // they fail before any export starts.
                throw new Exception(String.Format("Application type {0} not supported", this.applicationType.ToString()));
            }
        }

        //
        //
        //
        internal void InitProtocol(System.Web.Services.Protocols.SoapHttpClientProtocol protocol, String serviceName)
        {
            // SoapHttpClientProtocol.Timeout is in milliseconds, matching the timeOut field.
            protocol.Timeout = this.timeOut;
            protocol.Url = String.Format("{0}/{1}.asmx", this.webServerURL, serviceName);
            Console.WriteLine(protocol.Url);
        }


        //
        // uncompress the stream
        //
        internal int ReadAllBytesFromStream(Stream compressedStream, ref byte[] buffer)
        {
            int totalBytesRead = 0;

            // The leaveOpen flag is true, so the source stream stays open and is closed explicitly
            // at the end.
            GZipStream decompressedStream = new GZipStream(compressedStream, CompressionMode.Decompress, true);

            // Read the last 4 bytes corresponding to the length of the uncompressed data
            buffer = new byte[4];
            // A gzip stream ends with a 4-byte field giving the uncompressed length modulo 2^32,
            // which sizes the buffer before decompressing.
            compressedStream.Position = compressedStream.Length - 4;
            compressedStream.Read(buffer, 0, 4);
            // Rewinds so the GZipStream, which has read nothing yet, starts from the gzip header.
            compressedStream.Position = 0;
            int uncompressedLength = BitConverter.ToInt32(buffer, 0);

            // The buffer is sized from the trailer plus 100 bytes of slack. For example, a size of
            // 5000 gives a 5100-byte buffer, of which the caller reads only the bytes returned.
            buffer = new byte[uncompressedLength + 100]; // Deal with extra bits on the end.
            int offset = 0;
            int bytesRead = 0;
            while (true)
            {
                int towrite = 100;
                // Reads at most 100 bytes per call, appending at offset; for 250 decompressed
                // bytes the calls return 100, 100, 50, then 0, leaving offset 250.
                int read = decompressedStream.Read(buffer, offset, towrite);

                if (read == 0) break;
                offset += read;
                bytesRead += read;
            }

            totalBytesRead = bytesRead;

            // Both streams are closed here, so the caller's compressed MemoryStream cannot be
            // reused afterwards.
            compressedStream.Close();
            decompressedStream.Close();

            return totalBytesRead;
        }


        //
        // fill the application details using the name
        //
        internal void FillApplicationDetails()
        {
            Boolean foundApp = false;
            Applications.LibraryLocator myLibraryLocator = new Applications.LibraryLocator();
            myLibraryLocator.SessionID = this.sessionID;
            myLibraryLocator.LibraryID = this.libraryID;
            // Lists every application in the library set by Initialize; the second argument is
            // passed as null.
            Application[] apps = this.ApplicationsProvider.EnumApplications(myLibraryLocator, null);
            foreach (Application app in apps)
            {
                // Compares names with current-culture case-insensitive rules, so "Sales" matches
                // "SALES".
                if (this.applicationName.Equals(app.Name, StringComparison.CurrentCultureIgnoreCase) == true)
                {
                    this.applicationID = app.ApplicationID;
                    // Maps the server's class string to ApplicationType; the match is exact and
                    // case-sensitive, and an unlisted class throws.
                    switch (app.ApplicationClass)
                    {
                        case ("Consolidation"):
                            this.applicationType = ApplicationType.Consolidation;
                            break;
                        case ("Planning"):
                            this.applicationType = ApplicationType.Planning;
                            break;
                        case ("Enterprise Analytics"):
                            this.applicationType = ApplicationType.EnterpriseAnalytics;
                            break;
                        case ("Essbase Analytics"):
                            this.applicationType = ApplicationType.EssbaseAnalytics;
                            break;
                        case ("Generic"):
                            this.applicationType = ApplicationType.Generic;
                            break;
                        case ("Master"):
                            this.applicationType = ApplicationType.Master;
                            break;
                        default:
                            throw new Exception(String.Format("Unrecognized application type {0}", app.ApplicationClass));
                    }

                    foundApp = true;
                    // Stops at the first match, so if several applications differ only in case,
                    // the first one listed wins.
                    break;
                }
            }

            // Raised when no application name matched, leaving applicationID at -1.
            if (foundApp == false)
            {
                throw new Exception("Application name is invalid...");
            }
        }
        #endregion


        //////////////////////////////////////////////////////////
        // Private members.
        //////////////////////////////////////////////////////////
        private Jobs.Jobs JobsProvider = null;
        /// <summary>
        /// Proxies created by Initialize; they stay null until it runs.
        /// </summary>
        private Sessions.Sessions SessionsProvider = null;
        private Libraries.Libraries LibrariesProvider = null;
        private Applications.Applications ApplicationsProvider = null;

        //////////////////////////////////////////////////////////
        // Session specific members.
        //////////////////////////////////////////////////////////
        Guid sessionID;

        /// <summary>
        /// Set by Initialize and FillApplicationDetails and read when the export starts; -1 and
        /// None mean not yet resolved.
        /// </summary>
        int libraryID;
        int applicationID;
        ApplicationType applicationType;
    }
}
