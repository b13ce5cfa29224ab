using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase de Parametros de Get Action From Text
    /// </summary>
    [DataContract()]
    public class GetActionFromTextParams
    {
        /// <summary>
        /// Dominio
        /// </summary>
        [DataMember()]
        public ComandAgentEnum Domain { get; set; }
        /// <summary>
        /// Texto a identificar
        /// </summary>
        [DataMember()]
        public String Text { get; set; }
        /// <summary>
        /// Id De la sesion
        /// </summary>
        [DataMember()]
        public Guid SessionID { get; set; }
        /// <summary>
        /// Api
        /// </summary>
        [DataMember()]
        public APIAI Api { get; set; }
    }

    /// <summary>
    /// Clase de Resultado de Get Action From Text
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class GetActionFromTextResult
    {
        /// <summary>
        /// Id de la intencion
        /// </summary>
        [DataMember()]
        public Guid ID { get; set; }
        /// <summary>
        /// indica si el comando se ha detectado correctamente
        /// </summary>
        [DataMember()]
        public bool ActionIncomplete { get; set; }
        /// <summary>
        /// Mensajes correspondientes a la oepracion
        /// </summary>
        [DataMember()]
        public List<ActionMessages> Messages { get; set; }
        /// <summary>
        /// Id de la intencion
        /// </summary>
        [DataMember()]
        public Guid IntentID { get; set; }
        /// <summary>
        /// Nombre de la intencion
        /// </summary>
        [DataMember()]
        public String IntentName { get; set; }
        /// <summary>
        /// Lista de parametros
        /// </summary>
        [DataMember()]
        public Dictionary<String, Object> Parameters { get; set; }
        /// <summary>
        /// Texto Resultante
        /// </summary>
        [DataMember()]
        public string ResolvedQuery { get; set; }
        /// <summary>
        /// Guid 
        /// </summary>
        [DataMember()]
        public Guid SessionID { get; set; }
    }

    /// <summary>
    /// Clase de Mensajes que regresa de Get Action From Text
    /// </summary>
    [DataContract()]
    public class ActionMessages
    {
        /// <summary>
        /// numero del mensaje
        /// </summary>
        [DataMember()]
        public int type { get; set; }

        /// <summary>
        /// mensaje
        /// </summary>
        [DataMember()]
        public string speech { get; set; }
    }
}
