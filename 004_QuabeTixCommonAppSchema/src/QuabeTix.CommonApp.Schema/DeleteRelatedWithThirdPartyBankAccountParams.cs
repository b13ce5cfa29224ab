using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Parámetros para eliminar una relación de una cuenta bancaria
    /// </summary>
    [DataContract]
    public class DeleteRelatedWithThirdPartyBankAccountParams : IInstanceIDParams
    {
        /// <summary>
        /// Constructor del parámetro para eliminar cuenta bancaria.
        /// </summary>
        public DeleteRelatedWithThirdPartyBankAccountParams() { }

        /// <summary>
        /// Constructor del parámetro para eliminar cuenta bancaria.
        /// </summary>
        /// <param name="thirdPartyID">Identificador del tercero</param>
        /// <param name="type">Tipo de tercero</param>
        /// <param name="instanceID">Identificador de la instancia</param>
        /// <param name="identityWorkID">Identificador del proceso en curso</param>
        public DeleteRelatedWithThirdPartyBankAccountParams(Guid thirdPartyID, int type, Guid instanceID, Guid identityWorkID)
        {
            // The order of these assignments does not follow the parameter order. Positional
            // callers must pass thirdPartyID, type, instanceID and identityWorkID, in that order.
            // IdentityWorkID and InstanceID are not declared in this class.
            IdentityWorkID = identityWorkID;
            InstanceID = instanceID;
            // The thirdPartyID argument is stored in ThirdPartyBankAccountID. There is no separate
            // third-party field.
            ThirdPartyBankAccountID = thirdPartyID;
            Type = type;
        }

        /// <summary>
        /// Identificador del tercero
        /// </summary>
        [DataMember]
        public Guid ThirdPartyBankAccountID { get; set; }

        /// <summary>
        /// Tipo de tercero.
        /// </summary>
        [DataMember]
        public int Type { get; set; }
    }
}
