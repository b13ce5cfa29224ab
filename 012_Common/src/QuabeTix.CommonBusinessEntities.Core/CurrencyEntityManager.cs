/*
 * Manages stored currency entities through the inherited RecordBase2 repository. Create and Update
 * each run a private check over the whole list before handing it to the base class. New records
 * must pass CurrencyEntityValidator and must not reuse a stored code. Updated records must keep
 * the code already stored under their ID. Get and Find reject a request whose Expression is null
 * before querying. CurrencyConfigurationManager opens this class in a using block and calls
 * GetById to confirm that a referenced currency entity exists.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Validator;
using LanvoDor.LocalStorage.Common;
using LanvoDor.LocalStorage.Schema;
using LanvoDor.Storage.CommonEntities.Provider;
using System.Reflection;
using ManageException = LanvoDor.Common.ManageException;

namespace LanvoDor.CommonEntities.Core
{
	/// <summary>
	/// Funcion CurrencyEntityManager
	/// </summary>
	public class CurrencyEntityManager : RecordBase2<CurrencyEntity>
	{
		/// <summary>
		/// Funcion CreateInstance
		/// </summary>
		public static CurrencyEntityManager CreateInstance
		{
			// Each read of this property builds a separate manager with its own context, so
			// callers dispose the instance they get, as CurrencyConfigurationManager does.
			get { return new CurrencyEntityManager(); }
		}

		/// <summary>
		/// Funcion CurrencyEntityManager
		/// </summary>
		private CurrencyEntityManager()
		{
			InitializeContext<BritevexContext>();
		}

		/// <summary>
		/// Funcion Create
		/// </summary>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public CreateCurrencyEntityResult Create(CreateCurrencyEntityParams parameters)
		{
			// Validation and the duplicate-code search run over the whole list before base.Create
			// receives it.
			BeforeCreate(parameters.CurrencyEntity);
			base.Create(parameters.CurrencyEntity);
			return new CreateCurrencyEntityResult();
		}

		/// <summary>
		/// Funcion Update
		/// </summary>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public UpdateCurrencyEntityResult Update(UpdateCurrencyEntityParams parameters)
		{
			// BeforeUpdate compares each incoming Code with the stored one before base.Update
			// receives the list.
			BeforeUpdate(parameters.CurrencyEntity);
			base.Update(parameters.CurrencyEntity);
			return new UpdateCurrencyEntityResult();
		}

		/// <summary>
		/// Funcion Get
		/// </summary>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public GetCurrencyEntityResult Get(GetCurrencyEntityParams parameters)
		{
			ValidateGetParams(parameters);
			List<CurrencyEntity> currencyList = base.repository.Find(parameters.Expression);
			return new GetCurrencyEntityResult
			{
				CurrencyEntity = currencyList
			};
		}

		/// <summary>
		/// Performs the same steps as Get: the same null check, then the same repository search.
		/// </summary>
		public GetCurrencyEntityResult Find(GetCurrencyEntityParams getCurrencyEntityParams)
		{
			ValidateGetParams(getCurrencyEntityParams);
			List<CurrencyEntity> currencyList = base.repository.Find(getCurrencyEntityParams.Expression);
			return new GetCurrencyEntityResult
			{
				CurrencyEntity = currencyList
			};
		}

		/// <summary>
		/// Funcion Delete
		/// </summary>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public DeleteCurrencyEntityResult Delete(DeleteCurrencyEntityParams parameters)
		{
			base.Delete(parameters.CurrencyEntityIds);
			return new DeleteCurrencyEntityResult();
		}

		/// <summary>
		/// Funcion ValidateGetParams
		/// </summary>
		/// <param name="parameters"></param>
		private void ValidateGetParams(GetCurrencyEntityParams parameters)
		{
			// Only a missing Expression is caught here; what the expression matches is not
			// checked.
			if (parameters.Expression == null)
			{
				ManageException.ManagerException.Throw<CurrencyException>(
					MethodBase.GetCurrentMethod(),
					CurrencyEntityExceptionConstant.MSG_ERROR_CURRENCY_GET_EMPTY,
					CurrencyEntityExceptionConstant.CODDE_ERROR_CURRENCY_GET_EMPTY);
			}
		}

		protected override void BeforeCreateUpdate(List<CurrencyEntity> objectsToCreate)
		{
			base.BeforeCreateUpdate(objectsToCreate);

		}

		private void BeforeCreate(List<CurrencyEntity> objectsToCreate)
		{
			// Calls the base pre-save step directly rather than through the override above, which
			// itself only calls the base.
			base.BeforeCreateUpdate(objectsToCreate);
			CurrencyEntityValidator validator = new CurrencyEntityValidator();
			foreach (CurrencyEntity entity in objectsToCreate)
			{
				validator.ValidateBussinessRules(entity);
				// The search uses the upper-cased incoming code, so an incoming "usd" looks for
				// stored records whose Code equals "USD".
				List<CurrencyEntity> objectsWithExistingCode = FindByExpression(x => x.Code.Equals(entity.Code.ToUpper()));

				// A single match is enough to count as a duplicate; the message is formatted with
				// the incoming code as written.
				if (objectsWithExistingCode != null
					&& objectsWithExistingCode.Count > 0)
				{
					ThrowException(entity, ExceptionConstants.ERROR_CODE_CURRENCY_CODE_DUPLICATED,
						string.Format(ExceptionConstants.MSG_ERROR_CURRENCY_CODE_DUPLICATED, entity.Code));
				}
			}
		}

		/// <summary>
		/// Wraps the code and message in a CurrencyEntityException with an empty middle argument
		/// and passes it, with the serialized entity, to ManagerException.Throw.
		/// </summary>
		private void ThrowException(CurrencyEntity actualObject, int errorCode, string errorMessage)
		{
			CurrencyEntityException
				currencyEntityException = new CurrencyEntityException(errorCode, "", errorMessage);
			ManageException.ManagerException.Throw<CurrencyEntityException>(currencyEntityException,
				actualObject.SerializeObject());
		}

		/// <summary>
		/// Funcion BeforeUpdate
		/// </summary>
		/// <param name="toUpdate"></param>
		private void BeforeUpdate(List<CurrencyEntity> toUpdate)
		{
			base.BeforeCreateUpdate(toUpdate);
			CurrencyEntityValidator validator = new CurrencyEntityValidator();
			foreach (CurrencyEntity entity in toUpdate)
			{
				validator.ValidateBussinessRules(entity);
				// Looks up the stored record by ID; if none is found, no code comparison is made
				// and the entity passes this check.
				List<CurrencyEntity> existingCurrencyEntity = FindByExpression(x => x.ID == entity.ID);

				if (existingCurrencyEntity != null &&
					existingCurrencyEntity.Count > 0)
				{
					// Equals is case-sensitive here, so a stored "USD" against an incoming "usd"
					// is reported as a code change, with both codes in the message.
					if (!existingCurrencyEntity[0].Code.Equals(entity.Code))
					{
						ThrowException(entity, ExceptionConstants.ERROR_CODE_CURRENCY_CODE_CHANGED,
							string.Format(ExceptionConstants.MSG_ERROR_CURRENCY_CODE_CHANGED,
							existingCurrencyEntity[0].Code, entity.Code));
					}
				}
			}
		}

		protected override void AfterCreateUpdateRecord(List<CurrencyEntity> objectToCreate)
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


		/// <summary>
		/// Unlike CurrencyConfigurationManager's override, this passes objectsToInclude through
		/// unchanged, adding no related objects by default.
		/// </summary>
		public override CurrencyEntity GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
		{
			return base.GetById(IdEntity, objectsToInclude, identityWorkID);
		}

		/// <summary>
		/// Funcion GetAll
		/// </summary>
		/// <param name="getAllCurrencyParams"></param>
		/// <returns></returns>
		public GetAllCurrencyResult GetAll(
			GetAllCurrencyParams getAllCurrencyParams)
		{
			// Paging is delegated to the base GetAll with no related objects included.
			var currencyList = base.GetAll(getAllCurrencyParams.PagingParams);

			return new GetAllCurrencyResult
			{
				CurrencyEntity = currencyList
			};
		}

		/// <summary>
		/// holi manejo de obtenet los objetos bajo cirterio de busqueda
		/// </summary>
		/// <param name="expression"></param>
		/// <param name="objectsToInclude"></param>
		/// <param name="identityWorkID"></param>
		/// <returns></returns>
		public List<CurrencyEntity> FindByExpression(System.Linq.Expressions.Expression<Func<CurrencyEntity, bool>> expression,
			string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
		{
			// Passes 0, 0 and null for the remaining repository arguments, the same values
			// CurrencyConfigurationManager.FindByExpression uses.
			return repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
		}

		protected override string GetRepositoryName()
		{
			return "CurrencyEntityRepository";
		}
	}
}
