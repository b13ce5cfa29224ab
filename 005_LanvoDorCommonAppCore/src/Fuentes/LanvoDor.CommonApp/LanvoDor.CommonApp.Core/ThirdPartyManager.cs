/*
 * Manages third-party records for a company and instance, keeping their payment-method links in
 * ThirdPartyRelationshipsManager in step. Create and Update validate the batch, save it through
 * the inherited record methods, then write one type-1 relationship per item. Delete checks that
 * every ID exists, deletes, then removes the relationships. The read methods load records with
 * Find and fill each PaymentMethod with the ExternalIDs of that record's type-1 relationships.
 * Each access to Instance builds a new manager, so no state is shared between calls.
 */
using LanvoDor.Common.ManageException;
using LanvoDor.Common.ManageException.Resources;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Reflection;
using QuabeTix.CommonApp.Schema;
using LanvoDor.Common.ManageException.Resource;
using LanvoDor.Common.Base.Core;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.ManageException.Resources.UserErrors;
using System.Text.RegularExpressions;
using QuabeTix.CommonApp.Validator;
using System.Threading.Tasks;

namespace LanvoDor.CommonApp.Core
{
    public class ThirdPartyManager : RecordBase2<ThirdParty>
    {
        private static volatile ThirdPartyManager instance;
        private static object syncRoot = new Object();
        public static ThirdPartyManager Instance { get { return new ThirdPartyManager(); } }

        private ThirdPartyManager()
        {
            // Sets the data context type used by the inherited record operations.
            InitializeContext<BritevexContext>();
        }

        public CreateThirdPartyResult Create(CreateThirdPartyParams createThirdPartyParams)
        {
            // Validation runs outside the try, so its errors reach the caller unchanged instead of
            // passing through the duplicate-code check below.
            BeforeCreateUpdate(createThirdPartyParams.ToCreate);

            try
            {
                Create(createThirdPartyParams.ToCreate, createThirdPartyParams.IdentityWorkID);
                // Each saved item gets a type-1 relationship carrying its PaymentMethod, scoped by
                // that item's InstanceID and company.
                foreach (var item in createThirdPartyParams.ToCreate)
                {
                    ThirdPartyRelationshipsManager.Instance.RelatedWithThirdParty(new RelatedWithThirdPartyParams(item.ID, 1, item.PaymentMethod, item.InstanceID, item.company));
                }
            }
            catch (Exception ex)
            {               
                // ToString includes inner exceptions, so a database violation of the
                // IX_ThirdParty_UniqueCode index is reported as the duplicated-code error; any
                // other failure is rethrown.
                if (ex.ToString().Contains("IX_ThirdParty_UniqueCode"))
                {
                    ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_DUPLICATED_CODE, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_DUPLICATED_CODE);
                }
                throw ex;
            }
            return new CreateThirdPartyResult();
        }

