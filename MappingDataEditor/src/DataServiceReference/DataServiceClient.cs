#pragma warning disable 1591

namespace MappingDataEditor.DataServiceReference {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DataServiceClient : System.ServiceModel.ClientBase<IDataService>, IDataService {
        
        private BeginOperationDelegate onBeginGetReturnTableEntriesDelegate;
        
        private EndOperationDelegate onEndGetReturnTableEntriesDelegate;
        
        private System.Threading.SendOrPostCallback onGetReturnTableEntriesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetHandleDelegate;
        
        private EndOperationDelegate onEndGetHandleDelegate;
        
        private System.Threading.SendOrPostCallback onGetHandleCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddChunkDelegate;
        
        private EndOperationDelegate onEndAddChunkDelegate;
        
        private System.Threading.SendOrPostCallback onAddChunkCompletedDelegate;
        
        private BeginOperationDelegate onBeginCompleteDelegate;
        
        private EndOperationDelegate onEndCompleteDelegate;
        
        private System.Threading.SendOrPostCallback onCompleteCompletedDelegate;
        
        private BeginOperationDelegate onBeginCreateDemoDataDelegate;
        
        private EndOperationDelegate onEndCreateDemoDataDelegate;
        
        private System.Threading.SendOrPostCallback onCreateDemoDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetOnePageDelegate;
        
        private EndOperationDelegate onEndGetOnePageDelegate;
        
        private System.Threading.SendOrPostCallback onGetOnePageCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        /// <remarks/>
        public DataServiceClient() {
        }
        
