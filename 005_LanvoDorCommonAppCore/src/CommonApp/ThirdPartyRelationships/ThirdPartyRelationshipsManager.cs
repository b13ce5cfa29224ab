/*
 * Keeps the stored links between a third party and a set of external IDs in step with a requested
 * list, scoped by third party, link type and instance. RelatedWithThirdParty reads the current
 * links through GetByThirdPartyIDs, deletes those missing from the request and creates those not
 * yet stored, building new rows in CreateRelatedParams. A null or empty request list removes every
 * matching link, as DeleteRelatedWithThirdParty does outright. Reads use one page sized to
 * int.MaxValue, so the whole match set is compared. Errors raised while writing are rethrown as
 * ThirdPartyRelationshipsException with the related-error code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Schema;

namespace LanvoDor.CommonApp.Core
{
    public class ThirdPartyRelationshipsManager : RecordBase2<ThirdPartyRelationships>
    {
        #region singleton
        private static volatile ThirdPartyRelationshipsManager instance;
        private static object syncRoot = new Object();

        /// <summary>
        /// Obtiene una instancia del manejador
        /// </summary>
        public static ThirdPartyRelationshipsManager Instance
        {
            // Each read constructs a new manager, so callers do not share one; the static fields
            // above are not read here.
            get { return new ThirdPartyRelationshipsManager(); }
        }

        private ThirdPartyRelationshipsManager()
        {
            InitializeContext<BritevexContext>(null);
        }
        #endregion

        /// <summary>
        /// Makes the stored links for ThirdPartyID, Type and InstanceID equal the IDs in ToRelated.
        /// Example: with A and B stored and ToRelated holding B and C, the row for A is deleted, a
        /// row for C is created and B is left untouched.
        /// </summary>
        public void RelatedWithThirdParty(RelatedWithThirdPartyParams relatedWithThirdPartyParams)
        {
            // A null or empty list takes the else branch, which removes all matching links instead
            // of comparing.
            if (relatedWithThirdPartyParams.ToRelated != null && relatedWithThirdPartyParams.ToRelated.Any())
            {
                // Traigo todos las relaciones que existen de un third party que tengan en comun los parametros del request
                List<ThirdPartyRelationships> dbRelations = GetByThirdPartyIDs(
                    relatedWithThirdPartyParams.ThirdPartyID,
                    relatedWithThirdPartyParams.Type,
                    relatedWithThirdPartyParams.IdentityWorkID,
                    relatedWithThirdPartyParams.InstanceID
                );

                // Se obtiene todos los registros que se encuentran la BD (Relacionado) que no se encuentran en la lista recibida en el <<ToRelated>>
                List<ThirdPartyRelationships> toDelete = dbRelations.Where(p => !relatedWithThirdPartyParams.ToRelated.Contains(p.ExternalID)).ToList();
                // Obtengo todos los registros que se encuentran en la lista del <<ToRelated>> que no se encuentran relacionados en la BD
                List<Guid> toCreate = relatedWithThirdPartyParams.ToRelated.Where(p => !dbRelations.Select(x => x.ExternalID).ToList().Contains(p)).ToList();

                // The database read above sits outside this try, so its failures propagate as
                // thrown rather than as ThirdPartyRelationshipsException.
                try
                {
                    // Deletes run before creates, and both use the request's IdentityWorkID.
                    if (toDelete.Any())
                    {
                        Delete(toDelete.Select(p => p.ID).ToList(), relatedWithThirdPartyParams.IdentityWorkID);
                    }

                    if (toCreate.Any())
                    {
                        // Overwrites the caller's ToRelated with only the new IDs, because
                        // CreateRelatedParams builds one row per entry in that list; after the
                        // call the caller sees the reduced list. An ID repeated in the request and
                        // absent from the database stays repeated here, and each copy yields its
                        // own row.
                        relatedWithThirdPartyParams.ToRelated = toCreate;

                        Create(CreateRelatedParams(relatedWithThirdPartyParams), relatedWithThirdPartyParams.IdentityWorkID);
                    }
                }
                catch (Exception exception)
                {
                    // Carries the original message into a ThirdPartyRelationshipsException tagged
                    // with the related-error code.
                    ManagerException.Throw<ThirdPartyRelationshipsException>(MethodBase.GetCurrentMethod(), exception.Message, ThirdPartyRelationshipsConstant.CODE_ERROR_RELATED);
                }
            }
            else
            {
                // Si el ToReleated viene vacía se eliminarán todas las relaciones que tiene con el tercero de acuerdo a los valores del relatedWithThirdPartyParams
                List<ThirdPartyRelationships> dbRelations = GetByThirdPartyIDs(
                    relatedWithThirdPartyParams.ThirdPartyID,
                    relatedWithThirdPartyParams.Type,
                    relatedWithThirdPartyParams.IdentityWorkID,
                    relatedWithThirdPartyParams.InstanceID
                );

                if (dbRelations.Any())
                {
                    try
                    {
                        Delete(dbRelations.Select(p => p.ID).ToList(), relatedWithThirdPartyParams.IdentityWorkID);
                    }
                    catch (Exception exception)
                    {
                        ManagerException.Throw<ThirdPartyRelationshipsException>(MethodBase.GetCurrentMethod(), exception.Message, ThirdPartyRelationshipsConstant.CODE_ERROR_RELATED);
                    }
                }
            }
        }

        /// <summary>
        /// Removes every link matching ThirdPartyID, Type and InstanceID, and skips the delete call
        /// when none exist.
        /// </summary>
        public void DeleteRelatedWithThirdParty(DeleteRelatedWithThirdPartyParams relatedWithThirdPartyParams)
        {
            List<ThirdPartyRelationships> dbRelations = GetByThirdPartyIDs(
                relatedWithThirdPartyParams.ThirdPartyID,
                relatedWithThirdPartyParams.Type,
                relatedWithThirdPartyParams.IdentityWorkID,
                relatedWithThirdPartyParams.InstanceID
            );

            if (dbRelations.Any())
            {
                try
                {
                    Delete(dbRelations.Select(p => p.ID).ToList(), relatedWithThirdPartyParams.IdentityWorkID);
                }
                catch (Exception exception)
                {
                    ManagerException.Throw<ThirdPartyRelationshipsException>(MethodBase.GetCurrentMethod(), exception.Message, ThirdPartyRelationshipsConstant.CODE_ERROR_RELATED);
                }
            }
        }

        /// <summary>
        /// Matches third party, instance and type together; identityWorkID is only forwarded to
        /// Find and plays no part in the filter.
        /// </summary>
        public List<ThirdPartyRelationships> GetByThirdPartyIDs(Guid thirdpartyID, int type, Guid identityWorkID, Guid instanceID)
        {
            System.Linq.Expressions.Expression<Func<ThirdPartyRelationships, bool>> searchExpression = x => x.ThirdPartyID == thirdpartyID && x.InstanceID == instanceID && x.Type == type;

            return Find(searchExpression, GetDefaultPaging(), identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Filters by instance alone, so links of every third party and every type in that instance
        /// come back.
        /// </summary>
        public List<ThirdPartyRelationships> GetAll(Guid identityWorkID, Guid instanceID)
        {
            System.Linq.Expressions.Expression<Func<ThirdPartyRelationships, bool>> searchExpression = x => x.InstanceID == instanceID;
            return Find(searchExpression, GetDefaultPaging(), identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Builds one unsaved record per ToRelated entry, each with a fresh ID; both user and
        /// company are set to the request's IdentityWorkID.
        /// </summary>
        private List<ThirdPartyRelationships> CreateRelatedParams(RelatedWithThirdPartyParams relatedWithThirdPartyParams)
        {
            List<ThirdPartyRelationships> newRelations = new List<ThirdPartyRelationships>();

            foreach (Guid toRel in relatedWithThirdPartyParams.ToRelated)
            {
                newRelations.Add(
                    new ThirdPartyRelationships
                    {
                        ID = Guid.NewGuid(),
                        ExternalID = toRel,
                        InstanceID = relatedWithThirdPartyParams.InstanceID,
                        ThirdPartyID = relatedWithThirdPartyParams.ThirdPartyID,
                        Type = relatedWithThirdPartyParams.Type,
                        user = relatedWithThirdPartyParams.IdentityWorkID,
                        company = relatedWithThirdPartyParams.IdentityWorkID
                    }
                );
            }

            return newRelations;
        }

        private void ValidateRelateArguments(RelatedWithThirdPartyParams relatedWithThirdPartyParams)
        {
            if (relatedWithThirdPartyParams.ThirdPartyID == Guid.Empty)
            {
                ManagerException.Throw<ThirdPartyRelationshipsException>(MethodBase.GetCurrentMethod(), ThirdPartyRelationshipsConstant.MSG_ERROR_THIRDPARTY_ID, ThirdPartyRelationshipsConstant.CODE_ERROR_THIRDPARTY_ID);
            }

            if (Enum.IsDefined(typeof(ThirdPartyRelationshipsTypeEnum), relatedWithThirdPartyParams.Type))
            {
                ManagerException.Throw<ThirdPartyRelationshipsException>(MethodBase.GetCurrentMethod(), ThirdPartyRelationshipsConstant.MSG_ERROR_TYPE_INVALID, ThirdPartyRelationshipsConstant.CODE_ERROR_TYPE_INVALID);
            }
        }

        /// <summary>
        /// Same values as PagingUtilities.GetDefaultPaging: page 1 with int.MaxValue rows, so Find
        /// returns all matches in a single page.
        /// </summary>
        private PagingParams GetDefaultPaging()
        {
            PagingParams paging = new PagingParams();
            paging.PageNumber = 1;
            paging.PageSize = int.MaxValue;

            return paging;
        }

        /// <summary>
        /// Any call throws NotSupportedException, so whatever asks this manager for a repository
        /// name fails.
        /// </summary>
        protected override string GetRepositoryName()
        {
            throw new NotSupportedException();
        }
    }
}
