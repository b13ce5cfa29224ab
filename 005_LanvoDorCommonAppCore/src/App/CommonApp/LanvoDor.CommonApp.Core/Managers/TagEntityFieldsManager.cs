/*
 * Manages TagEntityFields records within an instance. Create and Update first load every record
 * stored for the caller's instance and give them, with the incoming records, to a validator, then
 * save through the base record class under the identity work ID. Delete passes its IDs to the base
 * delete with no check. Get and FindByExpression run a caller-supplied expression against the
 * repository. Instance builds a new manager on each access, and each manager sets up its own
 * context in the constructor.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Validator;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LanvoDor.CommonApp.Core
{
	public class TagEntityFieldsManager : RecordBase2<TagEntityFields>
	{
		/// <summary>
		/// Returns a fresh manager on every read, so callers share no manager state through this
		/// property.
		/// </summary>
		public static TagEntityFieldsManager Instance
		{
			get
			{
				return new TagEntityFieldsManager();
			}
		}

		private TagEntityFieldsManager() : base()
		{
			// The context is set up here so it exists before any create, update, delete or query
			// method runs.
			base.InitializeContext<BritevexContext>(null);
		}

		#region Create
		public CreateTagEntityFieldsResult Create(CreateTagEntityFieldsParams parameters)
		{
			// Validation runs before saving, so records the validator rejects never reach Create.
			BeforeCreate(parameters);

			this.Create(parameters.TagEntityFields, parameters.IdentityWorkID);

			this.AfterCreate(parameters);

			return new CreateTagEntityFieldsResult();
		}

		private void BeforeCreate(CreateTagEntityFieldsParams parameters)
		{
			var validator = new TagEntityFieldsCreateValidator();
			var validatorParams = new ValidateTagEntityFieldsParams(parameters.TagEntityFields);

			// The validator receives every record of the caller's instance, fetched as one page,
			// so it can compare the new records against what is already stored.
			validatorParams.TagEntityFieldsFromBDD = GetAll(GetDefaultPaging(), parameters.IdentityWorkID, parameters.InstanceID);

			validator.Validate(validatorParams);
		}

		private void AfterCreate(CreateTagEntityFieldsParams parameters)
		{
		}
		#endregion

		#region Update
		public UpdateTagEntityFieldsResult Update(UpdateTagEntityFieldsParams parameters)
		{
			BeforeUpdate(parameters);

			// Records are saved under the caller's identity work ID only after BeforeUpdate has
			// validated them against the instance's stored records.
			this.Update(parameters.TagEntityFields, parameters.IdentityWorkID);

			AfterUpdate(parameters);

			return new UpdateTagEntityFieldsResult();
		}

		private void BeforeUpdate(UpdateTagEntityFieldsParams parameters)
		{
			var validator = new TagEntityFieldsUpdateValidator();
			var validatorParams = new ValidateTagEntityFieldsParams(parameters.TagEntityFields);

			validatorParams.TagEntityFieldsFromBDD = GetAll(GetDefaultPaging(), parameters.IdentityWorkID, parameters.InstanceID);

			validator.Validate(validatorParams);
		}

		private void AfterUpdate(UpdateTagEntityFieldsParams parameters)
		{
		}
		#endregion

		#region Delete

		public DeleteTagEntityFieldsResult Delete(DeleteTagEntityFieldsParams parameters)
		{
			BeforeDelete(parameters);

			// IDs go straight to the base Delete under the caller's identity work ID; the delete
			// hooks in this class have empty bodies, so no existence or relation check happens
			// first.
			base.Delete(parameters.TagEntityFieldsIds, parameters.IdentityWorkID);
			this.BeforeDelete(parameters);

			return new DeleteTagEntityFieldsResult();
		}

		private void BeforeDelete(DeleteTagEntityFieldsParams parameters)
		{
		}

		private void AfterDelete(DeleteTagEntityFieldsParams parameters)
		{
		}
		#endregion

		#region Get
		/// <summary>
		///     Busca los campos de entidad de tag de acuerdo a los parametros dados
		/// </summary>
		/// <param name="searchParams"></param>
		/// <returns></returns>
		public GetTagEntityFieldsResult Get(GetTagEntityFieldsParams searchParams)
		{
			// The caller's expression is used as given, with no instance filter added, so any
			// instance restriction must be part of searchParams.Expression.
			var tagEntityFields = repository.Find(searchParams.Expression, null, 0, 0, null, searchParams.IdentityWorkID);

			return new GetTagEntityFieldsResult
			{
				TagEntityFields=tagEntityFields,
			};
		}

		private PagingParams GetDefaultPaging()
		{
			// Page 1 with a page size of Int32.MaxValue puts every match on the first page;
			// validation needs the full set, not a slice.
			var paging = new PagingParams
			{
				PageNumber = 1,
				PageSize = Int32.MaxValue,
			};

			return paging;
		}

		private List<TagEntityFields> GetAll(PagingParams paging, Guid identityWorkId, Guid instanceId)
		{
			// Only records whose IsntanceID matches the caller's instance are returned, so
			// validation ignores other instances.
			Expression<Func<TagEntityFields, bool>> expression = x => (x.IsntanceID == instanceId);
			return Find(expression, paging, null, null, identityWorkId);
		}
		#endregion

		protected override void BeforeDelete(List<Guid> IdEntity)
		{
		}

		protected override void AfterDelete(List<Guid> IdEntity)
		{
		}

		public override TagEntityFields GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
		{
			return base.GetById(IdEntity, objectsToInclude, identityWorkID);
		}

		public override List<TagEntityFields> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
		{
			return base.GetAll(paging, objectsToInclude, identityWorkID);
		}

		/// <summary>
		/// Unlike Get, this takes the expression and the related objects to include as separate
		/// arguments.
		/// </summary>
		public List<TagEntityFields> FindByExpression(Expression<Func<TagEntityFields, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
		{
			return repository.Find<TagEntityFields>(expression, objectsToInclude, 0, 0, null, identityWorkID);
		}

		#region Privados

		/// <summary>
		/// Arma y Lanza excepción
		/// </summary>
		/// <param name="errorCode">Código de error</param>
		/// <param name="message">Mensaje</param>
		/// <param name="data">Información extra</param>
		private void BuildException<T>(Int32 errorCode,
									   String message,
									   T data)
		{
			// Error code and message go into a TagEntityFieldsException; the data, serialized to
			// JSON, is passed along as extra detail.
			BaseException exDetail = new TagEntityFieldsException(errorCode, string.Empty, message, null);
			ManagerException.Throw<TagEntityFieldsException>(exDetail, JsonSerializer.SerializeObject<T>(data));
		}
		#endregion

		protected override string GetRepositoryName()
		{
			// The name of the repository this manager works with, returned to the base record
			// class.
			return "TagEntityFieldsRepository";
		}



	}
}
