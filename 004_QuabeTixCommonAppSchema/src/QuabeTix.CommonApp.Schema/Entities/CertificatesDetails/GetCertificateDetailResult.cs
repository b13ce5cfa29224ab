using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase que representa el resultado al llamar al metodo GetCertificateDetail
    /// </summary>    
    [Serializable()]
    [DataContract()]
    public class GetCertificateDetailResult : CertificateDetails
    {
    }
}
