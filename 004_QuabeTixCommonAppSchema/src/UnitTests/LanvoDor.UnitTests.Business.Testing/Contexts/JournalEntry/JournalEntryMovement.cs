using LanvoDor.Common.ManageException;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.ServicePolicy;

namespace QuabeTix.CommonApp.UnitTests.JournalEntryDummy
{
    /// <summary>
    /// Clase que representa la entidad de un movimiento contable
    /// </summary>
    public class JournalEntryMovement : BaseEntity
    {
        /// <summary>
        /// Número de movimiento contable
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Detalle del movimiento
        /// </summary>
        public JournalEntryMovementDetail Detail{get;set;}
    }
}
