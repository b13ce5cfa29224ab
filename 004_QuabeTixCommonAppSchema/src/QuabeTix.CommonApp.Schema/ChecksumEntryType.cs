using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Representa el detalle de una entidad relacionada per type
    /// </summary>
    public class RelatedDetail
    {
        /// <summary>
        /// Identificador único del tipo
        /// </summary>
        public Guid TypeID { get; set; }

        /// <summary>
        /// Nombre legible del tipo
        /// </summary>
        public string TypeShortName { get; set; }

        /// <summary>
        /// Identificadores únicos de las entidades
        /// </summary>
        public System.Collections.Generic.List<Guid> RelatedIds { get; set; }

        /// <summary>
        /// Cantidad de enitdades relacionadas
        /// </summary>
        public int Count {
            // Count is computed on each read and never stored. A null RelatedIds reads as 0
            // instead of throwing, so callers can use Count on a detail whose list was never set.
            // For example, three Guids give 3, and an empty or null list gives 0. Repeated Guids
            // are counted each time they appear.
            get {
                return RelatedIds == null ? 0 : RelatedIds.Count;
            } }
    }

    /// <summary>
    /// Representa el detalle de una entidad relacionada por type
    /// </summary>
    public class RelatedEntityDetail
    {
        /// <summary>
        /// Identificador único del tipo
        /// </summary>
        public Guid TypeID { get; set; }

        /// <summary>
        /// Nombre legible del tipo
        /// </summary>
        public string TypeShortName { get; set; }

        /// <summary>
        /// Nombre de ensamblador de la entidad referida
        /// </summary>
        public string TypeAssemblyName { get; set; }

        /// <summary>
        /// Entidades serializadas
        /// </summary>
        public string SerializedEntities { get; set; }
    }

    /// <summary>
    /// Representa el detalle de una entidad relacionada por type
    /// </summary>
    public class RelatedEntitySummaryDetail
    {
        /// <summary>
        /// Identificador único del tipo
        /// </summary>
        public Guid TypeID { get; set; }

        /// <summary>
        /// Nombre legible del tipo
        /// </summary>
        public string TypeShortName { get; set; }

        /// <summary>
        /// Detalles de entidad
        /// </summary>
        public System.Collections.Generic.List<TagRelationImpl> EntitiesSummary { get; set; }
    }
}
