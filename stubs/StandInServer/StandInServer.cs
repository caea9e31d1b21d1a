// Stand-in for the servers the program talks to, which can't be had here: the workspace logon, the
// metadata endpoints of a Consolidation and a Planning web server, and the Sessions, Libraries,
// Applications and Jobs web services of an EPMA server (SOAP 1.1, document/literal, written with the
// program's own data types). It serves the folder it is given, as the README describes.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using BPMAFileGenerator.Applications;
using BPMAFileGenerator.Jobs;
using BPMAFileGenerator.Libraries;
using BPMAFileGenerator.Sessions;

namespace StandInServer
{
    public class StandInServer
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        private const int CompressMin = 32768;

        private readonly string m_folder;
        private readonly HttpListener m_listener = new HttpListener();
        private readonly HashSet<string> m_tokens = new HashSet<string>();
        private readonly HashSet<Guid> m_sessions = new HashSet<Guid>();
        private readonly Dictionary<int, ExportJob> m_jobs = new Dictionary<int, ExportJob>();

        public string Address { get; private set; }

        public StandInServer(string folder, int port)
        {
            m_folder = folder;
            Address = "http://127.0.0.1:" + port + "/";
            m_listener.Prefixes.Add(Address);
        }

        public static void Main(string[] args)
        {
            StandInServer server = new StandInServer(args[0], int.Parse(args[1]));
            server.Start();
            Console.WriteLine(server.Address);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            m_listener.Start();
            Thread thread = new Thread(() =>
            {
                while (m_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = m_listener.GetContext(); }
                    catch (Exception) { break; }
                    ThreadPool.QueueUserWorkItem(state => Handle(context));
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            try
            {
                if (path.EndsWith("/browse/logon"))
                    Logon(context, request.QueryString["username"], request.QueryString["password"]);
                else if (path.EndsWith("/logon"))
                    Logon(context, request.QueryString["user"], request.QueryString["password"]);
                else if (path.EndsWith("/EIE/EIEListener.asp"))
                    Metadata(context, "consolidation");
                else if (path.EndsWith("/servlet/HspAppManagerServlet"))
                    Metadata(context, "planning");
                else if (path.EndsWith(".asmx"))
                    Soap(context);
                else
                    Reply(context, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
            }
            catch (Exception exception)
            {
                Reply(context, 500, "text/plain", Encoding.UTF8.GetBytes(exception.Message));
            }
        }

        private bool IsUser(string user, string password)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(m_folder, "users.txt")))
            {
                if (line == user + ";" + password)
                    return true;
            }
            return false;
        }

        private void Logon(HttpListenerContext context, string user, string password)
        {
            string answer;
            if (IsUser(user, password))
            {
                byte[] random = new byte[24];
                using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
                    generator.GetBytes(random);
                string token = Convert.ToBase64String(random);
                lock (m_tokens)
                    m_tokens.Add(token);
                answer = "<BpmResponse type=\"success\"><token>" + token + "</token></BpmResponse>";
            }
            else
            {
                answer = "<BpmResponse type=\"error\"><desc>Invalid user name or password.</desc></BpmResponse>";
            }
            Reply(context, 200, "text/xml", Encoding.UTF8.GetBytes(answer));
        }

        private void Metadata(HttpListenerContext context, string product)
        {
            string token = Uri.UnescapeDataString(context.Request.Headers["awb-sso-token"] ?? "");
            bool known;
            lock (m_tokens)
                known = m_tokens.Contains(token);
            if (!known)
            {
                Reply(context, 401, "text/plain", Encoding.UTF8.GetBytes("Not logged on"));
                return;
            }

            string fileName = Path.Combine(m_folder, product, context.Request.QueryString["app_name"] + ".xml");
            if (!File.Exists(fileName))
            {
                Reply(context, 404, "text/plain", Encoding.UTF8.GetBytes("Unknown application"));
                return;
            }

            byte[] data = File.ReadAllBytes(fileName);
            if (data.Length > int.Parse(context.Request.QueryString["cmprs_min"]))
                Reply(context, 200, "application/x-gzip", Compress(data));
            else
                Reply(context, 200, "text/xml", data);
        }