        public UpdateThirdPartyResult Update(UpdateThirdPartyParams updateThirdPartyParams)
        {
            // Same validation and error mapping as Create; relationships are rewritten for each
            // item only after the update succeeds.
            BeforeCreateUpdate(updateThirdPartyParams.ToUpdate);

            try
            {
                Update(updateThirdPartyParams.ToUpdate, updateThirdPartyParams.IdentityWorkID);
                foreach (var item in updateThirdPartyParams.ToUpdate)
                {
                    ThirdPartyRelationshipsManager.Instance.RelatedWithThirdParty(new RelatedWithThirdPartyParams(item.ID, 1, item.PaymentMethod, item.InstanceID, item.company));
                }
            }
            catch (Exception ex)
            {
                if (ex.ToString().Contains("IX_ThirdParty_UniqueCode"))
                {
                    ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_DUPLICATED_CODE, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_DUPLICATED_CODE);
                }
                throw ex;
            }
            return new UpdateThirdPartyResult();
        }

        public DeleteThirdPartyResult Delete(DeleteThirdPartyParams deleteThirdPartyParams)
        {
            // Stops before anything is removed if any requested ID does not exist; see
            // BeforeDelete.
            BeforeDelete(deleteThirdPartyParams.ToDelete, deleteThirdPartyParams.IdentityWorkID);
            Delete(deleteThirdPartyParams.ToDelete, deleteThirdPartyParams.IdentityWorkID);
            foreach (var item in deleteThirdPartyParams.ToDelete)
            {
                // Relationships are removed per deleted ID, all under the instance from the
                // request rather than each record's own.
                ThirdPartyRelationshipsManager.Instance.DeleteRelatedWithThirdParty(new DeleteRelatedWithThirdPartyParams(item, 1, deleteThirdPartyParams.InstanceID, deleteThirdPartyParams.IdentityWorkID));
            }
            return new DeleteThirdPartyResult();
        }

        public GetThirdPartyResult Get(GetThirdPartyParams getThirdPartyParams)
        {
            ValidateGetParams(getThirdPartyParams);
            // The caller's expression is applied as given; validation only checks that it is
            // non-null, so any instance filtering must be inside it.
            List<ThirdParty> listThirdParties = Find(getThirdPartyParams.Expression, new PagingParams(int.MaxValue), null, null, getThirdPartyParams.IdentityWorkID);
            // All relationships for the company and instance are fetched once and matched in
            // memory, instead of one lookup per record as in GetById.
            List<ThirdPartyRelationships> listRelationship = ThirdPartyRelationshipsManager.Instance.GetAll(getThirdPartyParams.IdentityWorkID, getThirdPartyParams.InstanceID);

            // With no relationships, records are returned with PaymentMethod as Find loaded it.
            if(listRelationship.Any())
            {
                ConcurrentBag<ThirdParty> thirdParties = new ConcurrentBag<ThirdParty>(listThirdParties);
                ConcurrentBag<ThirdPartyRelationships> listRelationParallel = new ConcurrentBag<ThirdPartyRelationships>(listRelationship);
                // Each iteration writes only its own item's PaymentMethod, so the loop needs no
                // locking; a record with relationships of types 1, 1 and 2 gets the two type-1
                // ExternalIDs.
                Parallel.ForEach(thirdParties, (item) =>
                 {
                     item.PaymentMethod = listRelationParallel.Where(p => p.ThirdPartyID == item.ID && p.Type == 1).Select(x => x.ExternalID).ToList();
                 });
                // ConcurrentBag does not keep insertion order, so the result order may differ from
                // the order Find returned.
                listThirdParties = thirdParties.ToList();
            }
            
            return new GetThirdPartyResult { listThirdParty = listThirdParties };
        }

        public GetThirdPartyResult GetAll(GetAllThirdPartyParams getAllThirdPartyParams)
        {
            ValidateGetAllParams(getAllThirdPartyParams);
            // Unlike Get, the filter is fixed to the requested instance.
            Expression<Func<ThirdParty, bool>> exp = p => p.InstanceID == getAllThirdPartyParams.InstanceID;
            List<ThirdParty> listThirdParties = Find(exp, new PagingParams(int.MaxValue), null, null, getAllThirdPartyParams.IdentityWorkID);
            List<ThirdPartyRelationships> listRelationship = ThirdPartyRelationshipsManager.Instance.GetAll(getAllThirdPartyParams.IdentityWorkID, getAllThirdPartyParams.InstanceID);

            if (listRelationship.Any())
            {
                ConcurrentBag<ThirdParty> thirdParties = new ConcurrentBag<ThirdParty>(listThirdParties);
                ConcurrentBag<ThirdPartyRelationships> listRelationParallel = new ConcurrentBag<ThirdPartyRelationships>(listRelationship);
                Parallel.ForEach(thirdParties, (item) =>
                {
                    item.PaymentMethod = listRelationParallel.Where(p => p.ThirdPartyID == item.ID && p.Type == 1).Select(x => x.ExternalID).ToList();
                });
                listThirdParties = thirdParties.ToList();
            }
            
            return new GetThirdPartyResult { listThirdParty = listThirdParties };
        }

        public GetThirdPartyByIDResult GetById(GetThirdPartyByIDParams getThirdPartyByID)
        {
            ValidateGetByIDParams(getThirdPartyByID);
            Expression<Func<ThirdParty, bool>> exp = p => p.InstanceID == getThirdPartyByID.InstanceID && p.ID == getThirdPartyByID.ID;
            List<ThirdParty> listThirdParty = Find(exp, null, null, null, getThirdPartyByID.IdentityWorkID);
            // Null when no record matches the ID within the instance; the result then carries a
            // null ThirdParty.
            var thirdParty = listThirdParty.FirstOrDefault() != null ? listThirdParty.FirstOrDefault() : null;

            if (thirdParty != null)
            {
                // Payment methods come from a separate lookup scoped by the record's own company
                // and instance.
                thirdParty.PaymentMethod = ThirdPartyRelationshipsManager.Instance.GetByThirdPartyIDs(thirdParty.ID, 1, thirdParty.company, thirdParty.InstanceID)
                                            .Select(p => p.ExternalID).ToList();
            }
            return new GetThirdPartyByIDResult { ThirdParty = thirdParty };
        }

        public List<ThirdParty> GetByIds(List<Guid> lisIds, Guid company)
        {
            // Filters by ID only, with no instance condition; the company argument is passed as
            // the identity work ID.
            Expression<Func<ThirdParty, bool>> exp = p => lisIds.Contains(p.ID);
            List<ThirdParty> listThirdParty = Find(exp, null, null, null, company);
            foreach (ThirdParty thirdParty in listThirdParty)
            {
                // One relationship lookup per record, so cost grows with the number of IDs.
                thirdParty.PaymentMethod = ThirdPartyRelationshipsManager.Instance.GetByThirdPartyIDs(thirdParty.ID, 1, thirdParty.company, thirdParty.InstanceID)
                                            .Select(p => p.ExternalID).ToList();
            }
            List<ThirdParty> resultList = listThirdParty != null ? listThirdParty : new List<ThirdParty>();
            return resultList;
        }

        /// <summary>
        /// Runs field validation, then the in-batch code and name checks, then the base hook; all
        /// of it runs before Create or Update writes anything.
        /// </summary>
        protected override void BeforeCreateUpdate(List<QuabeTix.CommonApp.Schema.ThirdParty> objectsToCreate)
        {
            ThirdPartysValidator thirdPartyValidator = new ThirdPartysValidator();
            thirdPartyValidator.ValidateCreationFields(objectsToCreate);
            ValidateDuplicateCodeRegex(objectsToCreate);
            base.BeforeCreateUpdate(objectsToCreate);
        }

        private void BeforeUpdate(UpdateThirdPartyParams updateThirdPartyParams)
        {
            Guid instanceId = updateThirdPartyParams.ToUpdate.First().InstanceID;
            List<ThirdParty> thirdPartys = GetByIds(updateThirdPartyParams.ToUpdate.Select(p => p.ID).ToList(), updateThirdPartyParams.IdentityWorkID);
            if (thirdPartys.Count != updateThirdPartyParams.ToUpdate.Count)
            {
                ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_NOT_EXIST, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_NOT_EXIST);
            }
        }

        protected void BeforeDelete(List<Guid> IdEntity, Guid company)
        {
            base.BeforeDelete(IdEntity);
            // Existence is checked by count: for IDs [A, B] where only A exists, one record comes
            // back, 1 != 2, and the not-exist error is raised; a repeated ID such as [A, A] also
            // fails when A is stored once.
            List<ThirdParty> thirdParties = GetByIds(IdEntity, company);
            if (thirdParties.Count != IdEntity.Count)
            {
                ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_NOT_EXIST, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_NOT_EXIST);
            }
        }

        private void ValidateDuplicateCodeRegex(List<ThirdParty> listThirdParty)
        {
            // Groups the batch by Code and keeps every copy after the first, so codes A, B, A
            // yield one extra item and the repeat error is raised; only this batch is compared,
            // while stored records are caught by the unique index during save.
            List<ThirdParty> thirdPartiesDuplicated = listThirdParty.GroupBy(p => p.Code)
                .Where(x=>x.Count() > 1)
                .SelectMany(x => x.Skip(1)).ToList();

            if(thirdPartiesDuplicated.Any())
            {
                ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_CODE_REPEAT, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_CODE_REPEAT);
            }

            // A name must be words separated by single whitespace characters, with at most one
            // trailing whitespace: "Acme Corp" passes, "Acme  Corp" and "Acme-Corp" fail, and an
            // empty name passes; a null name makes Regex.IsMatch throw.
            var thirdPartyNotValid = listThirdParty.Any(x => !(Regex.IsMatch(x.Name, @"^\w*(\s\w+)*\s?$")));

            if (thirdPartyNotValid)
            {
                ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_NAME, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_NAME);
            }
        }

        #region Validaciones
        /// <summary>
        /// Rejects an empty company or instance ID before any query runs.
        /// </summary>
        private void ValidateGetAllParams(GetAllThirdPartyParams getAllThirdPartyParams)
        {
            if(getAllThirdPartyParams.IdentityWorkID == Guid.Empty)
            {
                ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_COMPANY, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_COMPANY);
            }

            if(getAllThirdPartyParams.InstanceID == Guid.Empty)
            {
                ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_INSTANCE, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_INSTANCE);
            }
        }

        private void ValidateGetByIDParams(GetThirdPartyByIDParams getThirdPartyByIDParams)
        {
            if (getThirdPartyByIDParams.IdentityWorkID == Guid.Empty)
            {
                ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_COMPANY, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_COMPANY);
            }

            if (getThirdPartyByIDParams.InstanceID == Guid.Empty)
            {
                ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_INSTANCE, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_INSTANCE);
            }

            if (getThirdPartyByIDParams.ID == Guid.Empty)
            {
                ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_ID, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_ID);
            }
        }

        private void ValidateGetParams(GetThirdPartyParams getThirdPartyParams)
        {
            if (getThirdPartyParams.IdentityWorkID == Guid.Empty)
            {
                ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_COMPANY, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_COMPANY);
            }

            if (getThirdPartyParams.InstanceID == Guid.Empty)
            {
                ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_THIRDPARTY_INSTANCE, ThirdPartyExceptionConstant.CODE_ERROR_THIRDPARTY_INSTANCE);
            }

            // A null expression is rejected because Get has no default filter to use in its place.
            if (getThirdPartyParams.Expression == null)
            {
                ManagerException.Throw<ThirdPartyException>(MethodBase.GetCurrentMethod(), ThirdPartyExceptionConstant.MSG_ERROR_TTHIRDPARTY_EXPRESION_EMPTY, ThirdPartyExceptionConstant.CODE_ERROR_TTHIRDPARTY_EXPRESION_EMPTY);
            }
        }
        #endregion Validaciones
    }
}
