/*
 * Pulls an application's metadata over HTTP and turns it into a BPMA import file through an XSLT
 * stylesheet. The caller fills the public fields and calls CreateBPMAImportFile, which first calls
 * AuthenticateUser to log on to the workspace and store a token in ssoToken. It then encodes that
 * token and sends it, with an application header, to a URL chosen by applicationType. The reply is
 * read as XML, passing through temporary .in and .out files when it arrives gzip-compressed, and
 * is transformed into bpmaImportFileName. Failures are reported through
 * bpmaFileGenerator.AddStatus, and both public methods return true on error rather than on
 * success.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using ZLibLib;

namespace BPMAFileGenerator
{
    /// <summary>
    /// Summary description for GenerateFromApplication.
    /// </summary>
    public class GenerateFromApplication
    {
        //
        // data members...
        //
        public string workspaceURL;
        public string userName;
        public string password;
        public string productName;
        public string webServerURL;
        public string applicationName;
        public string clusterName;
        /// <summary>
        /// Also serves as the stem for the temporary .in and .out files used when the reply is
        /// compressed.
        /// </summary>
        public string bpmaImportFileName;
        public string bpmaCommandFileName;
        public string dimensionPrefix;
        /// <summary>
        /// Joined directly in front of stylesheet file names, so it must end with a path separator.
        /// </summary>
        public string currentDirectory;
        /// <summary>
        /// Receives every progress and error message, so it must be set before either public method
        /// runs.
        /// </summary>
        public BPMAFileGenerator bpmaFileGenerator;
        public ApplicationType applicationType;
        /// <summary>
        /// Set by AuthenticateUser from the logon reply, then overwritten in place by
        /// CreateBPMAImportFile with its URL-encoded form.
        /// </summary>
        private string ssoToken;

        //
        // methods...
        //

        public GenerateFromApplication()
        {
        }

        /// <summary>
        /// Returns true when anything failed and false on success. Every failure, including
        /// exceptions thrown inside AuthenticateUser, becomes an error status instead of
        /// propagating to the caller.
        /// </summary>
        public bool CreateBPMAImportFile()
        {
            bool errorOccured = false;
            string inputFileName = bpmaImportFileName + ".in";
            string outputFileName = bpmaImportFileName + ".out";
            string message = "";

            try
            {
                // authenticate the user...
                errorOccured = AuthenticateUser();
                // AuthenticateUser returns true on failure and has already reported the reason.
                // This throw still reaches the outer catch, which adds a second, generic error
                // status because message is still empty.
                if (errorOccured)
                    throw new Exception("Failed to authenticate user...");

                // establish constants for what we'll use...
                string compressMin = "32768";

                // contruct the theURL, based on the selected application location...
                string theString;
                string theURL, theStylesheetName = null;
                // Sent as the awb-header-xml header; it names the application, product and server
                // that the listener should read from.
                theString = "<application name=\"" + applicationName + "\" product=\"" + productName + "\" appServer=\"" + clusterName + "\"/>";
                theURL = null;

                // Encoding happens here, after AuthenticateUser has stored the decoded value, so
                // each call encodes a freshly fetched token exactly once.
                ssoToken = System.Web.HttpUtility.UrlEncode(ssoToken, Encoding.UTF8);
                if (applicationType == ApplicationType.Consolidation)
                {
                    theURL = webServerURL + "/EIE/EIEListener.asp";
                    theStylesheetName = currentDirectory + "HFMAppXSLTTrasform.xslt";
                    // Only the Consolidation listener gets the token with its percent escapes
                    // upper-cased; for example, %2f becomes %2F.
                    ssoToken = ChangeCaseForEncodedString(ssoToken);
                }
                else if (applicationType == ApplicationType.Planning)
                {
                    theURL = webServerURL + "/servlet/HspAppManagerServlet";
                    theStylesheetName = currentDirectory + "PlanningAppXSLTTrasform.xslt";
                }
                else
                {
                    throw new Exception(String.Format("Application type {0} not supported", applicationType.ToString()));
                }

                // Example: with applicationName Sales the query ends in
                // &app_name=Sales&cmprs_min=32768; compressMin is passed through as plain text.
                theURL = theURL + "?action=getmetadata&lang_id=en&app_name=" + applicationName + "&cmprs_min=" + compressMin;

                // create the web request...
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(theURL);
                webRequest.Headers.Add("awb-sso-token", ssoToken);
                webRequest.Headers.Add("awb-header-xml", theString);

                // get the web response...
                HttpWebResponse webResponse = null;
                // Each inner catch records a specific message and rethrows, so the outer catch
                // reports that text instead of the generic one.
                try
                {
                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                }
                catch (Exception exception)
                {
                    if (applicationType == ApplicationType.Consolidation)
                        message = "HTTP request failed. Please check the web URL, application name, and cluster.";
                    else
                        message = "HTTP request failed. Please check the web URL, application name, and application server.";
                    throw exception;
                }

                // get the metadata for this artifact...
                XPathDocument xmlDocument = null;
                try
                {
                    string contentType = webResponse.GetResponseHeader("Content-Type");
                    Stream responseStream = webResponse.GetResponseStream();

                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // DTDs in the reply are parsed, while the null resolver keeps any external
                    // resource they reference from being loaded.
                    readerSettings.DtdProcessing = DtdProcessing.Parse;
                    readerSettings.XmlResolver = null;

                    // The Content-Type header decides between decompressing through files and
                    // parsing the response stream directly.
                    if (contentType.Contains("x-gzip"))
                    {
                        // stream is in compressed format...
                        using (FileStream outputFileStream = new FileStream(inputFileName, FileMode.OpenOrCreate, FileAccess.Write))
                        {
                            CopyStream(responseStream, outputFileStream);
                        }

                        // Creates the .out file before DeCompress is asked to write the
                        // decompressed data into it.
                        FileStream FileStream = new FileStream(outputFileName, FileMode.OpenOrCreate, FileAccess.Write);
                        FileStream.Close();
                        ZlibClass compressNetObject = new ZlibClass();
                        compressNetObject.DeCompress(inputFileName, outputFileName, false);

                        using (XmlReader xmlReader = XmlReader.Create(outputFileName, readerSettings))
                        {
                            xmlDocument = new XPathDocument(xmlReader);
                        }
                    }
                    else
                    {
                        xmlDocument = new XPathDocument(XmlReader.Create(responseStream, readerSettings));
                    }
                }
                catch (Exception exception)
                {
                    if (applicationType == ApplicationType.Consolidation)
                        message = "Unable to get metadata. Please check the web URL, application name, and cluster.";
                    else
                        message = "Unable to get metadata. Please check the web URL, application name, and application server.";
                    throw exception;
                }
                finally
                {
                    // Closed whether parsing worked or not; in the compressed case the stream has
                    // already been copied to disk by this point.
                    webResponse.Close();
                }

                // generate output file...
                try
                {
                    XslCompiledTransform xslTransformObject = new XslCompiledTransform();
                    xslTransformObject.Load(theStylesheetName);

                    // Overwrites any earlier import file and writes it as UTF-16. dimensionPrefix
                    // reaches the stylesheet as a parameter with an empty namespace.
                    using (StreamWriter outputFileStream = new StreamWriter(bpmaImportFileName, false, Encoding.Unicode))
                    {
                        XsltArgumentList xsltArguments = new XsltArgumentList();
                        xsltArguments.AddParam("dimensionPrefix", "", dimensionPrefix);

                        xslTransformObject.Transform(xmlDocument, xsltArguments, outputFileStream);
                    }
                    bpmaFileGenerator.AddStatus(StatusType.Information, "Generating BPMA file", "Generating the BPMA import file completed!");
                }
                catch (Exception exception)
                {
                    if (applicationType == ApplicationType.Consolidation)
                        message = "Unable to transform metadata. Please check the web URL, application name, and cluster.";
                    else
                        message = "Unable to transform metadata. Please check the web URL, application name, and application server.";
                    throw exception;
                }
            }
            catch (Exception exception)
            {
                errorOccured = true;

                // Still empty only when the failure came from a step without its own message, such
                // as authentication or building the request.
                if (message.Equals(""))
                {
                    message = String.Format("{0} \r\n Details:{1}", "Failed to generate the BPMA import file...", exception.Message);
                }
                bpmaFileGenerator.AddStatus(StatusType.Error, "Generating BPMA file", message);
            }
            finally
            {
                // delete temporary files...
                File.Delete(inputFileName);
                File.Delete(outputFileName);
            }
            return errorOccured;
        }

        /// <summary>
        /// Logs on to workspaceURL with the URL-encoded user name and password and, on success,
        /// stores the HTML-decoded token in ssoToken. On a failure reply it reports the desc text
        /// and returns true; network and parsing errors are thrown to the caller instead.
        /// </summary>
        internal bool AuthenticateUser()
        {
            bool errorOccured = false;

            // get user temporary identification number and other information for uploading the metadata...
            string url = null;
            string encodedUserName = HttpUtility.UrlEncode(userName);
            string encodedPassword = HttpUtility.UrlEncode(password);
            // Workspace URLs containing awb or bpmui use the /logon form with a user parameter;
            // any other URL uses /browse/logon with username and action=returnXML.
            if (workspaceURL.Contains("awb") || workspaceURL.Contains("bpmui"))
                url = string.Format("{0}/logon?user={1}&password={2}", workspaceURL, encodedUserName, encodedPassword);
            else
                url = string.Format("{0}/browse/logon?username={1}&password={2}&action=returnXML", workspaceURL, encodedUserName, encodedPassword);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream receiveStream = response.GetResponseStream();

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(receiveStream);
            response.Close();

            // Expects a BpmResponse root whose type attribute is success and which has a token
            // child. Any other type is treated as a failure that has a desc child.
            XmlNode responseNode = xmlDocument.SelectSingleNode("BpmResponse");
            string type = responseNode.Attributes.GetNamedItem("type").InnerText;
            if (type == "success")
            {
                ssoToken = responseNode.SelectSingleNode("token").InnerText;
                ssoToken = HttpUtility.HtmlDecode(ssoToken);
            }
            else
            {
                string description = responseNode.SelectSingleNode("desc").InnerText;
                errorOccured = true;
                bpmaFileGenerator.AddStatus(StatusType.Error, "Generating BPMA file", description);
            }
            return errorOccured;
        }

        /// <summary>
        /// Upper-cases the two characters after each percent sign when they are a to f, and copies
        /// every other byte unchanged, so the output has the input's byte length. Example: %3d%2F
        /// becomes %3D%2F.
        /// </summary>
        internal string ChangeCaseForEncodedString(string encodedString)
        {
            byte[] array = Encoding.GetEncoding("utf-8").GetBytes(encodedString);
            byte[] encodedArray = new byte[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                if (array[i] == '%')
                {
                    encodedArray[i] = array[i];

                    //Convert lower case to upper case...
                    i++;
                    // 97 to 102 are ASCII a to f; subtracting 32 gives A to F.
                    if (array[i] >= 97 && array[i] <= 102)
                        encodedArray[i] = (byte)(array[i] - 32);
                    else
                        encodedArray[i] = array[i];

                    //Convert lower case to upper case...
                    i++;
                    if (array[i] >= 97 && array[i] <= 102)
                        encodedArray[i] = (byte)(array[i] - 32);
                    else
                        encodedArray[i] = array[i];
                }
                else
                {
                    encodedArray[i] = array[i];
                }
            }

            return Encoding.GetEncoding("utf-8").GetString(encodedArray);
        }

        /// <summary>
        /// Copies in 1024-byte chunks until Read returns 0, then returns the total number of bytes
        /// copied.
        /// </summary>
        private int CopyStream(Stream readStream, Stream writeStream)
        {
            int Length = 1024;
            Int32 bytesWritten = 0;
            Int32 count = 0;
            Byte[] buffer = new Byte[Length];

            while ((count = readStream.Read(buffer, 0, Length)) > 0)
            {
                writeStream.Write(buffer, 0, count);
                bytesWritten = bytesWritten + count;
            }

            return bytesWritten;
        }
    }
}