        private void Soap(HttpListenerContext context)
        {
            XmlDocument envelope = new XmlDocument();
            envelope.XmlResolver = null;
            envelope.Load(context.Request.InputStream);
            XmlElement call = (XmlElement)envelope.GetElementsByTagName("Body", SoapNamespace)[0].FirstChild;
            string method = call.LocalName;

            object result;
            try
            {
                result = Call(method, call);
            }
            catch (Exception exception)
            {
                Reply(context, 500, "text/xml; charset=utf-8", Envelope(writer =>
                {
                    writer.WriteStartElement("soap", "Fault", SoapNamespace);
                    writer.WriteElementString("faultcode", "soap:Server");
                    writer.WriteElementString("faultstring", exception.Message);
                    writer.WriteEndElement();
                }));
                return;
            }

            Reply(context, 200, "text/xml; charset=utf-8", Envelope(writer =>
            {
                writer.WriteStartElement(method + "Response", call.NamespaceURI);
                XmlRootAttribute root = new XmlRootAttribute(method + "Result");
                root.Namespace = call.NamespaceURI;
                new XmlSerializer(result.GetType(), root).Serialize(writer, result);
                writer.WriteEndElement();
            }));
        }

        private object Call(string method, XmlElement call)
        {
            if (method == "CreateSession")
            {
                if (!IsUser(Argument(call, "userName"), Argument(call, "password")))
                    throw new Exception("Invalid user name or password.");
                Session session = new Session();
                session.SessionID = Guid.NewGuid();
                lock (m_sessions)
                    m_sessions.Add(session.SessionID);
                return session;
            }

            Guid sessionID = new Guid(Argument(call, "SessionID"));
            lock (m_sessions)
            {
                if (!m_sessions.Contains(sessionID))
                    throw new Exception("Invalid session.");
            }

            string[] applicationFiles = Directory.GetFiles(Path.Combine(m_folder, "epma"), "*.xml");
            Array.Sort(applicationFiles, StringComparer.Ordinal);
            switch (method)
            {
                case "GetMasterLibrary":
                    Library library = new Library();
                    library.LibraryID = 1;
                    library.Name = "Master";
                    library.IsMaster = true;
                    return library;

                case "EnumApplications":
                    Application[] applications = new Application[applicationFiles.Length];
                    for (int i = 0; i < applicationFiles.Length; i++)
                    {
                        applications[i] = new Application();
                        applications[i].LibraryID = 1;
                        applications[i].ApplicationID = i + 1;
                        applications[i].Name = Path.GetFileNameWithoutExtension(applicationFiles[i]);
                        using (XmlReader reader = XmlReader.Create(applicationFiles[i]))
                        {
                            reader.MoveToContent();
                            applications[i].ApplicationClass = reader.GetAttribute("class");
                        }
                    }
                    return applications;

                case "StartExport":
                    string fileName = applicationFiles[int.Parse(Argument(call, "ApplicationID")) - 1];
                    ExportJob job = new ExportJob();
                    lock (m_jobs)
                    {
                        job.ServerJob.SessionID = sessionID;
                        job.ServerJob.JobID = m_jobs.Count + 1;
                        m_jobs.Add(job.ServerJob.JobID, job);
                    }
                    new Thread(() => job.Run(fileName)).Start();
                    return job.ServerJob;

                case "GetJobStatus":
                    return Job(call).Status;

                case "GetExportResult":
                    ExportJob finished = Job(call);
                    if (finished.Status != JobStatus.Completed)
                        throw new Exception("The export job has not completed.");
                    return finished.Result;

                default:
                    throw new Exception("Unknown method " + method);
            }
        }

        private ExportJob Job(XmlElement call)
        {
            lock (m_jobs)
                return m_jobs[int.Parse(Argument(call, "jobID"))];
        }

        // finds a request's argument, or a field of it, by its name in any case...
        private static string Argument(XmlElement call, string name)
        {
            foreach (XmlElement element in call.GetElementsByTagName("*"))
            {
                if (string.Equals(element.LocalName, name, StringComparison.OrdinalIgnoreCase))
                    return element.InnerText;
            }
            throw new Exception("Missing argument " + name);
        }

        private static byte[] Envelope(Action<XmlWriter> writeBody)
        {
            MemoryStream stream = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return stream.ToArray();
        }

        private static byte[] Compress(byte[] data)
        {
            MemoryStream stream = new MemoryStream();
            using (GZipStream gzip = new GZipStream(stream, CompressionMode.Compress))
                gzip.Write(data, 0, data.Length);
            return stream.ToArray();
        }

        private static void Reply(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private class ExportJob
        {
            public ServerJob ServerJob = new ServerJob();
            public volatile JobStatus Status = JobStatus.Running;
            public ApplicationExportResult Result;

            public void Run(string fileName)
            {
                try
                {
                    ApplicationExportResult result = new ApplicationExportResult();
                    byte[] data = File.ReadAllBytes(fileName);
                    result.IsFullExport = true;
                    result.DataSize = data.Length;
                    result.IsDataCompressed = data.Length > CompressMin;
                    result.ApplicationData = result.IsDataCompressed ? Compress(data) : data;
                    Result = result;
                    Status = JobStatus.Completed;
                }
                catch (Exception)
                {
                    Status = JobStatus.Failed;
                }
            }
        }
    }
}
