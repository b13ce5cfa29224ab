using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Base de los parametros de los comandos para que tengan por defecto las claves RN
    /// de Instancia e IdentityWork
    /// </summary>
    public class CommandBaseParams
    {
        public Guid IdentityWorkID { get; set; }
        public Guid InstanceID { get; set; }

        /// <summary>
        /// There is no parameterless constructor, so every instance must be built with both IDs
        /// supplied.
        /// </summary>
        public CommandBaseParams(Guid identityWorkID, Guid instanceID)
        {
            this.IdentityWorkID = identityWorkID;
            this.InstanceID = instanceID;
        }
    }

    /// <summary>
    /// Clase para los parametros de las relaciones en los comandos RegisterCustomerInvoiceRelationshipCommand 
    /// y UnregisterCustomerInvoiceRelationshipCommand
    /// </summary>
    public class CustomerInvoiceRelationshipCommandParams : CommandBaseParams
    {
        public Guid CustomerID { get; set; }
        public int StatusID { get; set; }

        public CustomerInvoiceRelationshipCommandParams(Guid identityWorkID, Guid instanceID) : base(identityWorkID, instanceID)
        {
            // Runs after the base constructor, so IdentityWorkID and InstanceID are already set
            // when the defaults are applied.
            Inicialize();
        }

        private void Inicialize()
        {
            // These match the type defaults: CustomerID stays Guid.Empty and StatusID stays 0
            // until the caller sets them.
            CustomerID = Guid.Empty;
            StatusID = 0;
        }
    }

    /// <summary>
    /// Clase para los parametros de las relaciones en los comandos RegisterOwnerIVAControlRelationshipCommand 
    /// y UnregisterOwnerIVAControlRelationshipCommand
    /// </summary>
    public class OwnerIVAControlRelationshipCommandParams : CommandBaseParams
    {
        public Guid OwnerID { get; set; }

        public OwnerIVAControlRelationshipCommandParams(Guid identityWorkID, Guid instanceID) : base(identityWorkID, instanceID)
        {
            Inicialize();
        }

        private void Inicialize()
        {
            // OwnerID stays Guid.Empty until the caller sets it.
            OwnerID = Guid.Empty;
        }
    }
}
