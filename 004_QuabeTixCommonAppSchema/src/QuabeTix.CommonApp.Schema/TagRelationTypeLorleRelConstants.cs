using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Constantes para identficar tipo de entidades por tag en LorleRel
    /// </summary>
    public class TagRelationTypeLorleRelConstants
    {
        /// <summary>
        /// Cuentas contables
        /// </summary>
        public static Guid AccountingAccount { get => Guid.Parse("9f735a63-c83d-4f70-872b-4a3704903919"); }

        /// <summary>
        /// Pólizas
        /// </summary>
        public static Guid JournalEntry { get => Guid.Parse("186eddbe-e1d3-49e8-be4d-2c669ae56eef"); }

        /// <summary>
        /// Detalles de pólizas
        /// </summary>
        public static Guid JournalEntryMovement { get => Guid.Parse("b15fbeb3-9dde-4784-bee6-68c8b7b959ce"); }
    }

    /// <summary>
    /// Filtro para obtener los datos de un tag por la relación con los datos de tipo.
    /// </summary>
    public class TagRelationTypeFilter
    {
        /// <summary>
        /// Identificador de tipo
        /// </summary>
        public Guid TypeID { get; set; }

        /// <summary>
        /// Expresión serializada
        /// </summary>
        public string SerializedExpression { get; set; }

        /// <summary>
        /// Paginado
        /// </summary>
        public LanvoDor.Common.Base.Schema.Parameters.Base.PagingParams Paging { get; set; }
    }
}
