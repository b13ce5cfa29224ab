using System;
using System.Collections.Generic;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Validator;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonEntities.Provider;
using LanvoDor.Common.Library.Public;
using LanvoDor.CommonEntities.Core;
using QuabeTix.CommonEntities.CatalogReader;
using ManageException = LanvoDor.Common.ManageException;

namespace LanvoDor.CommonEntities.Core
{
	/// <summary>
	/// Manager del objeto CurrencyConfiguration
	/// </summary>
	public class CurrencyConfigurationManager : RecordBase2<CurrencyConfiguration>
	{
		/// <summary>
		/// Propiedad Currency del objeto CurrencyConfiguration
		/// </summary>
		private const string CurrencyPropertyName = "Currency";

		/// <summary>
		/// instanciacion del objeto CurrencyConfiguration
		/// </summary>
		public static CurrencyConfigurationManager CreateInstance
		{
			// Each read of this property builds a new manager with its own context, so callers do
			// not share state through it.
			get { return new CurrencyConfigurationManager(); }
		}

		/// <summary>
		/// contructor del objeto CurrencyConfigurationManager
		/// </summary>
		private CurrencyConfigurationManager()
		{
			InitializeContext<BritevexContext>();
		}

		/// <summary>
		/// Funcion que crea un registro de un objeto CurrencyConfiguration
		/// </summary>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public CreateCurrencyConfigurationResult Create(CreateCurrencyConfigurationParams parameters)
		{
			// Validation and the duplicate check run before base.Create, so a failing item is
			// raised before any record is written.
			BeforeCreate(parameters.CurrencyConfiguration);
			base.Create(parameters.CurrencyConfiguration);
			return new CreateCurrencyConfigurationResult();
		}

		/// <summary>
		/// Funcion que actualiza un registro de un objeto CurrencyConfiguration
		/// </summary>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public UpdateCurrencyConfigurationResult Update(UpdateCurrencyConfigurationParams parameters)
		{
			BeforeUpdate(parameters.CurrencyConfiguration);
			base.Update(parameters.CurrencyConfiguration);
			return new UpdateCurrencyConfigurationResult();
		}

		/// <summary>
		/// Funcion que obtiene un objeto CurrencyConfiguration segun un criterio de busqueda
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
		public GetCurrencyConfigurationResult Get(GetCurrencyConfigurationParams param)
		{
			// Currency is always included, so each result carries its Currency without a separate
			// lookup.
			var currencyConfigurationList = repository.Find(
				param.Expression,
				new string[] { CurrencyPropertyName });
			return new GetCurrencyConfigurationResult
			{
				CurrencyConfiguration = currencyConfigurationList
			};
		}

		/// <summary>
		/// Funcion que elimina un objeto CurrencyConfiguration
		/// </summary>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public DeleteCurrencyConfigurationResult Delete(DeleteCurrencyConfigurationParams parameters)
		{
			base.Delete(parameters.CurrencyConfigurationIds);
			return new DeleteCurrencyConfigurationResult();
		}

		/// <summary>
		/// Funcion que ejecuta la logica antes de grsbar el registro en DB
		/// </summary>
		/// <param name="objectsToCreate"></param>
		private void BeforeCreate(List<CurrencyConfiguration> objectsToCreate)
		{
			// The shared rules and the reference check run first, so a configuration pointing at a
			// missing CurrencyEntity is reported as not found rather than as a duplicate.
			CheckBR(objectsToCreate);

			// Each item is checked only against records already stored, not against other items in
			// the same list.
			foreach (CurrencyConfiguration config in objectsToCreate)
			{
				// At most one configuration may exist per CurrencyEntityID; any stored match
				// raises the duplicated error.
				var exist = FindByExpression(x => x.CurrencyEntityID == config.CurrencyEntityID);
				if (exist != null && exist.Count > 0)
				{
					ThrowException(config, ExceptionConstants.ERROR_CODE_CONFIGURATION_CURRENCY_DUPLICATED,
						ExceptionConstants.MSG_ERROR_CONFIGURATION_CURRENCY_DUPLICATED);
				}
			}
		}

