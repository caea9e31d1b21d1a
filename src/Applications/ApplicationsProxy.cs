/*
 * Client-side SOAP proxy for the application web service, plus the data types its calls exchange.
 * Each proxy method passes its arguments, in signature order, to the inherited
 * SoapHttpClientProtocol.Invoke under the operation's name. Invoke serializes them as a
 * document/literal wrapped request in the namespace set by the attributes, and the method casts
 * the first element of the returned array to its declared return type. An export is run as a
 * server job: StartExport hands back a ServerJob, and GetExportResult takes that same ServerJob to
 * fetch the outcome. ServerJob's two values match the two arguments of Jobs.GetJobStatus, so the
 * same handle also serves for asking about the job's progress.
 */
using BPMAFileGenerator.Libraries;

namespace BPMAFileGenerator.Applications {
    
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ApplicationsSoap", Namespace="http://bpma/webservices/")]
    public class Applications : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bpma/webservices/EnumApplications", RequestNamespace="http://bpma/webservices/", ResponseNamespace="http://bpma/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Application[] EnumApplications(LibraryLocator libraryLocator, PerspectiveCriteria perspectiveCriteria) {
            // The string must equal this C# method's own name, since Invoke finds the method's
            // SOAP attributes through it; renaming one without the other breaks the call. The
            // array must list the values in the same order as the parameters.
            object[] results = this.Invoke("EnumApplications", new object[] {
                        libraryLocator,
                        perspectiveCriteria});
            // In a wrapped response, index 0 holds the deserialized return value; any out
            // parameters would follow it, and this method has none.
            return ((Application[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bpma/webservices/StartExport", RequestNamespace="http://bpma/webservices/", ResponseNamespace="http://bpma/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServerJob StartExport(ApplicationLocator applicationLocator, string exportDefinition, ApplicationExportOptions exportOptions) {
            // Same pattern as EnumApplications: the values follow the signature's order, and the
            // string stays equal to the method name.
            object[] results = this.Invoke("StartExport", new object[] {
                        applicationLocator,
                        exportDefinition,
                        exportOptions});
            // The returned ServerJob is the handle to pass back unchanged to GetExportResult.
            return ((ServerJob)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bpma/webservices/GetExportResult", RequestNamespace="http://bpma/webservices/", ResponseNamespace="http://bpma/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ApplicationExportResult GetExportResult(ServerJob serverJob) {
            // The whole ServerJob, session ID and job ID together, is serialized as the single
            // wrapped argument.
            object[] results = this.Invoke("GetExportResult", new object[] {
                        serverJob});
            // Index 0 holds the export result of the job named by serverJob.
            return ((ApplicationExportResult)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class ServerJob {
        
        /// <summary>
        /// Guid.Empty until set.
        /// </summary>
        private System.Guid sessionIDField;
        
        /// <summary>
        /// 0 until set.
        /// </summary>
        private int jobIDField;
        
        /// <remarks/>
        public System.Guid SessionID {
            get {
                return this.sessionIDField;
            }
            // The setters are public so that XmlSerializer can fill both values when a response is
            // read. A ServerJob built by hand must set both values to name a job.
            set {
                this.sessionIDField = value;
            }
        }
        
        /// <remarks/>
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class QueryMember {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class ReferenceInfo {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class ValidationMessage {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum ValidationResultType {
        
        /// <remarks/>
        Success,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum PropertyAction {
        
        /// <remarks/>
        Edit,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum PropertyOrigin {
        
        /// <remarks/>
        Local,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class ApplicationLocatorByName : LibraryLocator {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class MemberListLocator : MemberLocator {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class MetadataMember : MemberLocator {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class Validation : MemberLocator {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class Formula : MemberLocator {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class ExportProfile : MemberLocator {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class ExportHeader : MemberLocator {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class ApplicationClass : MemberLocator {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class PropertyValueBoolean : PropertyValueBase {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class PropertyValueFloat : PropertyValueBase {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class PropertyValueInteger : PropertyValueBase {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class PropertyValueMemberArray : PropertyValueBase {
    }
}
