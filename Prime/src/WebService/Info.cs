#pragma warning disable 1591

namespace Prime.Client.WebService {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <summary>
    /// Client of the server's Info.asmx web service (plain SOAP 1.1 over HTTP). It has no default
    /// address: WebServiceCache.PrimeInfo sets Url to the server of the login plus
    /// "/Service/Info.asmx" before the first call.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="InfoSoap", Namespace="http://prime.de/")]
    public class Info : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Info() {
        }
        
        /// <summary>
        /// Version numbers, auto-login permission and current time of the server. Needs no login.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://prime.de/GetServerInformation", RequestNamespace="http://prime.de/", ResponseNamespace="http://prime.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ServerInfo GetServerInformation() {
            object[] results = this.Invoke("GetServerInformation", new object[0]);
            return ((ServerInfo)(results[0]));
        }
    }
}

#pragma warning restore 1591
