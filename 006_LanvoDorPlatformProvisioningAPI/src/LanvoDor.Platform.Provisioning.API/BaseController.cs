namespace LanvoDor.Common.Service.Provisioning.API
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using LanvoDor.Diagnostic.Tracking.Client;
    using Microsoft.AspNetCore.Mvc;

    /// <summary>
    /// Clase base para todos los controlladores de los servicios plataforma.
    /// </summary>
    [DataContract]
    [Serializable]
    public abstract class BaseController : Controller
    {
        /// <summary>
        /// Cabecera de autorización de la aplicación en renglón.
        /// </summary>
        [DataMember]
        public string AuthorizationHeader { get; set; }

        /// <summary>
        /// Agente bajo el cual se ejecuta el servicio.
        /// </summary>
        [DataMember]
        public Guid IdentityID { get; set; }

        /// <summary>
        /// Identificador del emisor.
        /// </summary>
        [DataMember]
        public Guid IdentityWorkID { get; set; }

        /// <summary>
        /// Identificador del recurso que utilizará el servicio.
        /// </summary>
        public Guid ResourceID { get; set; }

        /// <summary>
        /// Identificador del token con el que fue llamado el servicio.
        /// </summary>
        [DataMember]
        public string TokenID { get; set; }

        /// <summary>
        /// Fecha de expiración del token. Se coloca como UTC.
        /// </summary>
        [DataMember]
        public DateTime TokenExpiration { get; set; }

        /// <summary>
        /// Identificador de la sesión activa del usuario.
        /// </summary>
        [DataMember]
        public Guid SessionID { get; set; }

        /// <summary>
        /// Establece si es una llamada interna desde un MS.
        /// </summary>
        [DataMember]
        public bool IsServiceIdentity { get; set; }

        /// <summary>
        /// Establece la IP del origen de la llamada.
        /// </summary>
        [DataMember]
        public string ClientIP { get; set; }

        /// <summary>
        /// Establece el nombre del host.
        /// </summary>
        [DataMember]
        public string ClientHostName { get; set; }

        /// <summary>
        /// Identificador del componente para trazabilidad (trackings).
        /// </summary>
        [DataMember]
        public Guid ComponentID { get; set; }

        /// <summary>
        /// Contexto de trazabilidad (trackings) actual.
        /// </summary>
        public Logger Logger { get; set; }

        /// <summary>
        /// Identificador de los trackings y llamadas entre microservicios.
        /// </summary>
        [DataMember]
        public Guid TransactionID { get; set; }

        /// <summary>
        /// Nombre de la aplicación a la que pertenece el trabajo.
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// Atributos personalizados de la sesión.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> SessionAttributes { get; set; }
    }
}
