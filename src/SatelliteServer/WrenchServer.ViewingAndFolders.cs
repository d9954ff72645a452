#pragma warning disable 1591

namespace ServerConfig.SatelliteServer {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="WrenchServerSoap", Namespace="http://VelveLix/")]
    public partial class WrenchServer : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/RaiseReplicationRequest with destination path", RequestElementName="RaiseReplicationRequest with destination path", RequestNamespace="http://VelveLix/", ResponseElementName="RaiseReplicationRequest with destination pathResponse", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute("RaiseReplicationRequest with destination pathResult")]
        public int RaiseReplicationRequest_PDF(string vsToken, int viFileID, int viserverId, string sFileDestinationPath, string vLoginname, bool bisForecReplicate, ref string rsErr) {
            // Invoke finds the operation by the string given here, which is this method's own name
            // because it has no MessageName. It serializes every array element, in this order,
            // into the wrapped request element named by RequestElementName above. It then blocks
            // until the response arrives. The ref value rsErr is sent too, so whatever the caller
            // placed in it travels to the service before being replaced.
            object[] results = this.Invoke("RaiseReplicationRequest_PDF", new object[] {
                        vsToken,
                        viFileID,
                        viserverId,
                        sFileDestinationPath,
                        vLoginname,
                        bisForecReplicate,
                        rsErr});
            // The response array holds the return value at index 0, followed by each ref parameter
            // in declaration order. Here there are two entries, so rsErr is read from index 1 and
            // overwrites the caller's string.
            rsErr = ((string)(results[1]));
            // The integer comes back as the service sent it; this proxy applies no check or
            // mapping, so what its values mean is decided by the caller.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RaiseReplicationRequest_PDFAsync(string vsToken, int viFileID, int viserverId, string sFileDestinationPath, string vLoginname, bool bisForecReplicate, string rsErr) {
            // The short overload passes a null userState, so a Completed handler cannot tell this
            // call apart by state object from other calls started the same way.
            this.RaiseReplicationRequest_PDFAsync(vsToken, viFileID, viserverId, sFileDestinationPath, vLoginname, bisForecReplicate, rsErr, null);
        }
        
        /// <remarks/>
        public void RaiseReplicationRequest_PDFAsync(string vsToken, int viFileID, int viserverId, string sFileDestinationPath, string vLoginname, bool bisForecReplicate, string rsErr, object userState) {
            // The completion delegate is created once and cached in this field. Every later async
            // call of this operation on the same proxy reuses that instance.
            if ((this.RaiseReplicationRequest_PDFOperationCompleted == null)) {
                this.RaiseReplicationRequest_PDFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRaiseReplicationRequest_PDFOperationCompleted);
            }
            // InvokeAsync returns at once. The ref-style values are passed by value here, so
            // anything the service sends back reaches the caller only through the Completed event
            // args, never through these parameters. The completion delegate runs through the
            // synchronization context captured when the call starts, so a call made on a UI thread
            // is reported on that thread.
            this.InvokeAsync("RaiseReplicationRequest_PDF", new object[] {
                        vsToken,
                        viFileID,
                        viserverId,
                        sFileDestinationPath,
                        vLoginname,
                        bisForecReplicate,
                        rsErr}, this.RaiseReplicationRequest_PDFOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async replication request ends, whether it succeeded, failed or was
        /// cancelled. If nothing is subscribed to RaiseReplicationRequest_PDFCompleted, the
        /// outcome, including any error, is dropped without notice.
        /// </summary>
        private void OnRaiseReplicationRequest_PDFOperationCompleted(object arg) {
            if ((this.RaiseReplicationRequest_PDFCompleted != null)) {
                // The argument posted by InvokeAsync is an InvokeCompletedEventArgs. Its Results
                // array has the same layout as in the blocking call: index 0 is the return value
                // and index 1 is rsErr.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are passed through unchanged, and the sender is
                // this proxy instance, so one handler can serve several proxies.
                this.RaiseReplicationRequest_PDFCompleted(this, new RaiseReplicationRequest_PDFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.WebMethodAttribute(MessageName="ViewDocuments1")]
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ViewDocuments_WEBACCESS", RequestElementName="ViewDocuments_WEBACCESS", RequestNamespace="http://VelveLix/", ResponseElementName="ViewDocuments_WEBACCESSResponse", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute("ViewDocuments_WEBACCESSResult")]
        public int ViewDocuments(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, string sMacID, ref System.Data.DataSet oDsErr, ref string surl, ref string rsErr) {
            // "ViewDocuments1" is this overload's MessageName, not its C# name. Invoke needs it
            // because two public methods are called ViewDocuments, and the bare name would not
            // pick one. The element on the wire is still the RequestElementName from the
            // attribute.
            object[] results = this.Invoke("ViewDocuments1", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        iserveriD,
                        sMacID,
                        oDsErr,
                        surl,
                        rsErr});
            // The response holds four entries: [0] the return int, [1] oDsErr, [2] surl and [3]
            // rsErr. The DataSet sent in the request is replaced by the one read from the
            // response, so the caller's original object is not updated in place.
            oDsErr = ((System.Data.DataSet)(results[1]));
            surl = ((string)(results[2]));
            rsErr = ((string)(results[3]));
            // The return value is read last, after all three ref values have been assigned.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ViewDocuments1Async(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, string sMacID, System.Data.DataSet oDsErr, string surl, string rsErr) {
            // Async form of the ViewDocuments overload whose message name is ViewDocuments1. It
            // reports through ViewDocuments1Completed, which is separate from the event of the
            // file-id overload.
            this.ViewDocuments1Async(iDocID, iRevNo, iVerNo, LoginName, iserveriD, sMacID, oDsErr, surl, rsErr, null);
        }
        
        /// <remarks/>
        public void ViewDocuments1Async(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, string sMacID, System.Data.DataSet oDsErr, string surl, string rsErr, object userState) {
            // Same lazy caching as in every other operation: one delegate per operation, kept for
            // the life of the proxy.
            if ((this.ViewDocuments1OperationCompleted == null)) {
                this.ViewDocuments1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnViewDocuments1OperationCompleted);
            }
            // The DataSet and both strings are serialized into the request exactly as given. Their
            // updated values come back only in ViewDocuments1CompletedEventArgs.
            this.InvokeAsync("ViewDocuments1", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        iserveriD,
                        sMacID,
                        oDsErr,
                        surl,
                        rsErr}, this.ViewDocuments1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ViewDocuments1Completed with the four-entry result array. With no subscriber, the
        /// result is discarded.
        /// </summary>
        private void OnViewDocuments1OperationCompleted(object arg) {
            if ((this.ViewDocuments1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args wrap Results unchanged, so the order from the blocking call
                // applies: return value, oDsErr, surl, rsErr.
                this.ViewDocuments1Completed(this, new ViewDocuments1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.WebMethodAttribute(MessageName="View_Associated1")]
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/View_Associated_WEBACCESS", RequestElementName="View_Associated_WEBACCESS", RequestNamespace="http://VelveLix/", ResponseElementName="View_Associated_WEBACCESSResponse", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute("View_Associated_WEBACCESSResult")]
        public int View_Associated(int iAssociatedID, string LoginName, int iserveriD, string sMacID, ref string surl, ref string rsErr) {
            // Invoked by the MessageName "View_Associated1" so the attributes of this method are
            // found. Six values are sent, including the current surl and rsErr.
            object[] results = this.Invoke("View_Associated1", new object[] {
                        iAssociatedID,
                        LoginName,
                        iserveriD,
                        sMacID,
                        surl,
                        rsErr});
            // Three entries come back: [0] return int, [1] surl, [2] rsErr. Both ref strings are
            // overwritten even if the caller set them before the call.
            surl = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void View_Associated1Async(int iAssociatedID, string LoginName, int iserveriD, string sMacID, string surl, string rsErr) {
            // Delegates to the full overload with a null userState.
            this.View_Associated1Async(iAssociatedID, LoginName, iserveriD, sMacID, surl, rsErr, null);
        }
        
        /// <remarks/>
        public void View_Associated1Async(int iAssociatedID, string LoginName, int iserveriD, string sMacID, string surl, string rsErr, object userState) {
            // The View_Associated1 completion delegate is built on the first async call and kept
            // for later ones.
            if ((this.View_Associated1OperationCompleted == null)) {
                this.View_Associated1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnView_Associated1OperationCompleted);
            }
            // Returns before the service answers. surl and rsErr are request inputs only here, and
            // the service's values for them arrive in the event args.
            this.InvokeAsync("View_Associated1", new object[] {
                        iAssociatedID,
                        LoginName,
                        iserveriD,
                        sMacID,
                        surl,
                        rsErr}, this.View_Associated1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished View_Associated1 call to its Completed event, passing errors and
        /// cancellation along, not throwing them.
        /// </summary>
        private void OnView_Associated1OperationCompleted(object arg) {
            if ((this.View_Associated1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.View_Associated1Completed(this, new View_Associated1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetDirectoriesFiles", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDirectoriesFiles(string vsToken, string RootDirectory, ref string[] sDirectories, ref string[] sFiles, ref string rsErr) {
            // Both arrays are sent in the request as well as received. A caller that passes null
            // simply sends no listing of its own.
            object[] results = this.Invoke("GetDirectoriesFiles", new object[] {
                        vsToken,
                        RootDirectory,
                        sDirectories,
                        sFiles,
                        rsErr});
            // The response has four entries: [0] return int, [1] sDirectories, [2] sFiles, [3]
            // rsErr. For example, a root holding two folders and one file would fill indexes 1 and
            // 2 with arrays of length 2 and 1.
            sDirectories = ((string[])(results[1]));
            sFiles = ((string[])(results[2]));
            rsErr = ((string)(results[3]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDirectoriesFilesAsync(string vsToken, string RootDirectory, string[] sDirectories, string[] sFiles, string rsErr) {
            // Short overload; userState is null.
            this.GetDirectoriesFilesAsync(vsToken, RootDirectory, sDirectories, sFiles, rsErr, null);
        }
        
        /// <remarks/>
        public void GetDirectoriesFilesAsync(string vsToken, string RootDirectory, string[] sDirectories, string[] sFiles, string rsErr, object userState) {
            // Lazily creates the delegate that routes the GetDirectoriesFiles result back to
            // OnGetDirectoriesFilesOperationCompleted.
            if ((this.GetDirectoriesFilesOperationCompleted == null)) {
                this.GetDirectoriesFilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDirectoriesFilesOperationCompleted);
            }
            // The two arrays are passed as they stand. The listings returned by the service reach
            // the caller only through GetDirectoriesFilesCompletedEventArgs.
            this.InvokeAsync("GetDirectoriesFiles", new object[] {
                        vsToken,
                        RootDirectory,
                        sDirectories,
                        sFiles,
                        rsErr}, this.GetDirectoriesFilesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDirectoriesFilesCompleted when a handler is attached; otherwise the listing is
        /// lost.
        /// </summary>
        private void OnGetDirectoriesFilesOperationCompleted(object arg) {
            if ((this.GetDirectoriesFilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDirectoriesFilesCompleted(this, new GetDirectoriesFilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/SetJviewSettings", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SetJviewSettings(string SfileIni, string sSecetion, string sKey, string Svalue, ref string rsErr) {
            // Four strings travel to the service unchanged: the INI file value, section, key and
            // new value, in that order, followed by the current rsErr.
            object[] results = this.Invoke("SetJviewSettings", new object[] {
                        SfileIni,
                        sSecetion,
                        sKey,
                        Svalue,
                        rsErr});
            // Only rsErr comes back beside the return value, at index 1. No echo of the stored
            // setting is returned.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SetJviewSettingsAsync(string SfileIni, string sSecetion, string sKey, string Svalue, string rsErr) {
            // Delegates with a null userState.
            this.SetJviewSettingsAsync(SfileIni, sSecetion, sKey, Svalue, rsErr, null);
        }
        
        /// <remarks/>
        public void SetJviewSettingsAsync(string SfileIni, string sSecetion, string sKey, string Svalue, string rsErr, object userState) {
            // Creates the SetJviewSettings completion delegate once per proxy instance.
            if ((this.SetJviewSettingsOperationCompleted == null)) {
                this.SetJviewSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetJviewSettingsOperationCompleted);
            }
            // Starts the settings write without blocking. Success is known only from the return
            // value in the event args.
            this.InvokeAsync("SetJviewSettings", new object[] {
                        SfileIni,
                        sSecetion,
                        sKey,
                        Svalue,
                        rsErr}, this.SetJviewSettingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the finished settings call into SetJviewSettingsCompleted. Errors are passed in
        /// the args, not thrown here.
        /// </summary>
        private void OnSetJviewSettingsOperationCompleted(object arg) {
            if ((this.SetJviewSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetJviewSettingsCompleted(this, new SetJviewSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetClientIdetification", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetClientIdetification(ref string rsErr) {
            // rsErr is the only value sent; the operation takes no token or other input.
            object[] results = this.Invoke("GetClientIdetification", new object[] {
                        rsErr});
            // Index 1 carries rsErr, and index 0 holds the string result instead of the integer
            // most operations here return.
            rsErr = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientIdetificationAsync(string rsErr) {
            // Async form with a null userState.
            this.GetClientIdetificationAsync(rsErr, null);
        }
        
        /// <remarks/>
        public void GetClientIdetificationAsync(string rsErr, object userState) {
            // Builds the GetClientIdetification delegate the first time an async call is made.
            if ((this.GetClientIdetificationOperationCompleted == null)) {
                this.GetClientIdetificationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientIdetificationOperationCompleted);
            }
            // Only rsErr is sent. The returned string and the new rsErr both arrive through the
            // event args.
            this.InvokeAsync("GetClientIdetification", new object[] {
                        rsErr}, this.GetClientIdetificationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetClientIdetificationCompleted with the two-entry result array.
        /// </summary>
        private void OnGetClientIdetificationOperationCompleted(object arg) {
            if ((this.GetClientIdetificationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetClientIdetificationCompleted(this, new GetClientIdetificationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.WebMethodAttribute(MessageName="ViewDocuments2")]
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/ViewDocuments witf fileid", RequestElementName="ViewDocuments witf fileid", RequestNamespace="http://VelveLix/", ResponseElementName="ViewDocuments witf fileidResponse", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute("ViewDocuments witf fileidResult")]
        public int ViewDocuments(int iFileId, string LoginName, int iserveriD, ref string sMacID, ref string sSerCacheFilePath, ref string sUrl, ref string rsErr) {
            // Invoked as "ViewDocuments2", the MessageName that separates this file-id overload
            // from the document/revision/version overload. Unlike that overload, sMacID is ref
            // here, so the service can send a value back for it.
            object[] results = this.Invoke("ViewDocuments2", new object[] {
                        iFileId,
                        LoginName,
                        iserveriD,
                        sMacID,
                        sSerCacheFilePath,
                        sUrl,
                        rsErr});
            // Five entries come back: [0] return int, [1] sMacID, [2] sSerCacheFilePath, [3] sUrl,
            // [4] rsErr. The assignments follow that order, and every ref string is replaced.
            sMacID = ((string)(results[1]));
            sSerCacheFilePath = ((string)(results[2]));
            sUrl = ((string)(results[3]));
            rsErr = ((string)(results[4]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ViewDocuments2Async(int iFileId, string LoginName, int iserveriD, string sMacID, string sSerCacheFilePath, string sUrl, string rsErr) {
            // Forwards to the full ViewDocuments2Async overload with a null userState.
            this.ViewDocuments2Async(iFileId, LoginName, iserveriD, sMacID, sSerCacheFilePath, sUrl, rsErr, null);
        }
        
        /// <remarks/>
        public void ViewDocuments2Async(int iFileId, string LoginName, int iserveriD, string sMacID, string sSerCacheFilePath, string sUrl, string rsErr, object userState) {
            // Caches the completion delegate for ViewDocuments2, separate from the ViewDocuments1
            // one.
            if ((this.ViewDocuments2OperationCompleted == null)) {
                this.ViewDocuments2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnViewDocuments2OperationCompleted);
            }
            // The four ref-style strings are sent as given. Their returned values arrive only in
            // ViewDocuments2CompletedEventArgs.
            this.InvokeAsync("ViewDocuments2", new object[] {
                        iFileId,
                        LoginName,
                        iserveriD,
                        sMacID,
                        sSerCacheFilePath,
                        sUrl,
                        rsErr}, this.ViewDocuments2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ViewDocuments2Completed. Results keep the five-entry layout of the blocking call.
        /// </summary>
        private void OnViewDocuments2OperationCompleted(object arg) {
            if ((this.ViewDocuments2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ViewDocuments2Completed(this, new ViewDocuments2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/SaveMarkup", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveMarkup(string vsToken, int iDocID, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, ref System.Data.DataSet oDsMakups, ref string rsErr) {
            // Twelve values are sent in this order, including the markup DataSet and rsErr. The
            // order must match the method's parameter order, because the serializer maps array
            // positions to parameters.
            object[] results = this.Invoke("SaveMarkup", new object[] {
                        vsToken,
                        iDocID,
                        iRevisionNo,
                        iVersionNo,
                        iRunID,
                        iRoutingID,
                        iRoutingSubID,
                        vsJvueServer,
                        viserverId,
                        vLoginname,
                        oDsMakups,
                        rsErr});
            // The response holds [0] return int, [1] oDsMakups, [2] rsErr. The caller's DataSet
            // reference is replaced by the deserialized one, not merged into it.
            oDsMakups = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SaveMarkupAsync(string vsToken, int iDocID, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, System.Data.DataSet oDsMakups, string rsErr) {
            // Short async overload; userState is null.
            this.SaveMarkupAsync(vsToken, iDocID, iRevisionNo, iVersionNo, iRunID, iRoutingID, iRoutingSubID, vsJvueServer, viserverId, vLoginname, oDsMakups, rsErr, null);
        }
        
        /// <remarks/>
        public void SaveMarkupAsync(string vsToken, int iDocID, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, System.Data.DataSet oDsMakups, string rsErr, object userState) {
            // Creates the SaveMarkup completion delegate on first use.
            if ((this.SaveMarkupOperationCompleted == null)) {
                this.SaveMarkupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveMarkupOperationCompleted);
            }
            // The same twelve values as the blocking call. The updated markup DataSet comes back
            // only through SaveMarkupCompletedEventArgs.
            this.InvokeAsync("SaveMarkup", new object[] {
                        vsToken,
                        iDocID,
                        iRevisionNo,
                        iVersionNo,
                        iRunID,
                        iRoutingID,
                        iRoutingSubID,
                        vsJvueServer,
                        viserverId,
                        vLoginname,
                        oDsMakups,
                        rsErr}, this.SaveMarkupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SaveMarkupCompleted for the document-id overload.
        /// </summary>
        private void OnSaveMarkupOperationCompleted(object arg) {
            if ((this.SaveMarkupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveMarkupCompleted(this, new SaveMarkupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.WebMethodAttribute(MessageName="SaveMarkup1")]
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/SaveMarkupForCR", RequestElementName="SaveMarkupForCR", RequestNamespace="http://VelveLix/", ResponseElementName="SaveMarkupForCRResponse", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: global::System.Xml.Serialization.XmlElementAttribute("SaveMarkupForCRResult")]
        public int SaveMarkup(string vsToken, int iObjectID, string sLinkObjectType, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, ref System.Data.DataSet oDsMakups, ref string rsErr) {
            // Invoked as "SaveMarkup1", the MessageName of this overload. It identifies the target
            // by iObjectID plus sLinkObjectType where the other overload uses iDocID, making
            // thirteen values in all.
            object[] results = this.Invoke("SaveMarkup1", new object[] {
                        vsToken,
                        iObjectID,
                        sLinkObjectType,
                        iRevisionNo,
                        iVersionNo,
                        iRunID,
                        iRoutingID,
                        iRoutingSubID,
                        vsJvueServer,
                        viserverId,
                        vLoginname,
                        oDsMakups,
                        rsErr});
            // Same return layout as the other SaveMarkup: [0] int, [1] oDsMakups, [2] rsErr.
            oDsMakups = ((System.Data.DataSet)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SaveMarkup1Async(string vsToken, int iObjectID, string sLinkObjectType, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, System.Data.DataSet oDsMakups, string rsErr) {
            // Delegates to the full SaveMarkup1Async overload with a null userState.
            this.SaveMarkup1Async(vsToken, iObjectID, sLinkObjectType, iRevisionNo, iVersionNo, iRunID, iRoutingID, iRoutingSubID, vsJvueServer, viserverId, vLoginname, oDsMakups, rsErr, null);
        }
        
        /// <remarks/>
        public void SaveMarkup1Async(string vsToken, int iObjectID, string sLinkObjectType, int iRevisionNo, int iVersionNo, int iRunID, int iRoutingID, int iRoutingSubID, string vsJvueServer, int viserverId, string vLoginname, System.Data.DataSet oDsMakups, string rsErr, object userState) {
            // Keeps its own completion delegate, distinct from the SaveMarkup one, so the two
            // overloads raise different events.
            if ((this.SaveMarkup1OperationCompleted == null)) {
                this.SaveMarkup1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveMarkup1OperationCompleted);
            }
            // Sends all thirteen values and returns before the markup is saved.
            this.InvokeAsync("SaveMarkup1", new object[] {
                        vsToken,
                        iObjectID,
                        sLinkObjectType,
                        iRevisionNo,
                        iVersionNo,
                        iRunID,
                        iRoutingID,
                        iRoutingSubID,
                        vsJvueServer,
                        viserverId,
                        vLoginname,
                        oDsMakups,
                        rsErr}, this.SaveMarkup1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SaveMarkup1Completed, which is separate from SaveMarkupCompleted.
        /// </summary>
        private void OnSaveMarkup1OperationCompleted(object arg) {
            if ((this.SaveMarkup1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveMarkup1Completed(this, new SaveMarkup1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/CreateDirectory", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateDirectory(string vsToken, string vsDirectoryName, ref string rsErr) {
            // Sends the token, the directory name and the current rsErr. Nothing in this method
            // checks the name before it is sent.
            object[] results = this.Invoke("CreateDirectory", new object[] {
                        vsToken,
                        vsDirectoryName,
                        rsErr});
            // Only rsErr is returned beside the integer, at index 1.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CreateDirectoryAsync(string vsToken, string vsDirectoryName, string rsErr) {
            // Short overload with a null userState.
            this.CreateDirectoryAsync(vsToken, vsDirectoryName, rsErr, null);
        }
        
        /// <remarks/>
        public void CreateDirectoryAsync(string vsToken, string vsDirectoryName, string rsErr, object userState) {
            // Creates the CreateDirectory completion delegate once.
            if ((this.CreateDirectoryOperationCompleted == null)) {
                this.CreateDirectoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDirectoryOperationCompleted);
            }
            // Starts the create request without waiting. The outcome is known only from
            // CreateDirectoryCompleted.
            this.InvokeAsync("CreateDirectory", new object[] {
                        vsToken,
                        vsDirectoryName,
                        rsErr}, this.CreateDirectoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished create call to CreateDirectoryCompleted, if any handler is
        /// attached.
        /// </summary>
        private void OnCreateDirectoryOperationCompleted(object arg) {
            if ((this.CreateDirectoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateDirectoryCompleted(this, new CreateDirectoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetDrives", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDrives(string vsToken, ref string[] sLogicalDrives, ref string rsErr) {
            // The drive array is sent as well as received. Passing null is the usual way to send
            // no list.
            object[] results = this.Invoke("GetDrives", new object[] {
                        vsToken,
                        sLogicalDrives,
                        rsErr});
            // [1] is the drive list and [2] is rsErr. For example, a server reporting two drives
            // yields an array of length 2 at index 1.
            sLogicalDrives = ((string[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDrivesAsync(string vsToken, string[] sLogicalDrives, string rsErr) {
            // Async form with a null userState.
            this.GetDrivesAsync(vsToken, sLogicalDrives, rsErr, null);
        }
        
        /// <remarks/>
        public void GetDrivesAsync(string vsToken, string[] sLogicalDrives, string rsErr, object userState) {
            // Builds the GetDrives delegate on the first async call.
            if ((this.GetDrivesOperationCompleted == null)) {
                this.GetDrivesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrivesOperationCompleted);
            }
            // The drive list returned by the service reaches the caller only through
            // GetDrivesCompletedEventArgs.
            this.InvokeAsync("GetDrives", new object[] {
                        vsToken,
                        sLogicalDrives,
                        rsErr}, this.GetDrivesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDrivesCompleted with the three-entry result array.
        /// </summary>
        private void OnGetDrivesOperationCompleted(object arg) {
            if ((this.GetDrivesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDrivesCompleted(this, new GetDrivesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetDirectories", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDirectories(string vsToken, string RootDirectory, ref string[] sDirectories, ref string rsErr) {
            // Lists only directories under RootDirectory. The array parameter is sent in the
            // request like the other ref values.
            object[] results = this.Invoke("GetDirectories", new object[] {
                        vsToken,
                        RootDirectory,
                        sDirectories,
                        rsErr});
            // [1] is sDirectories and [2] is rsErr. There is no file array here, unlike
            // GetDirectoriesFiles.
            sDirectories = ((string[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDirectoriesAsync(string vsToken, string RootDirectory, string[] sDirectories, string rsErr) {
            // Delegates with a null userState.
            this.GetDirectoriesAsync(vsToken, RootDirectory, sDirectories, rsErr, null);
        }
        
        /// <remarks/>
        public void GetDirectoriesAsync(string vsToken, string RootDirectory, string[] sDirectories, string rsErr, object userState) {
            // Caches the GetDirectories completion delegate.
            if ((this.GetDirectoriesOperationCompleted == null)) {
                this.GetDirectoriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDirectoriesOperationCompleted);
            }
            // The returned folder list arrives only through GetDirectoriesCompletedEventArgs.
            this.InvokeAsync("GetDirectories", new object[] {
                        vsToken,
                        RootDirectory,
                        sDirectories,
                        rsErr}, this.GetDirectoriesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDirectoriesCompleted; without a handler the listing is dropped.
        /// </summary>
        private void OnGetDirectoriesOperationCompleted(object arg) {
            if ((this.GetDirectoriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDirectoriesCompleted(this, new GetDirectoriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/GetFiles", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetFiles(string vsToken, string DirectoryName, ref string[] sFileNames, ref string rsErr) {
            // Lists the files of DirectoryName. sFileNames is sent in the request too.
            object[] results = this.Invoke("GetFiles", new object[] {
                        vsToken,
                        DirectoryName,
                        sFileNames,
                        rsErr});
            // [1] is sFileNames and [2] is rsErr, the same shape as GetDirectories.
            sFileNames = ((string[])(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetFilesAsync(string vsToken, string DirectoryName, string[] sFileNames, string rsErr) {
            // Short async overload with a null userState.
            this.GetFilesAsync(vsToken, DirectoryName, sFileNames, rsErr, null);
        }
        
        /// <remarks/>
        public void GetFilesAsync(string vsToken, string DirectoryName, string[] sFileNames, string rsErr, object userState) {
            // Creates the GetFiles completion delegate on first use.
            if ((this.GetFilesOperationCompleted == null)) {
                this.GetFilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFilesOperationCompleted);
            }
            // Starts the file listing asynchronously; its result comes through GetFilesCompleted.
            this.InvokeAsync("GetFiles", new object[] {
                        vsToken,
                        DirectoryName,
                        sFileNames,
                        rsErr}, this.GetFilesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetFilesCompleted when a handler is attached.
        /// </summary>
        private void OnGetFilesOperationCompleted(object arg) {
            if ((this.GetFilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFilesCompleted(this, new GetFilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/IsDirectoryExists", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsDirectoryExists(string vsToken, string DirectoryName) {
            // Only the token and the directory name are sent. This operation has no rsErr, so
            // there is no error text beside the boolean result.
            object[] results = this.Invoke("IsDirectoryExists", new object[] {
                        vsToken,
                        DirectoryName});
            // The result array has a single entry, the boolean.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsDirectoryExistsAsync(string vsToken, string DirectoryName) {
            // Delegates with a null userState.
            this.IsDirectoryExistsAsync(vsToken, DirectoryName, null);
        }
        
        /// <remarks/>
        public void IsDirectoryExistsAsync(string vsToken, string DirectoryName, object userState) {
            // Creates the IsDirectoryExists delegate once per proxy.
            if ((this.IsDirectoryExistsOperationCompleted == null)) {
                this.IsDirectoryExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsDirectoryExistsOperationCompleted);
            }
            // Two values are sent. The boolean answer arrives only in
            // IsDirectoryExistsCompletedEventArgs.
            this.InvokeAsync("IsDirectoryExists", new object[] {
                        vsToken,
                        DirectoryName}, this.IsDirectoryExistsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises IsDirectoryExistsCompleted; a failed call is reported through the args' Error,
        /// not as false.
        /// </summary>
        private void OnIsDirectoryExistsOperationCompleted(object arg) {
            if ((this.IsDirectoryExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsDirectoryExistsCompleted(this, new IsDirectoryExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://VelveLix/IsFileExists", RequestNamespace="http://VelveLix/", ResponseNamespace="http://VelveLix/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsFileExists(string vsToken, string FileName) {
            // Mirrors IsDirectoryExists for a file path: token and name are sent, and no error
            // string comes back.
            object[] results = this.Invoke("IsFileExists", new object[] {
                        vsToken,
                        FileName});
            // The single result entry is the boolean.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsFileExistsAsync(string vsToken, string FileName) {
            // Short overload with a null userState.
            this.IsFileExistsAsync(vsToken, FileName, null);
        }
        
        /// <remarks/>
        public void IsFileExistsAsync(string vsToken, string FileName, object userState) {
            // Lazily creates the IsFileExists completion delegate.
            if ((this.IsFileExistsOperationCompleted == null)) {
                this.IsFileExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsFileExistsOperationCompleted);
            }
            // Starts the existence check without blocking; its answer arrives through
            // IsFileExistsCompleted.
            this.InvokeAsync("IsFileExists", new object[] {
                        vsToken,
                        FileName}, this.IsFileExistsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises IsFileExistsCompleted with the one-entry result array, passing along errors and
        /// cancellation.
        /// </summary>
        private void OnIsFileExistsOperationCompleted(object arg) {
            if ((this.IsFileExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsFileExistsCompleted(this, new IsFileExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
