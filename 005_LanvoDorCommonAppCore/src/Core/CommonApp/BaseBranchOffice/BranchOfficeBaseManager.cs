/*
 * Manages BranchOffice records on top of RecordBase2, using a repository backed by a
 * BritevexContext. Create, Update and Delete first validate every incoming item and only then hand
 * the whole list to the base-class operation, so one bad item throws a BranchOfficeException
 * before anything is written. Create and Update share ValidateParams, which checks required fields
 * and then queries the repository twice: once for duplicate names and once for an existing main
 * branch in the same company and instance. Reads always go through repository.Find with the
 * caller's IdentityWorkID.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using System.Linq;
using System.Linq.Expressions;
using QuabeTix.CommonApp.Validator;

namespace QuabeTix.CommonApp.Core
{
    public class BranchOfficeBaseManager : RecordBase2<BranchOffice>
    {
        /// <summary>
        /// Each read of this property builds a new manager, and so a new context initialisation. It
        /// is not a shared singleton, and callers holding one reference reuse that instance.
        /// </summary>
        public static BranchOfficeBaseManager Instance => new BranchOfficeBaseManager();

        private BranchOfficeBaseManager()
        {
            InitializeContext<BritevexContext>(null);
        }


        /// <summary>
        /// The whole list is validated in a first loop before the single base Create call. If the
        /// third item fails, for example, the first two are not written either.
        /// </summary>
        public CreateBaseBranchOfficeResult Create(CreateBaseBranchOfficeParams toCreate)
        {
            foreach (BranchOffice objBranck in toCreate.BranchOffice)
            {
                ValidateParams(objBranck);
            }

            Create(toCreate.BranchOffice, toCreate.IdentityWorkID);

            return new CreateBaseBranchOfficeResult { BranchOffice = toCreate.BranchOffice };
        }

        public UpdateBaseBranchOfficeResult Update(UpdateBaseBranchOfficeParams toUpdate)
        {
            foreach (BranchOffice objBranck in toUpdate.BranchOffice)
            {
                ValidateParams(objBranck);
            }

            // Update runs the same ValidateParams as Create, so the ID must already be non-empty.
            // ValidateName accepts a name match when the match is the record itself.
            Update(toUpdate.BranchOffice, toUpdate.IdentityWorkID);

            return new UpdateBaseBranchOfficeResult { BranchOffice = toUpdate.BranchOffice };
        }

        public GetBaseBranchOfficeResult Get(GetBaseBranchOfficeParams searchParams)
        {
            ValidateParamsGet(searchParams);

            // This InstanceID condition is ANDed onto the caller's expression, so a Get can return
            // only rows of the requested instance, whatever the expression says.
            Expression<Func<BranchOffice, bool>> expression = e => e.InstanceID == searchParams.InstanceID;

            var objBranckOffice = repository.Find(LanvoDor.Common.Library.Public.ExpressionLambda.Utility.And(searchParams.Expression, expression), null, 0, 0, null, searchParams.IdentityWorkID);

            return new GetBaseBranchOfficeResult { BranchOffice = objBranckOffice };
        }

        /// <summary>
        /// Unlike Get, this method takes no caller expression and needs none. Every branch office
        /// of the instance is returned under the given IdentityWorkID.
        /// </summary>
        public GetBaseBranchOfficeResult GetAll(GetAllBaseBranchOfficeParams searchParams)
        {

            ValidateParamsGetAll(searchParams);

            Expression<Func<BranchOffice, bool>> expression = e => e.InstanceID == searchParams.InstanceID;

            var objBranckOffice = repository.Find(expression, null, 0, 0, null, searchParams.IdentityWorkID);

            return new GetBaseBranchOfficeResult { BranchOffice = objBranckOffice };
        }

        /// <summary>
        /// Every ID is checked before the single base Delete call. A main branch anywhere in the
        /// list therefore stops the whole batch.
        /// </summary>
        public DeleteBaseBranchOfficeResult Delete(DeleteBaseBranchOfficeParams toDelete)
        {
            foreach (var id in toDelete.BranchOfficeIds)
            {
                ValidateDeletedItem(id, toDelete.IdentityWorkID);
            }

            Delete(toDelete.BranchOfficeIds, toDelete.IdentityWorkID);

            return new DeleteBaseBranchOfficeResult();
        }

        #region Overridden methods

        /// <summary>
        /// Runs BranchOfficeValidator over the full list before deferring to the base
        /// implementation. A validator exception stops the base step.
        /// </summary>
        protected override void BeforeCreateUpdate(List<BranchOffice> objectsToCreate)
        {
            var validateBranchOfficeParams = new ValidateBranchOfficeParams<BranchOffice>(objectsToCreate);
            BranchOfficeValidator<BranchOffice>.ValidateCreationUpdateFields(validateBranchOfficeParams);
            base.BeforeCreateUpdate(objectsToCreate);
        }

        protected override void AfterCreateUpdateRecord(List<BranchOffice> objectToCreate)
        {
            base.AfterCreateUpdateRecord(objectToCreate);
        }

        protected override void BeforeDelete(List<Guid> IdEntity)
        {
            base.BeforeDelete(IdEntity);
        }

        protected override void AfterDelete(List<Guid> IdEntity)
        {
            base.AfterDelete(IdEntity);
        }

        public override BranchOffice GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<BranchOffice> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Unlike Get, this method adds no InstanceID restriction. The caller's expression alone
        /// decides which rows come back within identityWorkID.
        /// </summary>
        public List<BranchOffice> FindByExpression(Expression<Func<BranchOffice, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            return "BranchOfficeBaseRepository";
        }

        #endregion Overridden methods


        #region private methods

        /// <summary>
        /// Checks run in order, and the first failure throws. The cheap field checks come before
        /// the two repository queries, so an item with missing fields never reaches the database.
        /// StatusID 0 counts as empty, while the seeded status uses ID 1.
        /// </summary>
        private void ValidateParams(BranchOffice _params)
        {
            if (_params.ID == Guid.Empty)
            {
                throw new BranchOfficeException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "ID"));
            }
            if (_params.AddressID == Guid.Empty)
            {
                throw new BranchOfficeException(ExceptionsConstants.ERROR_CODE_ADDRESSID.ToString(), "El id de direccion no puede estar vacio");
            }
            if (_params.InstanceID == Guid.Empty)
            {
                throw new BranchOfficeException(ExceptionsConstants.CODE_BRANCHOFFICE_INSTANCEID.ToString(), "El id de la instance no puede estar vacio");
            }
            if (string.IsNullOrEmpty(_params.Name))
            {
                throw new BranchOfficeException(ExceptionsConstants.CODE_BRANCHOFFICE_NAME.ToString(), "El campo nombre no puede estar vacio");
            }
            if (_params.StatusID == 0)
            {
                throw new BranchOfficeException(ExceptionsConstants.CODE_BRANCHOFFICE_STATUS.ToString(), "El id del status no puede estar vacio");
            }
            if (_params.company == Guid.Empty)
            {
                throw new BranchOfficeException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), ExceptionsConstants.MSG_ERROR_COMPANY);
            }
            if (_params.user == Guid.Empty)
            {
                throw new BranchOfficeException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), ExceptionsConstants.MSG_ERROR_USER);
            }
            if (ValidateName(_params) == true)
            {
                throw new BranchOfficeException(ExceptionsConstants.CODE_BRANCHOFFICE_NAME_REPIT.ToString(), "El nombre de una sucursal no se puede repetir");
            }
            // Raised only when this item claims to be the main branch while another record already
            // is.
            if (ValidIsPredefined(_params) == true)
            {
                throw new BranchOfficeException(ExceptionsConstants.CODE_BRANCHOFFICE_ISPREDEFINED.ToString(), "La sucursal no se puede agregar, ya que anteriormente existe una sucursal matriz");
            }
        }
        private void ValidateParamsGet(GetBaseBranchOfficeParams searchParams)
        {
            if (searchParams.IdentityWorkID == Guid.Empty)
            {
                throw new BranchOfficeException(ExceptionsConstants.ERROR_CODE_COMPANYID.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));
            }
            if (searchParams.InstanceID == Guid.Empty)
            {
                throw new BranchOfficeException(ExceptionsConstants.ERROR_CODE_INSTANCEID.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));
            }
            if (searchParams.UserID == Guid.Empty)
            {
                throw new BranchOfficeException("UserID".ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "UserID"));
            }
            if (searchParams.Expression == null)
            {
                throw new BranchOfficeException(ExceptionsConstants.ERROR_CODE_SERIALIZEDEXPRESSION.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "SerializedExpression"));
            }
        }
        private void ValidateParamsGetAll(GetAllBaseBranchOfficeParams searchParams)
        {
            if (searchParams.IdentityWorkID == Guid.Empty)
            {
                throw new BranchOfficeException(ExceptionsConstants.ERROR_CODE_COMPANYID.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));
            }
            if (searchParams.InstanceID == Guid.Empty)
            {
                throw new BranchOfficeException(ExceptionsConstants.ERROR_CODE_INSTANCEID.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));
            }
            if (searchParams.UserID == Guid.Empty)
            {
                throw new BranchOfficeException("UserID".ToString(), string.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "UserID"));
            }
        }

        /// <summary>
        /// Returns true when the name clashes. The lookup matches company, instance and exact Name
        /// under the item's company. Example: a stored branch with ID A is named "Centro". A new
        /// item with ID B and the same name finds [A], no match for B, and returns true, so
        /// ValidateParams throws. Updating A itself finds A and returns false.
        /// </summary>
        private bool ValidateName(BranchOffice _params)
        {
            bool resultado = false;

            Expression<Func<BranchOffice, bool>> expression = e => e.company == _params.company && e.InstanceID == _params.InstanceID && e.Name == _params.Name;

            var objBranckOffice = repository.Find(expression, null, 0, 0, null, _params.company);

            if (objBranckOffice.Count > 0)
            {
                var objActual = objBranckOffice.FirstOrDefault(x => x.ID == _params.ID);
                if (objActual != null)
                {
                    resultado = false;
                }
                else
                {
                    resultado = true;
                }
            }

            return resultado;
        }

        /// <summary>
        /// Returns true only when the item is marked as the main branch and the lookup holds a main
        /// branch with a different ID. Example: stored main branch A exists. A new item B with
        /// IsMainBranchOffice true returns true. B with false returns false. A re-saved as main
        /// returns false.
        /// </summary>
        private bool ValidIsPredefined(BranchOffice _params)
        {
            bool resultado = false;

            Expression<Func<BranchOffice, bool>> expression = e => e.company == _params.company && e.InstanceID == _params.InstanceID && e.IsMainBranchOffice == true;

            var objBranckOffice = repository.Find(expression, null, 0, 0, null, _params.company);

            if (objBranckOffice.Any(x => x.ID != _params.ID))
            {
                if (_params.IsMainBranchOffice == true)
                {
                    resultado = true;
                }
            }

            return resultado;
        }

        /// <summary>
        /// Loads the record by ID under the caller's IdentityWorkID. The delete is blocked only
        /// when the stored record is the main branch.
        /// </summary>
        private void ValidateDeletedItem(Guid id, Guid IdentityWorkID)
        {
            var ObjBranch = GetById(id, null, IdentityWorkID);

            if (ObjBranch.IsMainBranchOffice == true)
            {
                throw new BranchOfficeException(ExceptionsConstants.CODE_BRANCHOFFICE_DELETE_ISPREDEFINED.ToString(), "La sucursal no se puede eliminar ya que es la sucursal matriz");
            }
        }

        #endregion private methods
    }
}
