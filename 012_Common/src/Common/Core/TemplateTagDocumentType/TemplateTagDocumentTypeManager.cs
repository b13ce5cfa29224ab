using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using LanvoDor.LocalStorage.ManageException;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanvoDor.CommonEntities.Core
{
    /// <summary>
    /// Manager for links between template tags and document types. Both related entities are loaded
    /// on every read.
    /// </summary>
    public class TemplateTagDocumentTypeManager : RecordBase2<TemplateTagDocumentType>
    {
        #region INSTANCE
        /// <summary>
        /// Handles the TemplateTagDocumentType entity creation. It borrows all functionalities from RecordBase2<TemplateTagDocumentType>.
        /// </summary>
        public static TemplateTagDocumentTypeManager Instance { get { return new TemplateTagDocumentTypeManager(); } }

        private static volatile TemplateTagDocumentTypeManager instance;
        private static object syncRoot = new Object();

        //Objetos a incluir en los registros
        private string[] _objectsToInclude = { "TemplateTag", "DocumentType" };

        /// <summary>
        /// The constructor is public, unlike the other managers, so it can be built directly as
        /// well as through Instance.
        /// </summary>
        public TemplateTagDocumentTypeManager()
        {
            this.InitializeContext<BritevexContext>(null);
        }
        #endregion

        /// <summary>
        /// Obtiene la lista de relaciones de plantillas de tags de mail con los tipos de documentos por tipo de documento.
        /// </summary>
        /// <param name="documents"></param>
        /// <returns></returns>
        public List<TemplateTagDocumentType> GetByDocumentTypeId(List<Guid> documents)
        {
            var list = new List<TemplateTagDocumentType>();

            // This runs one repository query per ID. An empty list returns an empty result, a null
            // list throws, and a repeated ID adds its links twice.
            foreach (var documentId in documents)
            {
                // The identity work ID is always an empty Guid, because this method takes no
                // identity parameter.
                var found = repository.Find(x => x.DocumentTypeID == documentId,
                    _objectsToInclude,
                    0,
                    0,
                    null,
                    new Guid());

                foreach (var doc in found)
                {
                    list.Add(doc);
                }
            }

            return list;
        }

        /// <summary>
        /// Obtiene todas las relaciones de plantillas de Tags de mail con los tipos de documentos.
        /// </summary>
        /// <returns></returns>
        public List<TemplateTagDocumentType> GetAll()
        {
            // Every link is returned with TemplateTag and DocumentType, and no filter is applied.
            var list = repository.FindAll(_objectsToInclude,
                    0,
                    0,
                    null,
                    new Guid());

            return list;
        }

        protected override string GetRepositoryName()
        {
            return "TemplateTagDocumentTypeRepository";
        }
    }
}
