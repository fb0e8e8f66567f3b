/*
 * SOAP client proxy for the web service at a fixed local address, built on SoapHttpClientProtocol.
 * Each remote operation comes as a synchronous method plus a Begin/End pair. The synchronous
 * method calls Invoke with the operation name and an object array of arguments in declared order,
 * then casts the first result element to the return type. Begin starts the same call through
 * BeginInvoke and returns an IAsyncResult, which must be handed to the matching End method; End
 * collects the reply with EndInvoke and applies the same cast. The pages use only the synchronous
 * forms.
 */
namespace NavisionWebApplication.localhost {
    using System;
    using System.Windows.Forms;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="NavisionServiceSoap", Namespace="http://tempuri.org/")]
    public class NavisionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public NavisionService() {
            // Every new proxy starts with this Url; callers can change Url before a call to reach
            // another server.
            this.Url = "http://localhost/NavisionWebService/NavisionService.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCompany", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Company GetCompany() {
            // An operation with no arguments sends an empty array, and results[0] is the single
            // return value from the wrapped response.
            object[] results = this.Invoke("GetCompany", new object[0]);
            return ((Company)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCompany(System.AsyncCallback callback, object asyncState) {
            // Returns at once; the reply is read later by passing the result to EndGetCompany.
            return this.BeginInvoke("GetCompany", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public Company EndGetCompany(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Company)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSalesDocument", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SalesDocument GetSalesDocument(string CompanyName) {
            // The argument array order must match the method's parameter order, here just
            // CompanyName.
            object[] results = this.Invoke("GetSalesDocument", new object[] {
                        CompanyName});
            return ((SalesDocument)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSalesDocument(string CompanyName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSalesDocument", new object[] {
                        CompanyName}, callback, asyncState);
        }
        
        /// <remarks/>
        public SalesDocument EndGetSalesDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SalesDocument)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSalesDocumentDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SalesDocumentDetail GetSalesDocumentDetail(string CompanyName, int DocumentType, string DocumentNo) {
            // Arguments go as CompanyName, DocumentType, DocumentNo; swapping their order in the
            // array would send values under the wrong parameters.
            object[] results = this.Invoke("GetSalesDocumentDetail", new object[] {
                        CompanyName,
                        DocumentType,
                        DocumentNo});
            return ((SalesDocumentDetail)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSalesDocumentDetail(string CompanyName, int DocumentType, string DocumentNo, System.AsyncCallback callback, object asyncState) {
            // The trailing callback and asyncState are not sent to the service; they come back
            // through the IAsyncResult.
            return this.BeginInvoke("GetSalesDocumentDetail", new object[] {
                        CompanyName,
                        DocumentType,
                        DocumentNo}, callback, asyncState);
        }
        
        /// <remarks/>
        public SalesDocumentDetail EndGetSalesDocumentDetail(System.IAsyncResult asyncResult) {
            // EndInvoke waits until the reply arrives and rethrows any SOAP fault or transport
            // error raised by the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((SalesDocumentDetail)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RunNavisionProcess", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RunNavisionProcess(string CompanyName, string FunctionName, string ParameterList) {
            // FunctionName selects what the service runs, and ParameterList carries its arguments
            // as one string. The pages pass "PostSalesDocument" with a comma-joined pair, and
            // "Synchronize" with an empty list.
            object[] results = this.Invoke("RunNavisionProcess", new object[] {
                        CompanyName,
                        FunctionName,
                        ParameterList});
            // The reply is a plain string, and WebForm1 treats "Completed" as success.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRunNavisionProcess(string CompanyName, string FunctionName, string ParameterList, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RunNavisionProcess", new object[] {
                        CompanyName,
                        FunctionName,
                        ParameterList}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRunNavisionProcess(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
