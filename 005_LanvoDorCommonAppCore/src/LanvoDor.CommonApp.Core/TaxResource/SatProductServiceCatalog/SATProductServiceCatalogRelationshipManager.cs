/*
 * Stores and looks up links between a SAT product/service catalog entry and an external ID under a
 * relation type, always filtered by instance. Each query sends a lambda filter to repository.Find
 * with the identity work ID. The single-row getters return the first match or null, and the list
 * getters return an empty list when nothing matches. Associate works as an upsert keyed on catalog
 * entry plus relation type. Disassociate deletes only an exact catalog, external ID and relation
 * type match. A failed insert whose text names the unique index is reported as a
 * SATProductServiceCatalogException.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage.Common;
using LanvoDor.LocalStorage.Schema;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LanvoDor.CommonApp.Core
{
	public class SATProductServiceCatalogRelationshipManager 
		: RecordBase2<SATProductServiceCatalogRelationship>
	{
		/// <summary>
		/// Returns a new manager with a new context on each read.
		/// </summary>
		public static SATProductServiceCatalogRelationshipManager Instance
		{
			get  
			{
				return new SATProductServiceCatalogRelationshipManager();
			}
		}

		private SATProductServiceCatalogRelationshipManager() 
		{
			base.InitializeContext<BritevexContext>();	
		}

		public SATProductServiceCatalogRelationship GetWithRelationTypeAndExternalID(Guid externalID, Guid relaionType, Guid instanceID, Guid identityWorkID)
		{
			// FirstOrDefault yields null when no row matches. If several match, it takes whichever
			// one the repository returns first.
			return repository.Find(x => x.ExternalID == externalID && x.RelationType == relaionType && x.InstanceID == instanceID, null, 0, 0, null, identityWorkID).FirstOrDefault();
		}
				
		public SATProductServiceCatalogRelationship GetWithSATProductServiceCatalogRelationTypeExternalID(Guid satProductServiceID, Guid externalID, Guid relaionType, Guid instanceID, Guid identityWorkID)
		{
			return repository.Find(x => x.ExternalID == externalID && x.RelationType == relaionType && x.SATProductServiceID == satProductServiceID && x.InstanceID == instanceID, null, 0, 0, null, identityWorkID).FirstOrDefault();
		}

		public List<SATProductServiceCatalogRelationship> GetAllByExternalID(Guid externalID, Guid instanceID, Guid identityWorkID)
		{
			// Returns every relation type linked to this external ID within the instance.
			return repository.Find(x => x.ExternalID == externalID && x.InstanceID == instanceID, null, 0, 0, null, identityWorkID);
		}

		public List<SATProductServiceCatalogRelationship> GetAllByRelationType(Guid relationType, Guid instanceID, Guid identityWorkID)
		{
			return repository.Find(x => x.RelationType == relationType && x.InstanceID == instanceID, null, 0, 0, null, identityWorkID);
		}

		public List<SATProductServiceCatalogRelationship> GetBySATProductServiceCatalogIDRelationshipType(Guid satProductServiceID, Guid relationshipType, Guid instanceID, Guid identityWorkID)
		{
			var relationship = repository.Find(x => x.SATProductServiceID == satProductServiceID && x.RelationType == relationshipType && x.InstanceID == instanceID, null, 0, 0, null, identityWorkID);

			return relationship;
		}

		public List<SATProductServiceCatalogRelationship> GetBySATProductServiceCatalogID(Guid satProductServiceID, Guid instanceID, Guid identityWorkID)
		{
			var relationship = repository.Find(x => x.SATProductServiceID == satProductServiceID && x.InstanceID == instanceID, null, 0, 0, null, identityWorkID);

			return relationship;
		}

		public List<SATProductServiceCatalogRelationship> GetBySATProductServiceCatalogID(List<Guid> satProductServiceIDs, Guid instanceID, Guid identityWorkID)
		{
			// Membership test against the given ID list. An empty list matches no rows.
			var relationship = repository.Find
				(x => satProductServiceIDs.Contains(x.SATProductServiceID) && x.InstanceID == instanceID, null, 0, 0, null, identityWorkID);

			return relationship;
		}

		public void Associate(Guid relationType, Guid satProductServiceID, Guid externalID, Guid instanceID, Guid identityWorkID)
		{
			// The lookup ignores externalID, so the new external ID replaces any stored one.
			// Example: an existing row (P, T, X1) and a call Associate(T, P, X2) leave one row (P,
			// T, X2) and create no new row.
			var relationship = GetBySATProductServiceCatalogIDRelationshipType(satProductServiceID, relationType, instanceID, identityWorkID);

			if(relationship.Any())
			{
				foreach (var rel in relationship)
				    rel.ExternalID = externalID;

			    // All matching rows are written back in one inherited Update call, scoped by
			    // identityWorkID.
			    Update(relationship, identityWorkID);
			}else{
			    // The new row gets a fresh GUID, and its company field is set to identityWorkID.
			    var createParams = new SATProductServiceCatalogRelationship
				{
					company = identityWorkID,
					SATProductServiceID = satProductServiceID,
					ExternalID = externalID,
					ID = Guid.NewGuid(),
					RelationType = relationType,
					InstanceID = instanceID
				};

				try
				{
					Create(new List<SATProductServiceCatalogRelationship>() {createParams}, identityWorkID);
				}  
				catch (Exception e)
				{
					// Exception.ToString includes inner exceptions, so the unique index name is
					// found even when the database error is nested inside a wrapper exception.
					if (e.ToString().Contains("IX_SATPSCR_UniqueSATProductServiceCatalogRelation"))
					{
						// Turns the duplicate-key failure into a SATProductServiceCatalogException
						// with the fixed message and the existing-relationship error code.
						ManagerException.Throw<SATProductServiceCatalogException>(MethodInfo.GetCurrentMethod(),
						"La relación que intenta guardar ya existe.",
						SATProductServiceCatalogExceptionConstants.CODE_ERROR_SATPRODUCTSERVICE_CATALOGRELATIONSHIP_EXISTING_ONE);
					}

					// Errors that do not name the index are rethrown to the caller.
					throw e;
				}
			}
		}

		public void Disassociate(Guid relationType, Guid satProductServiceID, Guid externalID, Guid instanceID, Guid identityWorkID)
		{
			// All three of catalog ID, external ID and relation type must match. When nothing
			// matches, the method returns without deleting.
			var relationship = GetWithSATProductServiceCatalogRelationTypeExternalID(satProductServiceID, externalID, relationType, instanceID, identityWorkID);

			if(relationship != null) Delete(new List<Guid>() { relationship.ID }, identityWorkID);
		}

		/// <summary>
		/// A page size of int.MaxValue on page 1 lets a single page hold every record.
		/// </summary>
		private PagingParams GetDefaultPaging()
		{
			PagingParams paging = new PagingParams();
			
			paging.PageNumber = 1;
			paging.PageSize = int.MaxValue;
			
			return paging;
		}		
		
		protected override string GetRepositoryName()
		{
			return REPOSITORY_NAME;
		}

		/// <summary>
		/// Key that GetRepositoryName returns to the base class to select the repository.
		/// </summary>
		public const string REPOSITORY_NAME = "SATProductServiceCatalogRelationshipRepository";
	}
}
