/*
 * SOAP client for the masters web service, built on SoapHttpClientProtocol, together with the data
 * types the XML serializer writes and reads on the wire. Each operation method passes its
 * arguments to Invoke under the operation name and casts the first element of the returned array.
 * The SoapDocumentMethod attribute on each method sets its SOAP action, the request and response
 * namespaces, and the wrapped literal style. The endpoint comes from the application settings at
 * construction. MastersProxy creates one instance per call and disposes it afterwards.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace AgendaComercial_AddIn.MastersService
{
    /// <summary>
    /// Cliente SOAP del servicio web de maestros (008 getMasters, MasterWS.asmx).
    /// Solo las operaciones que usa MastersProxy.
    /// </summary>
    [WebServiceBinding(Name = "MastersServiceSoap", Namespace = "http://master.services.example/")]
    [DesignerCategory("code")]
    public class MastersService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Each SOAP action is this namespace followed by the operation name. The data types below
        /// must use the same namespace; they repeat it as a literal because this constant is
        /// private to the class.
        /// </summary>
        private const string ServiceNamespace = "http://master.services.example/";

        public MastersService()
        {
            // The URL is read through Settings, whose provider takes values from the add-in
            // domain's .config file. Pointing the client at another endpoint means changing that
            // setting.
            this.Url = global::AgendaComercial_AddIn.Properties.Settings.Default.AgendaComercial_AddIn_MastersService;
        }

        #region Oficinas

        /// <summary>
        /// In the wrapped style, each parameter becomes a child element named after the parameter.
        /// Renaming a parameter (user, code, DNI…) therefore changes the request XML.
        /// </summary>
        [SoapDocumentMethod(ServiceNamespace + "GetOfficeListByUser", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Office[] GetOfficeListByUser(string user)
        {
            // Invoke returns the return value and any out parameters as an object array. Element 0
            // is the return value, cast here to the declared type; an absent element comes back as
            // null.
            return (Office[])this.Invoke("GetOfficeListByUser", new object[] { user })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetOfficeByCode", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Office GetOfficeByCode(string code)
        {
            return (Office)this.Invoke("GetOfficeByCode", new object[] { code })[0];
        }

        #endregion

        #region Usuarios

        [SoapDocumentMethod(ServiceNamespace + "GetUserByCode", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public User GetUserByCode(string code)
        {
            return (User)this.Invoke("GetUserByCode", new object[] { code })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetUserBySmtpAddress", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public User GetUserBySmtpAddress(string smtpAddress)
        {
            return (User)this.Invoke("GetUserBySmtpAddress", new object[] { smtpAddress })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetUserListByOffice", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public User[] GetUserListByOffice(string officeCode)
        {
            return (User[])this.Invoke("GetUserListByOffice", new object[] { officeCode })[0];
        }

        #endregion

        #region Clientes y tablas maestras

        /// <summary>
        /// The request element here is named DNI, in upper case, after the parameter.
        /// </summary>
        [SoapDocumentMethod(ServiceNamespace + "GetClientByDNI", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Client GetClientByDNI(string DNI)
        {
            return (Client)this.Invoke("GetClientByDNI", new object[] { DNI })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetClientListByNameSurname", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Client[] GetClientListByNameSurname(string name, string surname)
        {
            // Both arguments are sent as sibling elements, name then surname, in this order.
            return (Client[])this.Invoke("GetClientListByNameSurname", new object[] { name, surname })[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "GetMasterTable", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetMasterTableResponse GetMasterTable(GetMasterTableRequest request)
        {
            // All GetMasterTable parameters travel inside one request object, serialized as a
            // single element.
            return (GetMasterTableResponse)this.Invoke("GetMasterTable", new object[] { request })[0];
        }

        #endregion
    }

    #region Tipos del servicio

    /// <summary>
    /// The public read-write properties of these types are serialized as elements named after the
    /// properties, in declaration order. Renaming or reordering them changes the XML exchanged with
    /// the service.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://master.services.example/")]
    public class Office
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string SmtpAddress { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://master.services.example/")]
    public class User
    {
        public string SmtpAddress { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string CodeKey { get; set; }
        public string Initials { get; set; }
        /// <summary>
        /// With IsNullable, a null Rol is written as an element marked xsi:nil instead of being
        /// left out, and xsi:nil is read back as null.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public int? Rol { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://master.services.example/")]
    public class Client
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Address { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://master.services.example/")]
    public class Duple
    {
        public string ID { get; set; }
        public string Description { get; set; }
        public string Data1 { get; set; }
        public string Data2 { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://master.services.example/")]
    public enum ApplicationEnum
    {
        /// <summary>
        /// Enum values are serialized by member name, so the names must match the service's values.
        /// MastersProxy sends Outlook.
        /// </summary>
        None,
        Outlook
    }

    [Serializable]
    [XmlType(Namespace = "http://master.services.example/")]
    public class GetMasterTableRequest
    {
        /// <summary>
        /// DateTime is not nullable, so TimeStamp is sent on every request.
        /// </summary>
        public DateTime TimeStamp { get; set; }
        public ApplicationEnum Application { get; set; }
        public string CurrentMasterName { get; set; }
        public string CurrentMasterKey { get; set; }
        public string ResultMasterName { get; set; }
        public bool EnabledItemsOnly { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "http://master.services.example/")]
    public class GetMasterTableResponse
    {
        /// <summary>
        /// When Result is false, MastersProxy returns null instead of a table. LastModified is the
        /// value MastersProxy stores as the table's TimeStamp.
        /// </summary>
        public bool Result { get; set; }
        public Duple[] Values { get; set; }
        public DateTime LastModified { get; set; }
    }

    #endregion
}
