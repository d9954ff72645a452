/*
 * Client-side SOAP proxy that forwards document, PDF, viewer, cache and replication requests to a
 * remote web service and hands the replies back to the caller. Most operations come in three
 * parts: a blocking method that calls Invoke and copies the reply array back into its ref
 * parameters, a pair of Async overloads that start the same call with InvokeAsync, and a private
 * completion handler that turns the framework's InvokeCompletedEventArgs into an
 * operation-specific Completed event. In each reply array, slot 0 holds the integer return code
 * and the later slots hold the ref parameters in declaration order. The async path shares one
 * lazily created SendOrPostCallback field per operation, so one callback instance serves every
 * async call of that operation on this proxy.
 */
namespace ServerConfig.SatelliteServer {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class WrenchServer : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion handler for the asynchronous GetTempFilePath call. InvokeAsync routes the
        /// finished call here through the cached SendOrPostCallback, and the handler re-raises it
        /// as GetTempFilePathCompleted. If no handler is subscribed at that moment, the reply,
        /// including any error it carries, is dropped without notice.
        /// </summary>
        private void OnGetTempFilePathOperationCompleted(object arg) {
            if ((this.GetTempFilePathCompleted != null)) {
                // The base class always passes an InvokeCompletedEventArgs to this callback, so
                // the hard cast is the expected path. Results, Error, Cancelled and UserState are
                // copied over unchanged, and the typed event args read the return value and the
                // former ref values out of Results.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTempFilePathCompleted(this, new GetTempFilePathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP action and namespaces must match the service contract exactly. Wrapped plus Literal
        /// means the arguments travel as child elements of a wrapper element named after the
        /// operation, and the reply returns in a matching response wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/IsFileExistInSatelliteVault", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int IsFileExistInSatelliteVault(int viFileId, string vsFilePath, ref string rsFileName, ref string rsErr) {
            // Invoke finds this method's SOAP attributes through the method-name string, so the
            // string must stay equal to the C# method name. rsFileName and rsErr are sent in the
            // request because they are ref. A SOAP fault from the server reaches the caller as an
            // exception thrown here, not as a return code.
            object[] results = this.Invoke("IsFileExistInSatelliteVault", new object[] {
                        viFileId,
                        vsFilePath,
                        rsFileName,
                        rsErr});
            // The reply array holds the return value and then only the ref parameters: [0] return
            // code, [1] rsFileName, [2] rsErr. viFileId and vsFilePath are by-value and have no
            // slot, which is why the indexes start again at 1 for the first ref parameter.
            rsFileName = ((string)(results[1]));
            rsErr = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Without a state token, a caller with
        /// several overlapping IsFileExistInSatelliteVault calls cannot tell their completion
        /// events apart.
        /// </summary>
        public void IsFileExistInSatelliteVaultAsync(int viFileId, string vsFilePath, string rsFileName, string rsErr) {
            this.IsFileExistInSatelliteVaultAsync(viFileId, vsFilePath, rsFileName, rsErr, null);
        }
        
        /// <summary>
        /// The ref parameters of the blocking version are taken by value here, because the call
        /// returns before the reply arrives. Their updated values reach the caller only through
        /// IsFileExistInSatelliteVaultCompleted.
        /// </summary>
        public void IsFileExistInSatelliteVaultAsync(int viFileId, string vsFilePath, string rsFileName, string rsErr, object userState) {
            // The callback delegate is built on first use and then kept in the field, so later
            // calls reuse the same instance instead of allocating a new one each time.
            if ((this.IsFileExistInSatelliteVaultOperationCompleted == null)) {
                this.IsFileExistInSatelliteVaultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsFileExistInSatelliteVaultOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply or an error arrives, it posts the cached
            // callback together with userState to the synchronization context captured at this
            // call, so a UI caller receives the event on its own thread.
            this.InvokeAsync("IsFileExistInSatelliteVault", new object[] {
                        viFileId,
                        vsFilePath,
                        rsFileName,
                        rsErr}, this.IsFileExistInSatelliteVaultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises IsFileExistInSatelliteVaultCompleted. The typed args get the raw Results array,
        /// so the integer result and the rsFileName and rsErr values sit at the same slots as in
        /// the blocking method.
        /// </summary>
        private void OnIsFileExistInSatelliteVaultOperationCompleted(object arg) {
            if ((this.IsFileExistInSatelliteVaultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsFileExistInSatelliteVaultCompleted(this, new IsFileExistInSatelliteVaultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The SOAP action names the CreatePDFSOnDemand operation. Because the attribute sets no
        /// element names, the wrapper elements use that method name on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/CreatePDFSOnDemand", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreatePDFSOnDemand(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, ref string rsErr) {
            // QueIDs is serialized as a repeated element inside the request wrapper. Only rsErr is
            // ref, so it is the single value besides the return code that comes back.
            object[] results = this.Invoke("CreatePDFSOnDemand", new object[] {
                        iServerID,
                        sLoginName,
                        QueIDs,
                        sPublishURL,
                        rsErr});
            // Reply layout for this operation: [0] return code, [1] rsErr. For example, a reply of
            // {0, ""} leaves rsErr empty and returns 0. What each code means is defined by the
            // server, not by this proxy.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, so completion events for overlapping calls on this proxy
        /// cannot be matched to their requests.
        /// </summary>
        public void CreatePDFSOnDemandAsync(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, string rsErr) {
            this.CreatePDFSOnDemandAsync(iServerID, sLoginName, QueIDs, sPublishURL, rsErr, null);
        }
        
        /// <summary>
        /// rsErr is taken by value because the async call cannot write back into the caller's
        /// variable. The server's rsErr comes back in the Results array delivered with
        /// CreatePDFSOnDemandCompleted.
        /// </summary>
        public void CreatePDFSOnDemandAsync(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, string rsErr, object userState) {
            if ((this.CreatePDFSOnDemandOperationCompleted == null)) {
                this.CreatePDFSOnDemandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePDFSOnDemandOperationCompleted);
            }
            // The argument order in this array must match the parameter order of the blocking
            // CreatePDFSOnDemand method, because the serializer maps the values to request
            // elements by position.
            this.InvokeAsync("CreatePDFSOnDemand", new object[] {
                        iServerID,
                        sLoginName,
                        QueIDs,
                        sPublishURL,
                        rsErr}, this.CreatePDFSOnDemandOperationCompleted, userState);
        }
        
        /// <summary>
        /// Re-raises the framework completion as CreatePDFSOnDemandCompleted. Error and Cancelled
        /// are passed through, so subscribers must check them before reading any result.
        /// </summary>
        private void OnCreatePDFSOnDemandOperationCompleted(object arg) {
            if ((this.CreatePDFSOnDemandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePDFSOnDemandCompleted(this, new CreatePDFSOnDemandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The action string and the method name both read InvokePublisingServer, and they have to
        /// stay exactly like that to match the service. Changing the spelling on this side alone
        /// would break the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/InvokePublisingServer", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InvokePublisingServer(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, ref string rsErr) {
            // Same argument list as CreatePDFSOnDemand, but sent under a different SOAP action, so
            // the server treats it as a separate operation.
            object[] results = this.Invoke("InvokePublisingServer", new object[] {
                        iServerID,
                        sLoginName,
                        QueIDs,
                        sPublishURL,
                        rsErr});
            // Reply layout: [0] return code, [1] rsErr. The server-side result of starting the
            // publishing call is therefore reported only through this pair.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for InvokePublisingServer.
        /// </summary>
        public void InvokePublisingServerAsync(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, string rsErr) {
            this.InvokePublisingServerAsync(iServerID, sLoginName, QueIDs, sPublishURL, rsErr, null);
        }
        
        /// <summary>
        /// Starts the call without blocking, and the reply is delivered through
        /// InvokePublisingServerCompleted. The callback field is created on the first call and
        /// reused after that.
        /// </summary>
        public void InvokePublisingServerAsync(int iServerID, string sLoginName, string[] QueIDs, string sPublishURL, string rsErr, object userState) {
            if ((this.InvokePublisingServerOperationCompleted == null)) {
                this.InvokePublisingServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInvokePublisingServerOperationCompleted);
            }
            this.InvokeAsync("InvokePublisingServer", new object[] {
                        iServerID,
                        sLoginName,
                        QueIDs,
                        sPublishURL,
                        rsErr}, this.InvokePublisingServerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Publishes the InvokePublisingServer reply to subscribers. If no handler is attached when
        /// the reply arrives, it is discarded.
        /// </summary>
        private void OnInvokePublisingServerOperationCompleted(object arg) {
            if ((this.InvokePublisingServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InvokePublisingServerCompleted(this, new InvokePublisingServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation takes the widest mix of by-value and ref parameters. The order of the ref
        /// parameters decides their slots in the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/CreatePDFOnDemand", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreatePDFOnDemand(string vsPSFilePath, int viDocId, string vsUserName, ref string rsOutputPDFPath, ref int QueueId, int riProcessPrioritySequenceNumber, ref string rsErr) {
            // All seven arguments are sent, including the current values of the ref parameters
            // rsOutputPDFPath, QueueId and rsErr, so the server sees whatever the caller put into
            // them before the call.
            object[] results = this.Invoke("CreatePDFOnDemand", new object[] {
                        vsPSFilePath,
                        viDocId,
                        vsUserName,
                        rsOutputPDFPath,
                        QueueId,
                        riProcessPrioritySequenceNumber,
                        rsErr});
            // Slots follow the ref parameters only: [1] rsOutputPDFPath, [2] QueueId, [3] rsErr.
            // riProcessPrioritySequenceNumber sits between QueueId and rsErr in the signature but
            // is by-value, so it gets no slot despite its rs-style prefix. Inserting a new ref
            // parameter would shift every later index.
            rsOutputPDFPath = ((string)(results[1]));
            // Unboxes to int. The reply element for QueueId is typed as an integer by the
            // contract, so the serializer returns a boxed int here.
            QueueId = ((int)(results[2]));
            rsErr = ((string)(results[3]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState. QueueId and rsOutputPDFPath are taken by value here, so
        /// the new queue id is read from the completion event's results.
        /// </summary>
        public void CreatePDFOnDemandAsync(string vsPSFilePath, int viDocId, string vsUserName, string rsOutputPDFPath, int QueueId, int riProcessPrioritySequenceNumber, string rsErr) {
            this.CreatePDFOnDemandAsync(vsPSFilePath, viDocId, vsUserName, rsOutputPDFPath, QueueId, riProcessPrioritySequenceNumber, rsErr, null);
        }
        
        /// <summary>
        /// Same argument order as the blocking method, sent through InvokeAsync with the cached
        /// CreatePDFOnDemand callback.
        /// </summary>
        public void CreatePDFOnDemandAsync(string vsPSFilePath, int viDocId, string vsUserName, string rsOutputPDFPath, int QueueId, int riProcessPrioritySequenceNumber, string rsErr, object userState) {
            if ((this.CreatePDFOnDemandOperationCompleted == null)) {
                this.CreatePDFOnDemandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePDFOnDemandOperationCompleted);
            }
            this.InvokeAsync("CreatePDFOnDemand", new object[] {
                        vsPSFilePath,
                        viDocId,
                        vsUserName,
                        rsOutputPDFPath,
                        QueueId,
                        riProcessPrioritySequenceNumber,
                        rsErr}, this.CreatePDFOnDemandOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the finished CreatePDFOnDemand call into CreatePDFOnDemandCompletedEventArgs. The
        /// Results array keeps the slot layout [0] return, [1] output path, [2] queue id, [3]
        /// error.
        /// </summary>
        private void OnCreatePDFOnDemandOperationCompleted(object arg) {
            if ((this.CreatePDFOnDemandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePDFOnDemandCompleted(this, new CreatePDFOnDemandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Small request with two integers in and an error string back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/CreatePDFRequest", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreatePDFRequest(int iFileID, int iRunMode, ref string rsErr) {
            // iRunMode is sent as a plain integer, and this proxy does not check its range. The
            // server decides which values it accepts.
            object[] results = this.Invoke("CreatePDFRequest", new object[] {
                        iFileID,
                        iRunMode,
                        rsErr});
            // Reply layout: [0] return code, [1] rsErr.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for CreatePDFRequest.
        /// </summary>
        public void CreatePDFRequestAsync(int iFileID, int iRunMode, string rsErr) {
            this.CreatePDFRequestAsync(iFileID, iRunMode, rsErr, null);
        }
        
        /// <summary>
        /// Starts CreatePDFRequest without blocking. As in the other async overloads, rsErr is sent
        /// only as an input value.
        /// </summary>
        public void CreatePDFRequestAsync(int iFileID, int iRunMode, string rsErr, object userState) {
            if ((this.CreatePDFRequestOperationCompleted == null)) {
                this.CreatePDFRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePDFRequestOperationCompleted);
            }
            this.InvokeAsync("CreatePDFRequest", new object[] {
                        iFileID,
                        iRunMode,
                        rsErr}, this.CreatePDFRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CreatePDFRequestCompleted with the raw results and the error and cancellation
        /// state.
        /// </summary>
        private void OnCreatePDFRequestOperationCompleted(object arg) {
            if ((this.CreatePDFRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreatePDFRequestCompleted(this, new CreatePDFRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Here the attribute maps the C# method BulkcopyWeb to the wire element
        /// BulkcopyofdocumentforWeb and its response wrapper, and the next attribute names the
        /// return element BulkcopyofdocumentforWebResult. The service sees only those element
        /// names, so the C# name can differ from the wire name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/BulkcopyofdocumentforWeb", RequestElementName="BulkcopyofdocumentforWeb", RequestNamespace="http://WrenchGlobal/", ResponseElementName="BulkcopyofdocumentforWebResponse", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("BulkcopyofdocumentforWebResult")]
        public int BulkcopyWeb(ref System.Data.DataSet oDsFileTocopy, ref string rsZipname, ref string webAccessLoginName, ref string rsErr) {
            // The string passed to Invoke is the C# name BulkcopyWeb and not the wire name,
            // because Invoke finds the attribute metadata by method name. Every parameter is ref,
            // so the DataSet and all three strings are sent and then replaced by the reply.
            object[] results = this.Invoke("BulkcopyWeb", new object[] {
                        oDsFileTocopy,
                        rsZipname,
                        webAccessLoginName,
                        rsErr});
            // Reply layout: [0] return, [1] oDsFileTocopy, [2] rsZipname, [3] webAccessLoginName,
            // [4] rsErr. The caller's DataSet variable is replaced with the deserialized reply
            // object and is not updated in place.
            oDsFileTocopy = ((System.Data.DataSet)(results[1]));
            rsZipname = ((string)(results[2]));
            webAccessLoginName = ((string)(results[3]));
            rsErr = ((string)(results[4]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for BulkcopyWeb. The async variant takes all four values by
        /// value.
        /// </summary>
        public void BulkcopyWebAsync(System.Data.DataSet oDsFileTocopy, string rsZipname, string webAccessLoginName, string rsErr) {
            this.BulkcopyWebAsync(oDsFileTocopy, rsZipname, webAccessLoginName, rsErr, null);
        }
        
        /// <summary>
        /// The method name passed to InvokeAsync has to be BulkcopyWeb for the same reason as in
        /// the blocking call: it selects this method's SOAP metadata.
        /// </summary>
        public void BulkcopyWebAsync(System.Data.DataSet oDsFileTocopy, string rsZipname, string webAccessLoginName, string rsErr, object userState) {
            if ((this.BulkcopyWebOperationCompleted == null)) {
                this.BulkcopyWebOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBulkcopyWebOperationCompleted);
            }
            this.InvokeAsync("BulkcopyWeb", new object[] {
                        oDsFileTocopy,
                        rsZipname,
                        webAccessLoginName,
                        rsErr}, this.BulkcopyWebOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises BulkcopyWebCompleted. The returned DataSet and zip name are reached through the
        /// event args' results, not through the arguments passed in.
        /// </summary>
        private void OnBulkcopyWebOperationCompleted(object arg) {
            if ((this.BulkcopyWebCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BulkcopyWebCompleted(this, new BulkcopyWebCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Viewer request that returns several strings and an error DataSet through ref parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/ViewDocuments", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ViewDocuments(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, ref string sMacID, ref string scachedUrl, ref System.Data.DataSet oDsErr, ref string surl, ref string rsErr) {
            // Ten arguments are sent. The five ref ones, from sMacID through rsErr, are both sent
            // and received, so stale values left in them by an earlier call are also sent to the
            // server.
            object[] results = this.Invoke("ViewDocuments", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr});
            // Reply layout: [1] sMacID, [2] scachedUrl, [3] oDsErr, [4] surl, [5] rsErr, which
            // follows the order of the ref parameters in the signature. Reordering those
            // parameters changes which reply value lands in which variable.
            sMacID = ((string)(results[1]));
            scachedUrl = ((string)(results[2]));
            oDsErr = ((System.Data.DataSet)(results[3]));
            surl = ((string)(results[4]));
            rsErr = ((string)(results[5]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for ViewDocuments.
        /// </summary>
        public void ViewDocumentsAsync(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr) {
            this.ViewDocumentsAsync(iDocID, iRevNo, iVerNo, LoginName, iserveriD, sMacID, scachedUrl, oDsErr, surl, rsErr, null);
        }
        
        /// <summary>
        /// Sends the same ten values without blocking. The returned URLs reach the caller through
        /// ViewDocumentsCompleted.
        /// </summary>
        public void ViewDocumentsAsync(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr, object userState) {
            if ((this.ViewDocumentsOperationCompleted == null)) {
                this.ViewDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnViewDocumentsOperationCompleted);
            }
            this.InvokeAsync("ViewDocuments", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr}, this.ViewDocumentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Publishes the ViewDocuments reply together with its Error and Cancelled flags.
        /// </summary>
        private void OnViewDocumentsOperationCompleted(object arg) {
            if ((this.ViewDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ViewDocumentsCompleted(this, new ViewDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same ref outputs as ViewDocuments, plus an array of markup ids in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/ViewMarkups", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ViewMarkups(int viDocID, int viRevNo, int viAssoVerNo, int[] viMarkupID, string LoginName, int iserveriD, ref string sMacID, ref string scachedUrl, ref System.Data.DataSet oDsErr, ref string surl, ref string rsErr) {
            // viMarkupID is serialized as a repeated integer element. Being by-value, it takes no
            // slot in the reply.
            object[] results = this.Invoke("ViewMarkups", new object[] {
                        viDocID,
                        viRevNo,
                        viAssoVerNo,
                        viMarkupID,
                        LoginName,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr});
            // The reply slots match ViewDocuments, [1] through [5], because the ref parameters
            // come in the same order after the five by-value inputs.
            sMacID = ((string)(results[1]));
            scachedUrl = ((string)(results[2]));
            oDsErr = ((System.Data.DataSet)(results[3]));
            surl = ((string)(results[4]));
            rsErr = ((string)(results[5]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for ViewMarkups.
        /// </summary>
        public void ViewMarkupsAsync(int viDocID, int viRevNo, int viAssoVerNo, int[] viMarkupID, string LoginName, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr) {
            this.ViewMarkupsAsync(viDocID, viRevNo, viAssoVerNo, viMarkupID, LoginName, iserveriD, sMacID, scachedUrl, oDsErr, surl, rsErr, null);
        }
        
        /// <summary>
        /// Starts ViewMarkups through the callback cached in ViewMarkupsOperationCompleted.
        /// </summary>
        public void ViewMarkupsAsync(int viDocID, int viRevNo, int viAssoVerNo, int[] viMarkupID, string LoginName, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr, object userState) {
            if ((this.ViewMarkupsOperationCompleted == null)) {
                this.ViewMarkupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnViewMarkupsOperationCompleted);
            }
            this.InvokeAsync("ViewMarkups", new object[] {
                        viDocID,
                        viRevNo,
                        viAssoVerNo,
                        viMarkupID,
                        LoginName,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr}, this.ViewMarkupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ViewMarkupsCompleted for the finished asynchronous call.
        /// </summary>
        private void OnViewMarkupsOperationCompleted(object arg) {
            if ((this.ViewMarkupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ViewMarkupsCompleted(this, new ViewMarkupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Here surl comes before scachedUrl among the ref parameters, which is the reverse of the
        /// ViewDocuments order, and the reply slots follow this order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/View_Associated", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int View_Associated(int iAssociatedID, int iAssoVer, string LoginName, int iserveriD, ref string sMacID, ref string surl, ref string scachedUrl, ref string rsErr) {
            // Eight arguments are sent, and the last four are the ref strings returned by the
            // server.
            object[] results = this.Invoke("View_Associated", new object[] {
                        iAssociatedID,
                        iAssoVer,
                        LoginName,
                        iserveriD,
                        sMacID,
                        surl,
                        scachedUrl,
                        rsErr});
            // Reply layout: [1] sMacID, [2] surl, [3] scachedUrl, [4] rsErr. Copying code from
            // ViewDocuments would swap the two URLs, because the order differs there.
            sMacID = ((string)(results[1]));
            surl = ((string)(results[2]));
            scachedUrl = ((string)(results[3]));
            rsErr = ((string)(results[4]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for View_Associated.
        /// </summary>
        public void View_AssociatedAsync(int iAssociatedID, int iAssoVer, string LoginName, int iserveriD, string sMacID, string surl, string scachedUrl, string rsErr) {
            this.View_AssociatedAsync(iAssociatedID, iAssoVer, LoginName, iserveriD, sMacID, surl, scachedUrl, rsErr, null);
        }
        
        /// <summary>
        /// Asynchronous View_Associated call, with the four ref values sent as plain inputs.
        /// </summary>
        public void View_AssociatedAsync(int iAssociatedID, int iAssoVer, string LoginName, int iserveriD, string sMacID, string surl, string scachedUrl, string rsErr, object userState) {
            if ((this.View_AssociatedOperationCompleted == null)) {
                this.View_AssociatedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnView_AssociatedOperationCompleted);
            }
            this.InvokeAsync("View_Associated", new object[] {
                        iAssociatedID,
                        iAssoVer,
                        LoginName,
                        iserveriD,
                        sMacID,
                        surl,
                        scachedUrl,
                        rsErr}, this.View_AssociatedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises View_AssociatedCompleted with the framework results passed through unchanged.
        /// </summary>
        private void OnView_AssociatedOperationCompleted(object arg) {
            if ((this.View_AssociatedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.View_AssociatedCompleted(this, new View_AssociatedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same parameter shape as ViewDocuments, but sent under the CreateMarkup SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/CreateMarkup", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateMarkup(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, ref string sMacID, ref string scachedUrl, ref System.Data.DataSet oDsErr, ref string surl, ref string rsErr) {
            // The argument order matches ViewDocuments, so the same five trailing values are ref.
            object[] results = this.Invoke("CreateMarkup", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr});
            // Reply layout: [1] sMacID, [2] scachedUrl, [3] oDsErr, [4] surl, [5] rsErr.
            sMacID = ((string)(results[1]));
            scachedUrl = ((string)(results[2]));
            oDsErr = ((System.Data.DataSet)(results[3]));
            surl = ((string)(results[4]));
            rsErr = ((string)(results[5]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for CreateMarkup.
        /// </summary>
        public void CreateMarkupAsync(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr) {
            this.CreateMarkupAsync(iDocID, iRevNo, iVerNo, LoginName, iserveriD, sMacID, scachedUrl, oDsErr, surl, rsErr, null);
        }
        
        /// <summary>
        /// Starts CreateMarkup without blocking, using the lazily created
        /// CreateMarkupOperationCompleted callback.
        /// </summary>
        public void CreateMarkupAsync(int iDocID, int iRevNo, int iVerNo, string LoginName, int iserveriD, string sMacID, string scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr, object userState) {
            if ((this.CreateMarkupOperationCompleted == null)) {
                this.CreateMarkupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateMarkupOperationCompleted);
            }
            this.InvokeAsync("CreateMarkup", new object[] {
                        iDocID,
                        iRevNo,
                        iVerNo,
                        LoginName,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr}, this.CreateMarkupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CreateMarkupCompleted for subscribers.
        /// </summary>
        private void OnCreateMarkupOperationCompleted(object arg) {
            if ((this.CreateMarkupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateMarkupCompleted(this, new CreateMarkupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The document details arrive as a DataSet, and scachedUrl is a string array here rather
        /// than a single string, so one request can return several cached URLs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/CompareDocument", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CompareDocument(System.Data.DataSet oDsDocDetails, string LoginName, int iserveriD, ref string sMacID, ref string[] scachedUrl, ref System.Data.DataSet oDsErr, ref string surl, ref string rsErr) {
            // The whole oDsDocDetails DataSet is serialized into the request. It is by-value, so
            // the server's changes to it are not sent back.
            object[] results = this.Invoke("CompareDocument", new object[] {
                        oDsDocDetails,
                        LoginName,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr});
            sMacID = ((string)(results[1]));
            // Cast to string[] because this operation returns one cached URL per entry. The other
            // ref values fill [1] and [3] to [5] as in the single-document viewer calls.
            scachedUrl = ((string[])(results[2]));
            oDsErr = ((System.Data.DataSet)(results[3]));
            surl = ((string)(results[4]));
            rsErr = ((string)(results[5]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for CompareDocument.
        /// </summary>
        public void CompareDocumentAsync(System.Data.DataSet oDsDocDetails, string LoginName, int iserveriD, string sMacID, string[] scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr) {
            this.CompareDocumentAsync(oDsDocDetails, LoginName, iserveriD, sMacID, scachedUrl, oDsErr, surl, rsErr, null);
        }
        
        /// <summary>
        /// Asynchronous CompareDocument. The scachedUrl array passed in is only sent, and the
        /// server's array comes back through CompareDocumentCompleted.
        /// </summary>
        public void CompareDocumentAsync(System.Data.DataSet oDsDocDetails, string LoginName, int iserveriD, string sMacID, string[] scachedUrl, System.Data.DataSet oDsErr, string surl, string rsErr, object userState) {
            if ((this.CompareDocumentOperationCompleted == null)) {
                this.CompareDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompareDocumentOperationCompleted);
            }
            this.InvokeAsync("CompareDocument", new object[] {
                        oDsDocDetails,
                        LoginName,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        oDsErr,
                        surl,
                        rsErr}, this.CompareDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CompareDocumentCompleted with the raw results.
        /// </summary>
        private void OnCompareDocumentOperationCompleted(object arg) {
            if ((this.CompareDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompareDocumentCompleted(this, new CompareDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns no DataSet, only strings: session id, cached URL, URL and error.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/PrintDocument", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PrintDocument(int iDocID, string LoginName, int iserveriD, ref string sMacID, ref string scachedUrl, ref string surl, ref string rsErr) {
            // Seven arguments are sent, and the four trailing ref strings are both sent and
            // replaced.
            object[] results = this.Invoke("PrintDocument", new object[] {
                        iDocID,
                        LoginName,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        surl,
                        rsErr});
            // Reply layout: [1] sMacID, [2] scachedUrl, [3] surl, [4] rsErr.
            sMacID = ((string)(results[1]));
            scachedUrl = ((string)(results[2]));
            surl = ((string)(results[3]));
            rsErr = ((string)(results[4]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for PrintDocument.
        /// </summary>
        public void PrintDocumentAsync(int iDocID, string LoginName, int iserveriD, string sMacID, string scachedUrl, string surl, string rsErr) {
            this.PrintDocumentAsync(iDocID, LoginName, iserveriD, sMacID, scachedUrl, surl, rsErr, null);
        }
        
        /// <summary>
        /// Starts PrintDocument through the callback cached in PrintDocumentOperationCompleted.
        /// </summary>
        public void PrintDocumentAsync(int iDocID, string LoginName, int iserveriD, string sMacID, string scachedUrl, string surl, string rsErr, object userState) {
            if ((this.PrintDocumentOperationCompleted == null)) {
                this.PrintDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrintDocumentOperationCompleted);
            }
            this.InvokeAsync("PrintDocument", new object[] {
                        iDocID,
                        LoginName,
                        iserveriD,
                        sMacID,
                        scachedUrl,
                        surl,
                        rsErr}, this.PrintDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises PrintDocumentCompleted once the asynchronous print request finishes.
        /// </summary>
        private void OnPrintDocumentOperationCompleted(object arg) {
            if ((this.PrintDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrintDocumentCompleted(this, new PrintDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The bool isLogoff is sent as an XML boolean element. Only rsErr comes back besides the
        /// return code.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/ClearCache_Viewer", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ClearCache_Viewer(string sMacId, int iserveriD, string Loginname, bool isLogoff, ref string rsErr) {
            // sMacId here is a by-value input, unlike the ref sMacID of the viewer calls, so the
            // server cannot change the caller's value through this call.
            object[] results = this.Invoke("ClearCache_Viewer", new object[] {
                        sMacId,
                        iserveriD,
                        Loginname,
                        isLogoff,
                        rsErr});
            // Reply layout: [0] return code, [1] rsErr.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for ClearCache_Viewer.
        /// </summary>
        public void ClearCache_ViewerAsync(string sMacId, int iserveriD, string Loginname, bool isLogoff, string rsErr) {
            this.ClearCache_ViewerAsync(sMacId, iserveriD, Loginname, isLogoff, rsErr, null);
        }
        
        /// <summary>
        /// Asynchronous ClearCache_Viewer, with its result reported through
        /// ClearCache_ViewerCompleted.
        /// </summary>
        public void ClearCache_ViewerAsync(string sMacId, int iserveriD, string Loginname, bool isLogoff, string rsErr, object userState) {
            if ((this.ClearCache_ViewerOperationCompleted == null)) {
                this.ClearCache_ViewerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearCache_ViewerOperationCompleted);
            }
            this.InvokeAsync("ClearCache_Viewer", new object[] {
                        sMacId,
                        iserveriD,
                        Loginname,
                        isLogoff,
                        rsErr}, this.ClearCache_ViewerOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ClearCache_ViewerCompleted with the framework completion data.
        /// </summary>
        private void OnClearCache_ViewerOperationCompleted(object arg) {
            if ((this.ClearCache_ViewerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClearCache_ViewerCompleted(this, new ClearCache_ViewerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// vsToken is the first element of the request, and the order must stay as in the signature
        /// because the arguments are mapped by position.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://WrenchGlobal/RaiseReplicationRequest", RequestNamespace="http://WrenchGlobal/", ResponseNamespace="http://WrenchGlobal/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RaiseReplicationRequest(string vsToken, int viFileID, int viserverId, string vLoginname, bool bisForecReplicate, ref string rsErr) {
            // bisForecReplicate is sent as a boolean element. The proxy passes it through
            // unchanged, and its effect is decided by the server.
            object[] results = this.Invoke("RaiseReplicationRequest", new object[] {
                        vsToken,
                        viFileID,
                        viserverId,
                        vLoginname,
                        bisForecReplicate,
                        rsErr});
            // Reply layout: [0] return code, [1] rsErr.
            rsErr = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for RaiseReplicationRequest.
        /// </summary>
        public void RaiseReplicationRequestAsync(string vsToken, int viFileID, int viserverId, string vLoginname, bool bisForecReplicate, string rsErr) {
            this.RaiseReplicationRequestAsync(vsToken, viFileID, viserverId, vLoginname, bisForecReplicate, rsErr, null);
        }
        
        /// <summary>
        /// Starts the replication request without blocking. rsErr is only an input here, and the
        /// server's rsErr comes back with RaiseReplicationRequestCompleted.
        /// </summary>
        public void RaiseReplicationRequestAsync(string vsToken, int viFileID, int viserverId, string vLoginname, bool bisForecReplicate, string rsErr, object userState) {
            if ((this.RaiseReplicationRequestOperationCompleted == null)) {
                this.RaiseReplicationRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRaiseReplicationRequestOperationCompleted);
            }
            this.InvokeAsync("RaiseReplicationRequest", new object[] {
                        vsToken,
                        viFileID,
                        viserverId,
                        vLoginname,
                        bisForecReplicate,
                        rsErr}, this.RaiseReplicationRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RaiseReplicationRequestCompleted. Subscribers should check Error and Cancelled
        /// before reading results, since a failed call still reaches this handler.
        /// </summary>
        private void OnRaiseReplicationRequestOperationCompleted(object arg) {
            if ((this.RaiseReplicationRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RaiseReplicationRequestCompleted(this, new RaiseReplicationRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