        /// <remarks/>
        public DataServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public DataServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public DataServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public DataServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an" +
                            " HttpCookieContainerBindingElement.");
                }
            }
        }
        
        /// <remarks/>
        public event System.EventHandler<GetReturnTableEntriesCompletedEventArgs> GetReturnTableEntriesCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetHandleCompletedEventArgs> GetHandleCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddChunkCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CompleteCompletedEventArgs> CompleteCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateDemoDataCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetOnePageCompletedEventArgs> GetOnePageCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDataService.BeginGetReturnTableEntries(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReturnTableEntries(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<ReturnTableEntry> IDataService.EndGetReturnTableEntries(System.IAsyncResult result) {
            return base.Channel.EndGetReturnTableEntries(result);
        }
        
        private System.IAsyncResult OnBeginGetReturnTableEntries(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IDataService)(this)).BeginGetReturnTableEntries(callback, asyncState);
        }
        
        private object[] OnEndGetReturnTableEntries(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<ReturnTableEntry> retVal = ((IDataService)(this)).EndGetReturnTableEntries(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetReturnTableEntriesCompleted(object state) {
            if ((this.GetReturnTableEntriesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetReturnTableEntriesCompleted(this, new GetReturnTableEntriesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetReturnTableEntriesAsync() {
            this.GetReturnTableEntriesAsync(null);
        }
        
        /// <remarks/>
        public void GetReturnTableEntriesAsync(object userState) {
            if ((this.onBeginGetReturnTableEntriesDelegate == null)) {
                this.onBeginGetReturnTableEntriesDelegate = new BeginOperationDelegate(this.OnBeginGetReturnTableEntries);
            }
            if ((this.onEndGetReturnTableEntriesDelegate == null)) {
                this.onEndGetReturnTableEntriesDelegate = new EndOperationDelegate(this.OnEndGetReturnTableEntries);
            }
            if ((this.onGetReturnTableEntriesCompletedDelegate == null)) {
                this.onGetReturnTableEntriesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReturnTableEntriesCompleted);
            }
            base.InvokeAsync(this.onBeginGetReturnTableEntriesDelegate, null, this.onEndGetReturnTableEntriesDelegate, this.onGetReturnTableEntriesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDataService.BeginGetHandle(string pTableame, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHandle(pTableame, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Guid IDataService.EndGetHandle(System.IAsyncResult result) {
            return base.Channel.EndGetHandle(result);
        }
        
        private System.IAsyncResult OnBeginGetHandle(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string pTableame = ((string)(inValues[0]));
            return ((IDataService)(this)).BeginGetHandle(pTableame, callback, asyncState);
        }
        
        private object[] OnEndGetHandle(System.IAsyncResult result) {
            System.Guid retVal = ((IDataService)(this)).EndGetHandle(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetHandleCompleted(object state) {
            if ((this.GetHandleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetHandleCompleted(this, new GetHandleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetHandleAsync(string pTableame) {
            this.GetHandleAsync(pTableame, null);
        }
        
        /// <remarks/>
        public void GetHandleAsync(string pTableame, object userState) {
            if ((this.onBeginGetHandleDelegate == null)) {
                this.onBeginGetHandleDelegate = new BeginOperationDelegate(this.OnBeginGetHandle);
            }
            if ((this.onEndGetHandleDelegate == null)) {
                this.onEndGetHandleDelegate = new EndOperationDelegate(this.OnEndGetHandle);
            }
            if ((this.onGetHandleCompletedDelegate == null)) {
                this.onGetHandleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHandleCompleted);
            }
            base.InvokeAsync(this.onBeginGetHandleDelegate, new object[] {
                        pTableame}, this.onEndGetHandleDelegate, this.onGetHandleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDataService.BeginAddChunk(System.Guid pHandle, string pBlock, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddChunk(pHandle, pBlock, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IDataService.EndAddChunk(System.IAsyncResult result) {
            base.Channel.EndAddChunk(result);
        }
        
        private System.IAsyncResult OnBeginAddChunk(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid pHandle = ((System.Guid)(inValues[0]));
            string pBlock = ((string)(inValues[1]));
            return ((IDataService)(this)).BeginAddChunk(pHandle, pBlock, callback, asyncState);
        }
        
        private object[] OnEndAddChunk(System.IAsyncResult result) {
            ((IDataService)(this)).EndAddChunk(result);
            return null;
        }
        
        private void OnAddChunkCompleted(object state) {
            if ((this.AddChunkCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddChunkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddChunkAsync(System.Guid pHandle, string pBlock) {
            this.AddChunkAsync(pHandle, pBlock, null);
        }
        
        /// <remarks/>
        public void AddChunkAsync(System.Guid pHandle, string pBlock, object userState) {
            if ((this.onBeginAddChunkDelegate == null)) {
                this.onBeginAddChunkDelegate = new BeginOperationDelegate(this.OnBeginAddChunk);
            }
            if ((this.onEndAddChunkDelegate == null)) {
                this.onEndAddChunkDelegate = new EndOperationDelegate(this.OnEndAddChunk);
            }
            if ((this.onAddChunkCompletedDelegate == null)) {
                this.onAddChunkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddChunkCompleted);
            }
            base.InvokeAsync(this.onBeginAddChunkDelegate, new object[] {
                        pHandle,
                        pBlock}, this.onEndAddChunkDelegate, this.onAddChunkCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDataService.BeginComplete(System.Guid pHandle, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginComplete(pHandle, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IDataService.EndComplete(System.IAsyncResult result) {
            return base.Channel.EndComplete(result);
        }
        
        private System.IAsyncResult OnBeginComplete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid pHandle = ((System.Guid)(inValues[0]));
            return ((IDataService)(this)).BeginComplete(pHandle, callback, asyncState);
        }
        
        private object[] OnEndComplete(System.IAsyncResult result) {
            bool retVal = ((IDataService)(this)).EndComplete(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCompleteCompleted(object state) {
            if ((this.CompleteCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CompleteCompleted(this, new CompleteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CompleteAsync(System.Guid pHandle) {
            this.CompleteAsync(pHandle, null);
        }
        
        /// <remarks/>
        public void CompleteAsync(System.Guid pHandle, object userState) {
            if ((this.onBeginCompleteDelegate == null)) {
                this.onBeginCompleteDelegate = new BeginOperationDelegate(this.OnBeginComplete);
            }
            if ((this.onEndCompleteDelegate == null)) {
                this.onEndCompleteDelegate = new EndOperationDelegate(this.OnEndComplete);
            }
            if ((this.onCompleteCompletedDelegate == null)) {
                this.onCompleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCompleteCompleted);
            }
            base.InvokeAsync(this.onBeginCompleteDelegate, new object[] {
                        pHandle}, this.onEndCompleteDelegate, this.onCompleteCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDataService.BeginCreateDemoData(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateDemoData(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IDataService.EndCreateDemoData(System.IAsyncResult result) {
            base.Channel.EndCreateDemoData(result);
        }
        
        private System.IAsyncResult OnBeginCreateDemoData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IDataService)(this)).BeginCreateDemoData(callback, asyncState);
        }
        
        private object[] OnEndCreateDemoData(System.IAsyncResult result) {
            ((IDataService)(this)).EndCreateDemoData(result);
            return null;
        }
        
        private void OnCreateDemoDataCompleted(object state) {
            if ((this.CreateDemoDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateDemoDataCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CreateDemoDataAsync() {
            this.CreateDemoDataAsync(null);
        }
        
        /// <remarks/>
        public void CreateDemoDataAsync(object userState) {
            if ((this.onBeginCreateDemoDataDelegate == null)) {
                this.onBeginCreateDemoDataDelegate = new BeginOperationDelegate(this.OnBeginCreateDemoData);
            }
            if ((this.onEndCreateDemoDataDelegate == null)) {
                this.onEndCreateDemoDataDelegate = new EndOperationDelegate(this.OnEndCreateDemoData);
            }
            if ((this.onCreateDemoDataCompletedDelegate == null)) {
                this.onCreateDemoDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateDemoDataCompleted);
            }
            base.InvokeAsync(this.onBeginCreateDemoDataDelegate, null, this.onEndCreateDemoDataDelegate, this.onCreateDemoDataCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IDataService.BeginGetOnePage(int pStart, int pLength, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOnePage(pStart, pLength, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<ReturnTableEntry> IDataService.EndGetOnePage(System.IAsyncResult result) {
            return base.Channel.EndGetOnePage(result);
        }
        
        private System.IAsyncResult OnBeginGetOnePage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int pStart = ((int)(inValues[0]));
            int pLength = ((int)(inValues[1]));
            return ((IDataService)(this)).BeginGetOnePage(pStart, pLength, callback, asyncState);
        }
        
        private object[] OnEndGetOnePage(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<ReturnTableEntry> retVal = ((IDataService)(this)).EndGetOnePage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOnePageCompleted(object state) {
            if ((this.GetOnePageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetOnePageCompleted(this, new GetOnePageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetOnePageAsync(int pStart, int pLength) {
            this.GetOnePageAsync(pStart, pLength, null);
        }
        
        /// <remarks/>
        public void GetOnePageAsync(int pStart, int pLength, object userState) {
            if ((this.onBeginGetOnePageDelegate == null)) {
                this.onBeginGetOnePageDelegate = new BeginOperationDelegate(this.OnBeginGetOnePage);
            }
            if ((this.onEndGetOnePageDelegate == null)) {
                this.onEndGetOnePageDelegate = new EndOperationDelegate(this.OnEndGetOnePage);
            }
            if ((this.onGetOnePageCompletedDelegate == null)) {
                this.onGetOnePageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOnePageCompleted);
            }
            base.InvokeAsync(this.onBeginGetOnePageDelegate, new object[] {
                        pStart,
                        pLength}, this.onEndGetOnePageDelegate, this.onGetOnePageCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <remarks/>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <remarks/>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IDataService CreateChannel() {
            return new DataServiceClientChannel(this);
        }
        
        private class DataServiceClientChannel : ChannelBase<IDataService>, IDataService {
            
            public DataServiceClientChannel(System.ServiceModel.ClientBase<IDataService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetReturnTableEntries(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetReturnTableEntries", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<ReturnTableEntry> EndGetReturnTableEntries(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<ReturnTableEntry> _result = ((System.Collections.ObjectModel.ObservableCollection<ReturnTableEntry>)(base.EndInvoke("GetReturnTableEntries", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetHandle(string pTableame, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = pTableame;
                System.IAsyncResult _result = base.BeginInvoke("GetHandle", _args, callback, asyncState);
                return _result;
            }
            
            public System.Guid EndGetHandle(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Guid _result = ((System.Guid)(base.EndInvoke("GetHandle", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAddChunk(System.Guid pHandle, string pBlock, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = pHandle;
                _args[1] = pBlock;
                System.IAsyncResult _result = base.BeginInvoke("AddChunk", _args, callback, asyncState);
                return _result;
            }
            
            public void EndAddChunk(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("AddChunk", _args, result);
            }
            
            public System.IAsyncResult BeginComplete(System.Guid pHandle, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = pHandle;
                System.IAsyncResult _result = base.BeginInvoke("Complete", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndComplete(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("Complete", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCreateDemoData(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("CreateDemoData", _args, callback, asyncState);
                return _result;
            }
            
            public void EndCreateDemoData(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CreateDemoData", _args, result);
            }
            
            public System.IAsyncResult BeginGetOnePage(int pStart, int pLength, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = pStart;
                _args[1] = pLength;
                System.IAsyncResult _result = base.BeginInvoke("GetOnePage", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<ReturnTableEntry> EndGetOnePage(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<ReturnTableEntry> _result = ((System.Collections.ObjectModel.ObservableCollection<ReturnTableEntry>)(base.EndInvoke("GetOnePage", _args, result)));
                return _result;
            }
        }
    }
}

#pragma warning restore 1591
