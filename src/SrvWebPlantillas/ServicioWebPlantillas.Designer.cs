namespace SET.SrvWebPlantillas {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServicioWebPlantillasSoap", Namespace="http://tempuri.org/")]
    public partial class ServicioWebPlantillas : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback VerificarCredencialesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListadoPlantillasOperationCompleted;
        
        private System.Threading.SendOrPostCallback CargarPlantillaOperationCompleted;
        
        /// <remarks/>
        public ServicioWebPlantillas() {
            this.Url = global::SET.Properties.Settings.Default.SET_SrvWebPlantillas_ServicioWebPlantillas;
        }
        
        /// <remarks/>
        public event VerificarCredencialesCompletedEventHandler VerificarCredencialesCompleted;
        
        /// <remarks/>
        public event ListadoPlantillasCompletedEventHandler ListadoPlantillasCompleted;
        
        /// <remarks/>
        public event CargarPlantillaCompletedEventHandler CargarPlantillaCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/VerificarCredenciales", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool VerificarCredenciales(string usuario, string clave) {
            object[] results = this.Invoke("VerificarCredenciales", new object[] {
                        usuario,
                        clave});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void VerificarCredencialesAsync(string usuario, string clave) {
            this.VerificarCredencialesAsync(usuario, clave, null);
        }
        
        /// <remarks/>
        public void VerificarCredencialesAsync(string usuario, string clave, object userState) {
            if ((this.VerificarCredencialesOperationCompleted == null)) {
                this.VerificarCredencialesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerificarCredencialesOperationCompleted);
            }
            this.InvokeAsync("VerificarCredenciales", new object[] {
                        usuario,
                        clave}, this.VerificarCredencialesOperationCompleted, userState);
        }
        
        private void OnVerificarCredencialesOperationCompleted(object arg) {
            if ((this.VerificarCredencialesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerificarCredencialesCompleted(this, new VerificarCredencialesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ListadoPlantillas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] ListadoPlantillas() {
            object[] results = this.Invoke("ListadoPlantillas", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void ListadoPlantillasAsync() {
            this.ListadoPlantillasAsync(null);
        }
        
        /// <remarks/>
        public void ListadoPlantillasAsync(object userState) {
            if ((this.ListadoPlantillasOperationCompleted == null)) {
                this.ListadoPlantillasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListadoPlantillasOperationCompleted);
            }
            this.InvokeAsync("ListadoPlantillas", new object[0], this.ListadoPlantillasOperationCompleted, userState);
        }
        
        private void OnListadoPlantillasOperationCompleted(object arg) {
            if ((this.ListadoPlantillasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListadoPlantillasCompleted(this, new ListadoPlantillasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CargarPlantilla", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] CargarPlantilla(string nombre) {
            object[] results = this.Invoke("CargarPlantilla", new object[] {
                        nombre});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void CargarPlantillaAsync(string nombre, object userState) {
            if ((this.CargarPlantillaOperationCompleted == null)) {
                this.CargarPlantillaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCargarPlantillaOperationCompleted);
            }
            this.InvokeAsync("CargarPlantilla", new object[] {
                        nombre}, this.CargarPlantillaOperationCompleted, userState);
        }
        
        private void OnCargarPlantillaOperationCompleted(object arg) {
            if ((this.CargarPlantillaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CargarPlantillaCompleted(this, new CargarPlantillaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegistrarLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RegistrarLogin(string usuario) {
            this.Invoke("RegistrarLogin", new object[] {
                        usuario});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegistrarSeleccionPlantilla", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RegistrarSeleccionPlantilla(string usuario, string plantilla) {
            this.Invoke("RegistrarSeleccionPlantilla", new object[] {
                        usuario,
                        plantilla});
        }
    }
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void VerificarCredencialesCompletedEventHandler(object sender, VerificarCredencialesCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VerificarCredencialesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal VerificarCredencialesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void ListadoPlantillasCompletedEventHandler(object sender, ListadoPlantillasCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ListadoPlantillasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListadoPlantillasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void RegistrarPlantillaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void CargarPlantillaCompletedEventHandler(object sender, CargarPlantillaCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CargarPlantillaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CargarPlantillaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void RegistrarLoginCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void RegistrarSeleccionPlantillaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
