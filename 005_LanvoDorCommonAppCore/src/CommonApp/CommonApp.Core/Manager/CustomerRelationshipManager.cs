/*
 * Reads and maintains CustomerRelationship rows, which link a customer to an external ID under a
 * relation type. Every query filters on InstanceID, passes identityWorkID to Find and uses the
 * paging from GetDefaultPaging. Single-row lookups take FirstOrDefault and so return null when
 * nothing matches. Associate uses GetByCustomerIDRelationshipType to either repoint existing links
 * or create a new one. Disassociate uses GetWithCustomerRelationTypeExternalID to delete one exact
 * link.
 */
namespace LanvoDor.CommonApp.Core
{
    using LanvoDor.Common.Base.Schema.Parameters.Base;
    using LanvoDor.Common.ManageException;
    using LanvoDor.CommonApp.Core;
    using LanvoDor.LocalStorage.Common;
    using LanvoDor.LocalStorage.ManageException;
    using LanvoDor.Storage.CommonApp.Provider;
    using QuabeTix.CommonApp.Schema.Exceptions;
    using QuabeTix.CommonEntities.Schema;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using QuabeTix.CommonApp.Schema;
    using System.Linq.Expressions;

    /// <summary>  
    /// CustomerRelationshipManager  
    /// </summary>  
    public class CustomerRelationshipManager : RecordBase2<CustomerRelationship>
    {
        /// <summary>
        /// IRepositoryBase {ItemType}
        /// </summary>
        public static CustomerRelationshipManager Instance => new CustomerRelationshipManager();

        /// <summary>
        /// Constructor CustomerRelationshipManager
        /// </summary>
        private CustomerRelationshipManager()
        {
            // Runs on every access to Instance, since each access builds a new manager.
            this.InitializeContext<BritevexContext>();
        }

        public CustomerRelationship GetWithRelationTypeAndExternalID(Guid externalID, Guid relaionType, Guid instanceID, Guid identityWorkID)
        {
            // When several rows share this external ID and type within the instance, only the
            // first one Find returns is kept.
            Expression<Func<CustomerRelationship, bool>> expression = x => x.ExternalID == externalID
                                     && x.RelationType == relaionType
                                     && x.InstanceID == instanceID;

            var paggingParams = GetDefaultPaging();

            // The named argument leaves Find's other optional parameters at their defaults.
            return this.Find(expression, paggingParams, identityWorkID: identityWorkID).FirstOrDefault();
        }

        public List<CustomerRelationship> GetWithRelationTypeAndExternalID(List<Guid> externalIDs, Guid relaionType, Guid instanceID, Guid identityWorkID)
        {
            // This overload matches the listed IDs against CustomerID, not ExternalID; an empty
            // list matches nothing.
            Expression<Func<CustomerRelationship, bool>> expression = x => externalIDs.Contains( x.CustomerID)
                                     && x.RelationType == relaionType
                                     && x.InstanceID == instanceID;

            var paggingParams = GetDefaultPaging();

            return this.Find(expression, paggingParams, identityWorkID: identityWorkID).ToList();
        }

        public CustomerRelationship GetWithCustomerRelationTypeExternalID(Guid customer, Guid externalID, Guid relaionType, Guid instanceID, Guid identityWorkID)
        {
            // Matches one exact link by customer, external ID, type and instance; Disassociate
            // uses this lookup to find the row it deletes.
            Expression<Func<CustomerRelationship, bool>> expression = x => x.ExternalID == externalID
                                     && x.RelationType == relaionType
                                     && x.CustomerID == customer
                                     && x.InstanceID == instanceID;

            var paggingParams = GetDefaultPaging();

            return this.Find(expression, paggingParams, identityWorkID: identityWorkID).FirstOrDefault();
        }

        public List<CustomerRelationship> GetAllByExternalID(Guid externalID, Guid instanceID, Guid identityWorkID)
        {
            // Returns every link to the external ID in the instance, across all customers and
            // relation types.
            Expression<Func<CustomerRelationship, bool>> expression = x => x.ExternalID == externalID
                                     && x.InstanceID == instanceID;

            var paggingParams = GetDefaultPaging();

            return this.Find(expression, paggingParams, identityWorkID: identityWorkID).ToList();
        }

