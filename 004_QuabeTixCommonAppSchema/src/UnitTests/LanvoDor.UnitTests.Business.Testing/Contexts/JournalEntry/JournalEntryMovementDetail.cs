using System;

namespace QuabeTix.CommonApp.UnitTests.JournalEntryDummy
{
    /// <summary>
    /// Clase que representa la entidad del detalle de Movimiento Contable
    /// </summary>
    public class JournalEntryMovementDetail : LanvoDor.Common.Base.Schema.BaseEntity
    {
        /// <summary>
        /// Cantidad del movimiento
        /// </summary>
        public Double Amount { get; set; }
    }
}
