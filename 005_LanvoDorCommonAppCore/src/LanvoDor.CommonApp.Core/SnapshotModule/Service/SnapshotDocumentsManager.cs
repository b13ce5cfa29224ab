/*
 * Manages SnapshotDocument records through the repository of RecordBase2, taking request parameter
 * objects and returning result objects for create, update, query and delete. Create and Update run
 * the list through SnapshotDocumentsValidator before the repository writes, then run the base
 * after-hook. Update and Delete catch repository exceptions and hand them to ManagerException with
 * the request serialized to JSON. Create does not wrap its exceptions. Each query passes
 * IdentityWorkID, except FindByExpression, which calls the repository directly.
 */
using LanvoDor.LocalStorage.Common;
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;
using LanvoDor.Storage.CommonApp.Provider;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonApp.Snapshots.Validator.Params_Results;
using QuabeTix.CommonApp.Snapshots.Validator;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Constants;
using System.Reflection;
using System.Linq.Expressions;

namespace LanvoDor.CommonApp.Core
{
	public class SnapshotDocumentsManager
		: RecordBase2<SnapshotDocument>
	{
		#region Constructor & Destructor

		/// <summary>
		/// Each read builds a new manager with its own context, because the constructor is private
		/// and this property is the only way to get one.
		/// </summary>
		public static SnapshotDocumentsManager CreateInstance
		{
			get
			{
				return new SnapshotDocumentsManager();
			}
		}

		private SnapshotDocumentsManager() : base()
		{
			// Runs in every constructor call, so the base class has its context before any
			// repository method is reached.
			base.InitializeContext<BritevexContext>();
		}

		#endregion

		#region CRUD

		public CreateSnapshotDocumentsResult Create(CreateSnapshotDocumentsParams parameters)
		{			
			List<SnapshotDocument> objectToCreate = parameters.SnapshotDocuments;
			// Validation runs before the write, so a list that fails the field checks throws
			// before anything reaches the repository.
			BeforeCreateUpdate(objectToCreate);

			// This call is not wrapped, so repository errors propagate as thrown, unlike in Update
			// and Delete.
			repository.Create(objectToCreate, parameters.IdentityWorkID);
			AfterCreateUpdate(objectToCreate);

			return new CreateSnapshotDocumentsResult();
		}

		public UpdateSnapshotDocumentsResult Update(UpdateSnapshotDocumentsParams parameters)
		{
			List<SnapshotDocument> objectToCreate = parameters.SnapshotDocuments;
			BeforeCreateUpdate(objectToCreate);

			try
			{
				repository.Update(objectToCreate, parameters.IdentityWorkID);
			}
			catch (Exception ex)
			{
				// The original exception and the JSON of the whole parameters object go to
				// ManagerException.Throw, which takes SnapshotException as its target type.
				ManagerException.Throw<Exception, SnapshotException>(System.Reflection.MethodBase.GetCurrentMethod(),
						ex,
						ExceptionsConstants.ERROR_CODE_SNAPSHOT_DELETE_GENERIC,
						Common.Library.Public.JsonSerializer.SerializeObject(parameters));
			}

			AfterCreateUpdate(objectToCreate);

			return new UpdateSnapshotDocumentsResult();
		}

		/// <summary>
		/// Field validation runs ahead of the base hook, so the base processing only sees lists
		/// that passed SnapshotDocumentsValidator.
		/// </summary>
		protected override void BeforeCreateUpdate(List<SnapshotDocument> objectsToCreate)
		{
			ValidateSnapshotDocumentsParams validationParams = new ValidateSnapshotDocumentsParams();
			validationParams.SnapshotDocuments = objectsToCreate;

			SnapshotDocumentsValidator.ValidateCreationFields(validationParams);

			base.BeforeCreateUpdate(objectsToCreate);
		}

		/// <summary>
		/// Only delegates to the base class.
		/// </summary>
		protected override void AfterCreateUpdateRecord(List<SnapshotDocument> objectToCreate)
		{
			base.AfterCreateUpdateRecord(objectToCreate);
		}

		public GetSnapshotDocumentsResult Get(GetSnapshotDocumentsParams parameters)
		{
			// The caller's expression is the only filter. The three nulls leave the base Find's
			// other options unset, and results are scoped by IdentityWorkID.
			var snapshotDocuments = Find(parameters.Expression, 
				null, 
				null, 
				null, 
				parameters.IdentityWorkID);

			GetSnapshotDocumentsResult result = new GetSnapshotDocumentsResult();

			result.SnapshotDocuments = snapshotDocuments;

			return result;
		}
		public GetSnapshotDocumentsByIdResult GetById(GetSnapshotDocumentsByIdParams parameters)
		{
			GetSnapshotDocumentsByIdResult result = new GetSnapshotDocumentsByIdResult();

			// Null passes no related entities to load with the record.
			result.SnapshotDocuments = base.GetById(parameters.IdEntity, null, parameters.IdentityWorkID);

			return result;
		}

		public GetAllSnapshotDocumentsResult GetAll(GetAllSnapshotDocumentsParams parameters)
		{
			GetAllSnapshotDocumentsResult result = new GetAllSnapshotDocumentsResult();

			result.SnapshotsDocuments = base.GetAll(parameters.paging, null, parameters.IdentityWorkID);

			return result;
		}

		/// <summary>
		/// Goes straight to the repository with no identity-work argument, unlike Get, GetById and
		/// GetAll.
		/// </summary>
		public List<SnapshotDocument> FindByExpression(Expression<Func<SnapshotDocument, bool>> expression, string[] objectsToInclude = null)
		{
			return repository.Find<SnapshotDocument>(expression, objectsToInclude);
		}

		public DeleteSnapshotDocumentsResult Delete(DeleteSnapshotDocumentsParams parameters)
		{
			try
			{
				// Overload resolution picks the inherited Delete(ids, identityWorkID), not this
				// method, so there is no recursion.
				Delete(parameters.SnapshotDocumentsIds, parameters.IdentityWorkID);
			}
			catch (Exception ex)
			{
				ManagerException.Throw<Exception, SnapshotException>(System.Reflection.MethodBase.GetCurrentMethod(),
						ex,
						ExceptionsConstants.ERROR_CODE_SNAPSHOT_DELETE_GENERIC,
						Common.Library.Public.JsonSerializer.SerializeObject(parameters));
			}

			return new DeleteSnapshotDocumentsResult();
		}

		#endregion

		#region Update properties
		protected override string GetRepositoryName()
		{
			return REPOSITORY_NAME;
		}
		
		#endregion

		/// <summary>
		/// Key that GetRepositoryName returns to the base class when the repository is resolved.
		/// </summary>
		public const string REPOSITORY_NAME = "SnapshotDocumentRepository";
	}
}
