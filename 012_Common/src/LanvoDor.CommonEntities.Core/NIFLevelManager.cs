/*
 * Reads NIF level records through a RecordBase2 repository bound to BritevexContext. Each access
 * to CreateInstance yields a new manager whose context is set up in the constructor. Get, GetById
 * and GetAll request AccountingAccountType through GetDetails, and FindByExpression leaves the
 * related objects to the caller.
 */
using System;
using System.Collections.Generic;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Schema;
using System.Linq.Expressions;

namespace LanvoDor.CommonEntities.Core
{
    public class NIFLevelManager : RecordBase2<NIFLevel>
    {
        public static NIFLevelManager CreateInstance
        {
            get
            {
                return new NIFLevelManager();
            }
        }

        private NIFLevelManager() : base()
        {
            InitializeContext<BritevexContext>(null);
        }

        private String[] GetDetails()
        {
            return new String[] { "AccountingAccountType"};
        }

        public GetNIFLevelResult Get(GetNIFLevelParams searchParams)
        {
            // The identity work ID is taken from the search params, not the fixed new Guid() that
            // GetAll uses.
            var result = repository.Find(searchParams.Expression, GetDetails(), 0, 0, null, searchParams.IdentityWorkID);
            return new GetNIFLevelResult
            {
                NIFLevel = result
            };
        }

        public GetByIdNIFLevelResult GetById(GetByIdNIFLevelParams getNIFLevelParams)
        {
            var result = new GetByIdNIFLevelResult();
            result.NIFLevel = GetById(getNIFLevelParams.IdEntity, GetDetails(), getNIFLevelParams.IdentityWorkID);
            return result;
        }

        public GetAllNIFLevelResult GetAll(GetAllNIFLevelParams getAllParams)
        {
            var resultType = new GetAllNIFLevelResult();
            // The identity argument is always new Guid(); nothing from getAllParams reaches the
            // query.
            resultType.NIFLevel = GetAll(GetDetails(), new Guid());
            return resultType;
        }

        /// <summary>
        /// With the defaults, objectsToInclude is null, so AccountingAccountType is only requested
        /// when the caller names it.
        /// </summary>
        public List<NIFLevel> FindByExpression(Expression<Func<NIFLevel, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            return "NIFLevelRepository";
        }
    }
}
