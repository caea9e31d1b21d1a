/*
 * SOAP client proxy for the library web service, plus the enums its types use. GetMasterLibrary
 * needs only a session Guid, such as the one inside the Session that Sessions.CreateSession
 * returns. Each enum here declares a single member, so XmlSerializer can read only that member's
 * name for it, and any other text in a response fails deserialization.
 */
namespace BPMAFileGenerator.Libraries {
    
    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LibrariesSoap", Namespace="http://bpma/webservices/")]
    public class Libraries : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bpma/webservices/GetMasterLibrary", RequestNamespace="http://bpma/webservices/", ResponseNamespace="http://bpma/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Library GetMasterLibrary(System.Guid sessionID) {
            // The session Guid is the sole wrapped argument, and the name string must equal this
            // method's name.
            object[] results = this.Invoke("GetMasterLibrary", new object[] {
                        sessionID});
            // Index 0 holds the deserialized Library.
            return ((Library)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum LibraryType {
        
        /// <remarks/>
        Master,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum DimensionType {
        
        /// <remarks/>
        Local,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum DimensionState {
        
        /// <remarks/>
        Active,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum AllowedDimensionAction {
        
        /// <remarks/>
        Edit,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum AllowedAction {
        
        /// <remarks/>
        Edit,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum TransactionAction1 {
        
        /// <remarks/>
        Add,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum TransactionLevel1 {
        
        /// <remarks/>
        Member,
    }
}