        public List<CustomerRelationship> GetAllByRelationType(Guid relationType, Guid instanceID, Guid identityWorkID)
        {
            Expression<Func<CustomerRelationship, bool>> expression = x => x.RelationType == relationType
                                     && x.InstanceID == instanceID;

            var paggingParams = GetDefaultPaging();

            return this.Find(expression, paggingParams, identityWorkID: identityWorkID).ToList();
        }

        public List<CustomerRelationship> GetByCustomerIDRelationshipType(Guid customerID, Guid relationshipType, Guid instanceID, Guid identityWorkID)
        {
            // Associate relies on this lookup; several rows can match, and all of them are
            // returned.
            Expression<Func<CustomerRelationship, bool>> expression = x => x.CustomerID == customerID 
                                    && x.RelationType == relationshipType
                                    && x.InstanceID == instanceID;

            var paggingParams = GetDefaultPaging();

            var result =  this.Find(expression, paggingParams, identityWorkID: identityWorkID).ToList();

            return result;
        }

        public List<CustomerRelationship> GetByCustomerID(Guid customerID, Guid instanceID, Guid identityWorkID)
        {
            Expression<Func<CustomerRelationship, bool>> expression = x => x.CustomerID == customerID
                                    && x.InstanceID == instanceID;

            var paggingParams = GetDefaultPaging();

            var result = this.Find(expression, paggingParams, identityWorkID: identityWorkID).ToList();

            return result;
        }


        public List<CustomerRelationship> GetByCustomerID(List<Guid> customerIDs, Guid instanceID, Guid identityWorkID)
        {
            // Batch form of GetByCustomerID; an empty list yields an empty result.
            Expression<Func<CustomerRelationship, bool>> expression = x => customerIDs.Contains(x.CustomerID)
                                    && x.InstanceID == instanceID;

            var paggingParams = GetDefaultPaging();

            var result = this.Find(expression, paggingParams, identityWorkID: identityWorkID).ToList();

            return result;
        }



        public void Associate(Guid relationType, Guid customerID, Guid externalID, Guid instanceID, Guid identityWorkID)
        {
            // Finds the customer's existing links of this type whatever external ID they currently
            // hold.
            var customerRelationship = this.GetByCustomerIDRelationshipType(customerID, relationType, instanceID, identityWorkID);

            // Every matching link is repointed to externalID and saved in one Update, so no new
            // row is added in this branch.
            if (customerRelationship.Any())
            {
                foreach (var customer in customerRelationship)
                {
                    customer.ExternalID = externalID;
                }
                
                this.Update(customerRelationship, identityWorkID);
            }
            else
            {
                // A new link gets a fresh Guid, and company is set from identityWorkID.
                var customerRelation = new CustomerRelationship
                {
                    company = identityWorkID,
                    CustomerID = customerID,
                    ExternalID = externalID,
                    ID = Guid.NewGuid(),
                    RelationType = relationType,
                    InstanceID = instanceID
                };
                try
                {
                    this.Create(new List<CustomerRelationship> { customerRelation }, identityWorkID);
                }
                catch (Exception ex)
                {
                    // A row breaking the unique index IX_CR_UniqueCustomerRelation is recognized
                    // only by that name appearing in the exception text. It is reported as
                    // CustomerRelationshipException 2820, and other errors propagate.
                    if (ex.ToString().Contains("IX_CR_UniqueCustomerRelation"))
                    {
                        ManagerException.Throw<CustomerRelationshipException>(MethodBase.GetCurrentMethod(),
                            $"La relación que intenta guardar ya existe.", 2820);
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }
        }

        public void Disassociate(Guid relationType, Guid customerID, Guid externalID, Guid instanceID, Guid identityWorkID)
        {
            var customerRelationshipToDeletre = this.GetWithCustomerRelationTypeExternalID(customerID, externalID, relationType, instanceID, identityWorkID);

            // A missing link is not an error, so the call just returns. Otherwise only the row
            // that FirstOrDefault picked is deleted, by its ID.
            if (customerRelationshipToDeletre != null)
            {
                this.Delete(new List<Guid> { customerRelationshipToDeletre.ID }, identityWorkID);
            }
        }

        private PagingParams GetDefaultPaging()
        {
            // Requests page 1 with PageSize int.MaxValue; every query in this manager uses it.
            return new PagingParams()
            {
                PageNumber = 1,
                PageSize = int.MaxValue
            };
        }

        /// <summary>  
        /// GetRepositoryName  
        /// </summary>  
        protected override string GetRepositoryName()
        {
            return "CustomerRelationshipRepository";
        }
    }
}