		/// <summary>
		/// Funcion que valida la integridad de los objetos a crear/actualizar
		/// </summary>
		/// <param name="objectsToCheck"></param>
		private void CheckBR(List<CurrencyConfiguration> objectsToCheck)
		{
			// The base step runs before the validator, so the validator sees each object after the
			// base has prepared it.
			base.BeforeCreateUpdate(objectsToCheck);
			CurrencyConfigurationValidator validator = new CurrencyConfigurationValidator();
			// One CurrencyEntityManager serves the whole list and is disposed when the loop ends.
			using (CurrencyEntityManager currencyEntityManager = CurrencyEntityManager.CreateInstance)
			{
				foreach (CurrencyConfiguration currencyConfiguration in objectsToCheck)
				{
					validator.ValidateBussinessRules(currencyConfiguration);
					// A CurrencyEntityID that GetById cannot find raises the "currency id not
					// found" error for this configuration.
					ThrowNotReferenceFoundException(
						currencyConfiguration,
						currencyEntityManager.GetById(currencyConfiguration.CurrencyEntityID),
						ExceptionConstants.ERROR_CODE_CONFIGURATION_CURRENCY_ID_NOT_FOUND,
						ExceptionConstants.MSG_ERROR_CONFIGURATION_CURRENCY_ID_NOT_FOUND);
				}
			}
		}

		/// <summary>
		/// Funcion que ejecuta la logica antes de actualizar el registro en DB
		/// </summary>
		/// <param name="objectsToUpdate"></param>
		private void BeforeUpdate(List<CurrencyConfiguration> objectsToUpdate)
		{
			CheckBR(objectsToUpdate);
		}

		protected override void BeforeCreateUpdate(List<CurrencyConfiguration> objectsToCreate)
		{
			base.BeforeCreateUpdate(objectsToCreate);
		}

		protected override void AfterCreateUpdateRecord(List<CurrencyConfiguration> objectToCreate)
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
		/// Funcion que detiene la ejecucion del sistema al no encontrar una referencia
		/// </summary>
		/// <param name="actualObject"></param>
		/// <param name="referenceEntity"></param>
		/// <param name="errorCode"></param>
		/// <param name="errorMessage"></param>
		private void ThrowNotReferenceFoundException(CurrencyConfiguration actualObject, object referenceEntity,
			int errorCode, string errorMessage)
		{
			// Only a null reference raises the error; any returned object counts as found.
			if (referenceEntity == null)
			{
				ThrowException(actualObject, errorCode, errorMessage);
			}
		}

		/// <summary>
		/// Funcion para lanzar excepciones del sistema
		/// </summary>
		/// <param name="actualObject"></param>
		/// <param name="errorCode"></param>
		/// <param name="errorMessage"></param>
		private void ThrowException(CurrencyConfiguration actualObject, int errorCode, string errorMessage)
		{
			CurrencyConfigurationException
				configurationException = new CurrencyConfigurationException(errorCode, "", errorMessage);
			// The serialized object goes with the exception, so the error shows which item failed.
			ManageException.ManagerException.Throw<CurrencyConfigurationException>(configurationException,
				actualObject.SerializeObject());
		}

		/// <summary>
		/// Funcion que obtiene un registro de un objeto CurrencyConfiguration
		/// </summary>
		/// <param name="IdEntity"></param>
		/// <param name="objectsToInclude"></param>
		/// <param name="identityWorkID"></param>
		/// <returns></returns>
		public override CurrencyConfiguration GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
		{
			// The caller's include list is always replaced, so Currency is loaded whatever is
			// passed.
			objectsToInclude = new[] { CurrencyPropertyName };
			return base.GetById(IdEntity, objectsToInclude, identityWorkID);
		}

		/// <summary>
		/// Funcion que obtiene todos los objetos CurrencyConfiguration
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
		public GetAllCurrencyConfigurationResult GetAll(
			GetAllCurrencyConfigurationParams param)
		{
			var result = new GetAllCurrencyConfigurationResult();
			result.CurrencyConfiguration = base.GetAll(param.PagingParams, new string[] { CurrencyPropertyName });

			return result;
		}

		/// <summary>
		/// holi manejo de obtenet los objetos bajo cirterio de busqueda
		/// </summary>
		/// <param name="expression"></param>
		/// <param name="objectsToInclude"></param>
		/// <param name="identityWorkID"></param>
		/// <returns></returns>
		public List<CurrencyConfiguration> FindByExpression(System.Linq.Expressions.Expression<Func<CurrencyConfiguration, bool>> expression,
			string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
		{
			// As in GetById, any include list passed in is ignored and Currency is always loaded.
			objectsToInclude = new[] { CurrencyPropertyName };
			return repository.Find(expression, objectsToInclude, 0, 0, null, identityWorkID);
		}

		/// <summary>
		/// Entidad repositorio asociada
		/// </summary>
		/// <returns></returns>
		protected override string GetRepositoryName()
		{
			return "CurrencyConfigurationRepository";
		}
	}
}
