#pragma warning disable 1591

namespace ServerConfig.Nucleus_Utilities {
    
    // Client proxy for the application server's Utilities.asmx, in the style of a generated web
    // reference, with only the operations Nucleus_GateWay calls. Nucleus_GateWay sets Url from
    // WrenchConfig.xml; there is no constructor with a default address.
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UtilitiesSoap", Namespace="http://VelveLix/")]
    public partial class Utilities : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetMessages", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMessages(ref string rsToken, int viModuleId, ref System.Data.DataSet roDsMessages, ref string[] rsErr) {
            object[] results = this.Invoke("GetMessages", new object[] {
                        rsToken,
                        viModuleId,
                        roDsMessages,
                        rsErr});
            rsToken = ((string)(results[1]));
            roDsMessages = ((System.Data.DataSet)(results[2]));
            rsErr = ((string[])(results[3]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetSchema_BulkCopyFiles", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetSchema_BulkCopyFiles(ref string rsToken, ref System.Data.DataSet roDsSchema, ref string[] rsErr) {
            object[] results = this.Invoke("GetSchema_BulkCopyFiles", new object[] {
                        rsToken,
                        roDsSchema,
                        rsErr});
            rsToken = ((string)(results[1]));
            roDsSchema = ((System.Data.DataSet)(results[2]));
            rsErr = ((string[])(results[3]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ResetDiagnosticsVariables", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ResetDiagnosticsVariables(ref string rsToken, ref string[] rsErr) {
            object[] results = this.Invoke("ResetDiagnosticsVariables", new object[] {
                        rsToken,
                        rsErr});
            rsToken = ((string)(results[1]));
            rsErr = ((string[])(results[2]));
            return ((int)(results[0]));
        }
    }
}
