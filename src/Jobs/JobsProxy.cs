/*
 * SOAP client proxy for asking about a server job, plus the enums it uses. GetJobStatus sends the
 * session Guid and job number that together identify a job, the two values a ServerJob from
 * Applications.StartExport carries, and it returns one JobStatus.
 */
namespace BPMAFileGenerator.Jobs {
    
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="JobsSoap", Namespace="http://bpma/webservices/")]
    public class Jobs : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bpma/webservices/GetJobStatus", RequestNamespace="http://bpma/webservices/", ResponseNamespace="http://bpma/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JobStatus GetJobStatus(System.Guid sessionID, int jobID) {
            // The argument order and the method-name string must match the signature for Invoke to
            // pair the values with their SOAP elements.
            object[] results = this.Invoke("GetJobStatus", new object[] {
                        sessionID,
                        jobID});
            // XmlSerializer reads the JobStatus element by member name, so status text that is not
            // one of the five listed members makes the read fail.
            return ((JobStatus)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum JobStatus {
        
        /// <remarks/>
        Starting,
        
        /// <remarks/>
        Running,
        
        /// <remarks/>
        Stopping,
        
        /// <remarks/>
        Completed,
        
        /// <remarks/>
        Failed,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum AttachmentType {
        
        /// <remarks/>
        Text,
    }
}
