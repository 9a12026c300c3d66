/*
 * Sends log entries to a SOAP web service: each of the four methods hands its arguments to Invoke
 * as a wrapped document/literal request and returns nothing from the reply. The endpoint is read
 * from Settings when the client is built, and the anonymous pair differs from the other two only
 * in sending no SessionID.
 */
namespace GamersWindowRelocator.com.galrovik.log {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    /// <summary>
    /// SOAP 1.1 document/literal client of the log web service; every call carries the Credencial header.
    /// </summary>
    [WebServiceBinding(Name="ServicioSoap", Namespace="http://tempuri.org/")]
    public partial class Servicio : SoapHttpClientProtocol {
        
        /// <summary>
        /// Bound to the header by its name in the SoapHeader attributes, so renaming it means
        /// changing them too; set it before calling.
        /// </summary>
        public Credencial CredencialValue;
        
        public Servicio() {
            // Read once here, so a later change to the setting does not move an existing client.
            this.Url = global::GamersWindowRelocator.Properties.Settings.Default.GamersWindowRelocator_com_galrovik_log_Servicio;
        }
        
        [SoapHeader("CredencialValue")]
        [SoapDocumentMethod("http://tempuri.org/RegistraSuceso", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void RegistraSuceso(string origen, string mensaje, string SessionID) {
            // The array order must match the parameters, since Invoke pairs them with the declared
            // method's signature.
            this.Invoke("RegistraSuceso", new object[] {origen, mensaje, SessionID});
        }
        
        [SoapHeader("CredencialValue")]
        [SoapDocumentMethod("http://tempuri.org/RegistraSucesoAnonimo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void RegistraSucesoAnonimo(string origen, string mensaje) {
            this.Invoke("RegistraSucesoAnonimo", new object[] {origen, mensaje});
        }
        
        [SoapHeader("CredencialValue")]
        [SoapDocumentMethod("http://tempuri.org/RegistraError", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void RegistraError(string mensaje, string stackTrace, string SessionID) {
            this.Invoke("RegistraError", new object[] {mensaje, stackTrace, SessionID});
        }
        
        [SoapHeader("CredencialValue")]
        [SoapDocumentMethod("http://tempuri.org/RegistraErrorAnonimo", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void RegistraErrorAnonimo(string mensaje, string stackTrace) {
            this.Invoke("RegistraErrorAnonimo", new object[] {mensaje, stackTrace});
        }
    }
    
    [XmlType(Namespace="http://tempuri.org/")]
    [XmlRoot(Namespace="http://tempuri.org/", IsNullable=false)]
    public partial class Credencial : SoapHeader {
        
        /// <summary>
        /// Serialized with the two fields below as header elements; the log tests see it sent as 8.
        /// </summary>
        public int IDWebSite;
        
        public string userName;
        
        public string password;
    }
}
