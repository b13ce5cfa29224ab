/*
 * Manages Snapshot records through RecordBase2, with validated create and update, several queries,
 * and delete. Writes pass through SnapshotValidator before the repository is touched. Update and
 * Delete turn repository failures into SnapshotException via ManagerException, with the request
 * serialized to JSON. Most reads can also load each snapshot's related SnapshotDocument entries.
 * GetDetail turns the request's IncludeDetail flag into an include list, which is either null or
 * that single navigation name.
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
using LanvoDor.Common.Library.Public;
using System.Linq.Expressions;
using Serialize.Linq.Extensions;
using Serialize.Linq.Nodes;

namespace LanvoDor.CommonApp.Core
{
	public class SnapshotManager
		: RecordBase2<Snapshot>
	{
		#region Constructor & Destructor

		/// <summary>
		/// Returns a fresh manager on every access, since the private constructor blocks direct
		/// construction.
		/// </summary>
		public static SnapshotManager CreateInstance
		{
			get
			{
				return new SnapshotManager();
			}
		}

		private SnapshotManager() : base()
		{
			// Every instance binds its base context here before any CRUD call can run.
			base.InitializeContext<BritevexContext>();
		}

		#endregion

		#region CRUD

		public CreateSnapshotResult Create(CreateSnapshotParams createSnapshotParams)
		{			
			List<Snapshot> objectToCreate = createSnapshotParams.Snapshot;
			// Validation comes first, so invalid snapshots throw before repository.Create writes
			// anything.
			BeforeCreateUpdate(objectToCreate);

			repository.Create(objectToCreate, createSnapshotParams.IdentityWorkID);
			// After a create, the AfterCreate wrapper calls AfterCreateUpdateRecord. Update calls
			// AfterCreateUpdate instead.
			AfterCreate(objectToCreate);

			return new CreateSnapshotResult();
		}

		public UpdateSnapshotResult Update(UpdateSnapshotParams updateSnapshotParams)
		{
			List<Snapshot> objectToCreate = updateSnapshotParams.Snapshot;
			BeforeCreateUpdate(objectToCreate);

			try
			{
				repository.Update(objectToCreate, updateSnapshotParams.IdentityWorkID);
			}
			catch (Exception ex)
			{
				ManagerException.Throw<Exception, SnapshotException>(System.Reflection.MethodBase.GetCurrentMethod(),
						ex,
						ExceptionsConstants.ERROR_CODE_SNAPSHOT_DELETE_GENERIC,						
						JsonSerializer.SerializeObject(updateSnapshotParams));
			}

			AfterCreateUpdate(objectToCreate);

			return new UpdateSnapshotResult();
		}

		public GetSnapshotResult Get(GetSnapshotParams getSnapshotParams)
		{
			// Calls the repository directly with the caller's filter and the optional
			// SnapshotDocument include. Results are scoped by IdentityWorkID.
			var snapshots = repository.Find(getSnapshotParams.Expression, 
				GetDetail(getSnapshotParams.IncludeDetail), 
				0, 
				0, 
				null, 
				getSnapshotParams.IdentityWorkID);

			GetSnapshotResult result = new GetSnapshotResult();
			result.Snapshots = snapshots;

			return result;
		}

		/// <summary>
		/// When includeDetail is true, it returns the one-name list {"SnapshotDocument"}. When
		/// false, it returns null so no related documents are loaded. Example: IncludeDetail =
		/// false yields null, and the snapshots come back without their documents.
		/// </summary>
		private static string[] GetDetail(bool includeDetail)
		{
			string[] include = null;

			if(includeDetail)
			{
				include = new string[]
				{
					"SnapshotDocument"
				};
			}

			return include;
		}

		protected override void BeforeCreateUpdate(List<Snapshot> objectsToCreate)
		{
			ValidateSnapshotParams validationParams = new ValidateSnapshotParams();
			validationParams.Snapshots = objectsToCreate;

			// Fields are checked before the base hook runs, so base processing receives only
			// validated snapshots.
			SnapshotValidator.ValidateCreationFields(validationParams);

			base.BeforeCreateUpdate(objectsToCreate);
		}

		/// <summary>
		/// Only delegates to the base class, and is reached on creation through AfterCreate.
		/// </summary>
		protected override void AfterCreateUpdateRecord(List<Snapshot> objectToCreate)
		{
			base.AfterCreateUpdateRecord(objectToCreate);
		}

		protected void AfterCreate(List<Snapshot> objectToCreate)
		{
			AfterCreateUpdateRecord(objectToCreate);
		}

		public GetSnapshotByIdResult GetById(GetSnapshotByIdParams parameters)
		{
			GetSnapshotByIdResult result = new GetSnapshotByIdResult();

			result.Snapshot = base.GetById(parameters.IdEntity, GetDetail(parameters.IncludeDetail), parameters.IdentityWorkID);

			return result;
		}

		public GetSnapshotByInstanceDateRangeResult GetByInstanceDateRange(GetSnapshotByInstanceDateRangeParams parameters)
		{
			GetSnapshotByInstanceDateRangeResult result = new GetSnapshotByInstanceDateRangeResult();
			// Both date bounds are inclusive. A snapshot of the given instance created exactly at
			// InitialDate or at FinalDate is returned, and one created a moment after FinalDate is
			// not.
			Expression<Func<Snapshot, bool>> expression = e => e.InstanceId == parameters.InstanceId && e.CreationDate >= parameters.InitialDate && e.CreationDate <= parameters.FinalDate;
			// Converts the lambda to a Serialize.Linq node, and the next line turns that node into
			// a JSON string with Newtonsoft. The query below receives the lambda itself.
			ExpressionNode processedExpression = expression.ToExpressionNode();
			string exp = Common.Library.Public.JsonSerializer.SerializeObjectNewtonsoft(processedExpression);
			// The two nulls leave the base Find's other options unset, and the detail flag decides
			// whether documents are loaded.
			result.Snapshots = Find(expression, null, null, GetDetail(parameters.IncludeDetail), parameters.IdentityWorkID);

			return result;
		}

		public GetAllSnapshotResult GetAll(GetAllSnapshotParams parameters)
		{
			GetAllSnapshotResult result = new GetAllSnapshotResult();

			result.Snapshots = base.GetAll(parameters.paging, GetDetail(parameters.IncludeDetail), parameters.IdentityWorkID);

			return result;
		}

		/// <summary>
		/// Calls the repository with no identity-work argument, unlike the parameter-object queries
		/// above.
		/// </summary>
		public List<Snapshot> FindByExpression(Expression<Func<Snapshot, bool>> expression, string[] objectsToInclude = null)
		{
			return repository.Find<Snapshot>(expression, objectsToInclude);
		}

		public DeleteSnapshotResult Delete(DeleteSnapshotParams parameters)
		{
			try
			{
				// Calls the inherited Delete explicitly through base with the IDs and identity
				// work ID.
				base.Delete(parameters.SnapshotIds, parameters.IdentityWorkID);
			}
			catch (Exception ex)
			{
				// MethodInfo.GetCurrentMethod is the static inherited from MethodBase, so it names
				// this Delete method in the exception.
				ManagerException.Throw<Exception, SnapshotException>(MethodInfo.GetCurrentMethod(),
						ex,
						ExceptionsConstants.ERROR_CODE_SNAPSHOT_DELETE_GENERIC,
						Common.Library.Public.JsonSerializer.SerializeObject(parameters));
			}

			return new DeleteSnapshotResult();
		}

		#endregion

		#region Update properties
		protected override string GetRepositoryName()
		{
			return REPOSITORY_NAME;
		}
		
		#endregion

		public const string REPOSITORY_NAME = "SnapshotRepository";
	}
}
