/*
 * Reads NIF catalog records through a RecordBase2 repository bound to BritevexContext.
 * CreateInstance builds a new manager on each access, and its constructor sets up the context
 * before any repository call. Get, GetById and GetAll pass GetDetails so that NIFLevel is
 * requested with every record.
 */
using System;
using System.Collections.Generic;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Schema;
using System.Linq.Expressions;

namespace LanvoDor.CommonEntities.Core
{
    public class NIFCatalogManager : RecordBase2<NIFCatalog>
    {
        public static NIFCatalogManager CreateInstance
        {
            get
            {
                return new NIFCatalogManager();
            }
        }

        private NIFCatalogManager() : base()
        {
            InitializeContext<BritevexContext>(null);
        }

        private String[] GetDetails()
        {
            return new String[] { "NIFLevel"};
        }

        public GetNIFCatalogResult Get(GetNIFCatalogParams searchParams)
        {
            // Unlike GetAll, this takes the identity work ID from the search params.
            var result = repository.Find(searchParams.Expression, GetDetails(), 0, 0, null, searchParams.IdentityWorkID);
            return new GetNIFCatalogResult
            {
                NIFCatalog = result
            };
        }

        public GetByIdNIFCatalogResult GetById(GetByIdNIFCatalogParams getNIFCatalogParams)
        {
            var result = new GetByIdNIFCatalogResult();
            result.NIFCatalog = GetById(getNIFCatalogParams.IdEntity, GetDetails(), getNIFCatalogParams.IdentityWorkID);
            return result;
        }

        public GetAllNIFCatalogResult GetAll(GetAllNIFCatalogParams getAllParams)
        {
            var resultType = new GetAllNIFCatalogResult();
            // The identity argument here is a fixed new Guid() rather than a value from
            // getAllParams.
            resultType.NIFCatalog = GetAll(GetDetails(), new Guid());
            return resultType;
        }

        /// <summary>
        /// By default no related objects are requested and the identity is new Guid(), so callers
        /// who need NIFLevel must pass it in objectsToInclude.
        /// </summary>
        public List<NIFCatalog> FindByExpression(Expression<Func<NIFCatalog, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            return "NIFCatalogRepository";
        }
    }
}
