/*
 * Manages Tag records within an instance. Create and Update check incoming tags against every tag
 * stored for the instance, then save through the base record class. Delete first confirms that
 * each requested ID exists in the instance, then loads the tag relationships that reference those
 * IDs from TagRelationshipsManager and passes them to the delete validator. The lookups by ID, by
 * name and GetAll always add an InstanceID filter; Get and FindByExpression use the caller's
 * expression as given. Instance returns a new manager, each with its own context.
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
using System.Linq;
using System.Linq.Expressions;

namespace LanvoDor.CommonApp.Core
{
	public class TagManager : RecordBase2<Tag>
	{
		/// <summary>
		/// Each read builds a new TagManager, so callers never share one manager.
		/// </summary>
		public static TagManager Instance
		{
			get
			{
				return new TagManager();
			}
		}

		private TagManager() : base()
		{
			base.InitializeContext<BritevexContext>(null);
		}

		#region Create
		public CreateTagResult Create(CreateTagParams parameters)
		{
			BeforeCreate(parameters);

			this.Create(parameters.Tags, parameters.IdentityWorkID);

			return new CreateTagResult();
		}

		private void BeforeCreate(CreateTagParams parameters)
		{
			var validator = new TagCreateValidator();
			var validatorParams = new ValidateTagParams(parameters.Tags);

			// The validator gets every tag of the instance as one page, so it can compare the new
			// tags against all stored tags.
			validatorParams.TagsFromBDD = GetAll(GetDefaultPaging(), parameters.IdentityWorkID, parameters.InstanceID);

			validator.Validate(validatorParams);
		}

		private void AfterCreate(CreateTagParams parameters)
		{
		}

		#endregion

		#region Update
		public UpdateTagResult Update(UpdateTagParams parameters)
		{
			BeforeUpdate(parameters);

			this.Update(parameters.Tags, parameters.IdentityWorkID);

			AfterUpdate(parameters);

			return new UpdateTagResult();
		}

		private void BeforeUpdate(UpdateTagParams parameters)
		{
			var validator = new TagUpdateValidator();
			var validatorParams = new ValidateTagParams(parameters.Tags);

			validatorParams.TagsFromBDD = GetAll(GetDefaultPaging(), parameters.IdentityWorkID, parameters.InstanceID);

			validator.Validate(validatorParams);
		}

		private void AfterUpdate(UpdateTagParams parameters)
		{
		}
		#endregion

		#region Delete
		
		public DeleteTagResult Delete(DeleteTagParams parameters)
		{
			BeforeDelete(parameters);

			// Deletion runs only after BeforeDelete has checked that the IDs exist and has run the
			// delete validator.
			base.Delete(parameters.TagIds, parameters.IdentityWorkID);
			AfterDelete(parameters);

			return new DeleteTagResult();
		}

		private void BeforeDelete(DeleteTagParams parameters)
		{
			var validator = new TagDeleteValidator();
			var validatorParams = new ValidateTagDeleteParams();
			// Only tags in the caller's instance are loaded, so an ID that exists only in another
			// instance counts as not found.
			var tags = GetByIds(parameters.TagIds, parameters.IdentityWorkID, parameters.InstanceID);

			// No requested ID matched, so the error lists every requested ID.
			if (!tags.Any())
			{
				BuildException<List<Guid>>(TagExceptionConstants.CODE_ERROR_TAG_DELETE_NO_EXISTS,
					String.Format(TagExceptionConstants.MSG_ERROR_TAG_DELETE_NO_EXISTS, BaseValidator<object>.GetFormatedGuid(parameters.TagIds)),
					parameters.TagIds);
			}

			var keys = tags.Select(x => x.ID).ToList();
			// Example: TagIds {A, B, C} with only A and B found leaves keysNotFound = {C}; the
			// message names C, while the data still carries all three requested IDs.
			var keysNotFound = parameters.TagIds.Except(keys);

			if (keysNotFound.Any())
			{
				BuildException<List<Guid>>(TagExceptionConstants.CODE_ERROR_TAG_DELETE_NO_EXISTS,
					String.Format(TagExceptionConstants.MSG_ERROR_TAG_DELETE_NO_EXISTS, BaseValidator<object>.GetFormatedGuid(keysNotFound)),
					parameters.TagIds);
			}

			// The validator receives every relationship in the instance whose TagID is among the
			// requested IDs.
			validatorParams.TagRelations = GetRelations(parameters.TagIds, parameters.IdentityWorkID, parameters.InstanceID);

			validator.Validate(validatorParams);
		}
        
		private void AfterDelete(DeleteTagParams parameters)
		{

		}
		#endregion

		#region Get
		/// <summary>
		///     Busca un tag de acuerdo a los parametros dados
		/// </summary>
		/// <param name="searchParams"></param>
		/// <returns></returns>
		public GetTagResult Get(GetTagParams searchParams)
		{
			// Unlike the lookups below, this adds no instance filter and uses the caller's paging.
			var tags = base.Find(searchParams.Expression, searchParams.Paging, null, null, searchParams.IdentityWorkID);

			return new GetTagResult
			{
				Tag = tags
			};
		}

		/// <summary>
		///     Busca tags por sus IDs
		/// </summary>
		/// <param name="getTagByIdParams"></param>
		/// <returns></returns>
		public GetTagByIdResult GetByIds(GetTagByIdParams getTagByIdParams)
		{
			var tags = GetByIds(getTagByIdParams.Ids, getTagByIdParams.IdentityWorkID, getTagByIdParams.InstanceID);

			return new GetTagByIdResult
			{
				Tags = tags
			};
		}

		public List<Tag> GetByIds(List<Guid> Ids, Guid identityWorkID, Guid instanceID)
		{
			// The ID list goes through ValidateArgumentList before any query is built.
			BaseValidator<Guid>.ValidateArgumentList(Ids, "Ids");

			// The Ids list is captured by the expression, and the result is limited to the
			// caller's instance.
			Expression<Func<Tag, bool>> expression = x => Ids.Contains(x.ID) && x.InstanceID == instanceID;
			// Default paging returns all matching tags on one page.
			return Find(expression, GetDefaultPaging(), null, null, identityWorkID);
		}

		public List<Tag> GetByNames(List<String> names, Guid identityWorkID, Guid instanceID)
		{
			BaseValidator<String>.ValidateArgumentList(names, "names");

			// Names are matched against Tag.Name, and only tags in the caller's instance are
			// returned.
			Expression<Func<Tag, bool>> expression = x => names.Contains(x.Name) && x.InstanceID == instanceID;
			return Find(expression, GetDefaultPaging(), null, null, identityWorkID);
		}

		public GetTagByNameResult GetByNames(GetTagByNameParams getTagByNameParams)
		{
			var TagRelationships = GetByNames(getTagByNameParams.Names, getTagByNameParams.IdentityWorkID, getTagByNameParams.InstanceID);

			return new GetTagByNameResult
			{
				Tags = TagRelationships
			};
		}

		private PagingParams GetDefaultPaging()
		{
			// Page 1 with a page size of Int32.MaxValue puts every match on the first page.
			var paging = new PagingParams
			{
				PageNumber = 1,
				PageSize = Int32.MaxValue,
			};

			return paging;
		}
		
		private List<TagRelationships> GetRelations(List<Guid> IDs, Guid identityWorkId, Guid instanceId)
		{
			// Selects every relationship that references one of the given tag IDs in the same
			// instance.
			Expression<Func<TagRelationships, bool>> expression = x => IDs.Contains(x.TagID) && x.InstanceID == instanceId;
			GetTagRelationshipsParams parameters = new GetTagRelationshipsParams
			{
				Expression = expression,
				IdentityWorkID = identityWorkId,
				InstanceID = instanceId
			};

			// The query goes through a new TagRelationshipsManager, and only its TagRelationships
			// list is returned.
			return TagRelationshipsManager.Instance.Get(parameters).TagRelationships;
		}

		#endregion

		#region GetAllTag
		public GetAllTagResult GetAll(GetAllTagParms getAllTagParms)
		{
			var getAllTagResult = new GetAllTagResult();
			// The caller's paging is passed through, unlike the validation paths, which use the
			// single-page default.
			getAllTagResult.Entities = GetAll(getAllTagParms.Paging, getAllTagParms.IdentityWorkID, getAllTagParms.InstanceID);

			return getAllTagResult;
		}

		public List<Tag> GetAll(PagingParams paging, Guid identityWorkId, Guid instanceId)
		{
			// Restricts the results to tags of the given instance, with paging applied by Find.
			Expression<Func<Tag, bool>> expression = x => (x.InstanceID == instanceId);
			return Find(expression, paging, null, null, identityWorkId);
		}
		#endregion

		protected override void BeforeCreateUpdate(List<Tag> objectsToCreate)
		{
		}

		protected override void AfterCreateUpdateRecord(List<Tag> objectToCreate)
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

		public override Tag GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
		{
			return base.GetById(IdEntity, objectsToInclude, identityWorkID);
		}

		public override List<Tag> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
		{
			return base.GetAll(paging, objectsToInclude, identityWorkID);
		}

		public List<Tag> FindByExpression(Expression<Func<Tag, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
		{
			// Passes the expression and the related objects to include straight to the repository,
			// with no instance filter added.
			return repository.Find<Tag>(expression, objectsToInclude, 0, 0, null, identityWorkID);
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
			// Error code and message go into a TagException; the data, serialized to JSON, is
			// passed along as extra detail.
			BaseException exDetail = new TagException(errorCode, string.Empty, message, null);
			ManagerException.Throw<TagException>(exDetail, JsonSerializer.SerializeObject<T>(data));
		}
		#endregion

		protected override string GetRepositoryName()
		{
			// The name of the repository this manager works with, returned to the base record
			// class.
			return "TagRepository";
		}



	}
}
