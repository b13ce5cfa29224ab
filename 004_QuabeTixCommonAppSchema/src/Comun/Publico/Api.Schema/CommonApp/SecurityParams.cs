using System;
using System.Linq.Expressions;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Base.Schema.Manager.Base;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.ServicePolicy;
using QuabeTix.CommonApp.Schema;
using LanvoDor.Common.Base.Schema.Query.QueryParams;
using System.Runtime.Serialization;

namespace LanvoDor.CommonApp.Schema
{
    /// <summary>
    /// CLASE QUE REPRESENTA LOS PARAMETROS DE SEGURIDAD PARA OPERAR EN LA PLATAFORMA. 
    /// </summary>
    public class SecurityLicensingParams : IInstanceIDParams, ISecurityParams, ILicensingParams
    {
        /// <summary>
        /// Identificador unico de licenciamiento para anexo
        /// </summary>
        [DataMember]
        public Guid LicenseID { get; set; }

        /// <summary>
        /// Token de Authorización de Usuario
        /// </summary>
        [DataMember]
        public string AuthTkn { get; set; }
    }
}
