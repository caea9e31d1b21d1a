/*
 * SOAP client proxy for logging on. CreateSession sends a user name, password and locale and
 * returns a Session, whose Guid the library, application and job calls then take as their session
 * argument.
 */
namespace BPMAFileGenerator.Sessions {
    
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SessionsSoap", Namespace="http://bpma/webservices/")]
    public class Sessions : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bpma/webservices/CreateSession", RequestNamespace="http://bpma/webservices/", ResponseNamespace="http://bpma/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Session CreateSession(string userName, string password, string locale) {
            // The argument order and the method-name string must match the signature for Invoke.
            object[] results = this.Invoke("CreateSession", new object[] {
                        userName,
                        password,
                        locale});
            // Index 0 holds the deserialized Session.
            return ((Session)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class Session {
        
        /// <summary>
        /// Guid.Empty until deserialization or a caller sets it.
        /// </summary>
        private System.Guid sessionIDField;
        
        /// <remarks/>
        public System.Guid SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
            }
        }
    }
}
