using LanvoDor.CommonApp.Schema;
using LanvoDor.Common.Base.Schema;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.UnitTests.JournalEntryDummy
{
    /// <summary>
    /// Clase que representa la entidad dummy de una póliza contable
    /// </summary>
    public class JournalEntry : DataEntityBase, IInstanceData<Guid>, ICompanyData, IEntityId<Guid>
    {
        /// <summary>
        /// Fecha de la póliza
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Identificador de la instancia
        /// </summary>
        public Guid InstanceID { get; set; }

        /// <summary>
        /// Movimientos de la póliza
        /// </summary>
        public List<JournalEntryMovement> Movements { get; set; }
    }
}
