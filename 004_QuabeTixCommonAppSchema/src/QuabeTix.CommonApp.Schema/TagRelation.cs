using System;
using System.Collections.Generic;
using System.Linq;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Constantes para servicios de busqueda de entidades por tag
    /// </summary>
    public class TagRelationFinderServiceConstants
    {
        /// <summary>
        /// Nombre del método para buscar una entidad por el Id y el Tag
        /// </summary>
        public const string FIND_ENTITIES_BY_ID = "FindEntitiesById";

        /// <summary>
        /// Nombre del método para buscar una entidad y sus tags por el Id y el Tag
        /// </summary>
        public const string GET_TAG_RELATED_ENTITY_BY_ID = "GetTagRelatedEntityById";

        /// <summary>
        /// Nombre del método para buscar una entidad y sus tags por Id y el Tag, requerido para consumo en el cliente
        /// </summary>
        public const string GET_TAG_RELATED_ENTITY_SUMMARY_BY_ID = "GetTagRelatedEntitySummaryById";
    }

    /// <summary>
    /// Implementación de una interfaz para relaciones con un Tag
    /// </summary>
    public class TagRelationImpl : ITagRelation, IEntityId<Guid>
    {
        /// <summary>
        /// Identificador único de la entidad
        /// </summary>
        private Guid Id;

        /// <summary>
        /// Descripción de la entidad
        /// </summary>
        private string description;

        /// <summary>
        /// Tipo de relación
        /// </summary>
        private Guid typeId;

        /// <summary>
        /// Identificador único de la entidad
        /// </summary>
        public Guid ID {
            // ID passes straight through to the private field Id. The two names differ only in
            // case, so inside this class `Id` and `ID` refer to different members.
            get => Id;
            set => Id = value;
        }

        /// <summary>
        /// Nombre de la entidad
        /// </summary>
        public string RelatedEntityDescription {
            get => description;
            set => description = value;
        }

        /// <summary>
        /// Relación con el tag
        /// </summary>
        public Guid TagRelationId {
            // TagRelationId is stored in the field typeId. The constructor fills it from its
            // relationId argument.
            get => typeId;
            set => typeId = value;
        }

        /// <summary>
        /// Crea una instancia de la clase
        /// </summary>
        /// <param name="Id">Identificador único</param>
        /// <param name="description">Nombre de la entidad</param>
        /// <param name="relationId">Tipo de relación</param>
        public TagRelationImpl(Guid Id, string description, Guid relationId)
        {
            // `this.` is required on these lines because the parameters Id and description have
            // the same names as the fields. Without it, each assignment would write the parameter
            // to itself and leave the field at its default.
            this.Id = Id;
            this.description = description;
            this.typeId = relationId;
        }

        /// <summary>
        /// Crea una instancia de la clase
        /// </summary>
        public TagRelationImpl() { }

        /// <summary>
        /// Crea una lista de implementaciones a partir de una lista genérica de elementos
        /// </summary>
        /// <param name="tagRelatedData"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<TagRelationImpl> ToTagRelationImplList(System.Collections.Generic.IEnumerable<ITagRelation> tagRelatedData)
        {
            // Every input item is copied into a new TagRelationImpl, including items that are
            // already of that type. Changing an object in the result does not affect the source. A
            // null element inside the sequence throws a NullReferenceException when data.ID is
            // read.
            System.Collections.Generic.List<TagRelationImpl> list = new System.Collections.Generic.List<TagRelationImpl>();
            if (tagRelatedData != null && tagRelatedData.Any())
                foreach (ITagRelation data in tagRelatedData)
                    list.Add(new TagRelationImpl(data.ID, data.RelatedEntityDescription, data.TagRelationId));

            // Null or empty input returns an empty list, never null.
            return list;
        }
    }
}
