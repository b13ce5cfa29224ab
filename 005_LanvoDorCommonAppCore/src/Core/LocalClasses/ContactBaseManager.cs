/*
 * Manages contact records on top of the generic RecordBase2 storage base, bound to BritevexContext
 * when constructed. Create and Update first run ValidateParams over every contact in the request,
 * so one bad contact stops the whole batch before base.Create or base.Update is reached. The
 * BeforeCreateUpdate override adds ContactValidator's field checks ahead of the base hook. Get,
 * Delete, GetById and GetAll hand their arguments to the base class, while FindByExpression
 * queries the repository directly, and each public entry point passes its IdentityWorkID down.
 */
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using QuabeTix.CommonApp.Constants;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonApp.Validator;
using LanvoDor.Common.Base.Schema;

namespace LanvoDor.CommonApp.Core
{
    public class ContactBaseManager : RecordBase2<BaseContact>
    {
        /// <summary>
        /// Each read builds a new manager, so callers share no instance, and every access reruns
        /// the constructor's context setup.
        /// </summary>
        public static ContactBaseManager Instance
        {
            get
            {
                return new ContactBaseManager();
            }
        }
        
        private ContactBaseManager()
        {
            InitializeContext<BritevexContext>();
        }

        /// <summary>
        /// All contacts are validated before any storage call; the first failure throws
        /// ContactException and nothing from the request reaches base.Create. An empty Contact list
        /// skips the loop and goes straight to the base.
        /// </summary>
        public CreateContactResult Create(CreateContactParams toCreate)
        {
            foreach (BaseContact contact in toCreate.Contact)
            {
                ValidateParams(contact, toCreate.IdentityWorkID);                
            }
            base.Create(toCreate.Contact, toCreate.IdentityWorkID);
            return new CreateContactResult();
        }

        public UpdateContactResult Update(UpdateContactParams toUpdate)
        {
            foreach (BaseContact contact in toUpdate.Contact)
            {
                ValidateParams(contact, toUpdate.IdentityWorkID);
            }
            base.Update(toUpdate.Contact, toUpdate.IdentityWorkID);
            return new UpdateContactResult();
        }

        public GetContactResult Get(GetContactParams searchParams)
        {
            // Only the expression and IdentityWorkID are supplied; the three middle arguments go
            // as null.
            List<BaseContact> searchResult =  base.Find(searchParams.Expression, null, null, null, searchParams.IdentityWorkID);

            var get =  new GetContactResult()
            {
                Contact = searchResult
            };
            return get;
        }

        public DeleteContactResult Delete(DeleteContactParams toDelete)
        {
            base.Delete(toDelete.ContactIds, toDelete.IdentityWorkID);
            return new DeleteContactResult();
        }

        /// <summary>
        /// Runs ContactValidator's creation/update field checks over the whole list first, so the
        /// base hook runs only after ValidateCreationUpdateFields returns.
        /// </summary>
        protected override void BeforeCreateUpdate(List<BaseContact> objectsToCreate)
        {
            ValidateContactParams params1 = new ValidateContactParams(objectsToCreate);
            ContactValidator validator1 = new ContactValidator();
            validator1.ValidateCreationUpdateFields(params1);            

            base.BeforeCreateUpdate(objectsToCreate);
        }

        protected override void AfterCreateUpdateRecord(List<BaseContact> objectToCreate)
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

        public override BaseContact GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<BaseContact> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Goes to the repository directly rather than through base.Find, with no paging argument;
        /// identityWorkID is passed by name so the skipped parameters keep their defaults.
        /// </summary>
        public List<BaseContact> FindByExpression(Expression<Func<BaseContact, bool>> expression, String[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.repository.Find(expression, objectsToInclude, identityWorkID : identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            return "ContactRepository";
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure throws ContactException: ID,
        /// InstanceId and company must be non-empty GUIDs, then Name, EmailAddress and Website are
        /// checked only when non-null and non-empty. The regexes are rebuilt on every call.
        /// </summary>
        protected virtual void ValidateParams(BaseContact contact, Guid identityWorkID)
        {
            Regex pipeline = new Regex(@"[|]");
            Regex email = new Regex(@"^[_a-z0-9+-]+(\.[_a-z0-9+-]+)*@[a-z0-9-]+(\.[a-z0-9-]+)*(\.[a-z]{2,})$", RegexOptions.IgnoreCase);
            Regex reqWebsite = new Regex(@"^(https?:\/\/)?([\d_a-z\.-]+)\.([a-z\.]{2,6})([\/\w \?=.-]*)\/?$");

            if (contact.ID == Guid.Empty)
            {
                throw new ContactException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "ID"));
            }

            if (contact.InstanceId == Guid.Empty)
            {
                throw new ContactException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));
            }

            if (contact.company == Guid.Empty)
            {
                throw new ContactException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));
            }

            if (!string.IsNullOrEmpty(contact.Name))
            {
                // Rejects any name containing '|'; no other character is checked here.
                if(pipeline.IsMatch(contact.Name))
                {
                    throw new ContactException(ExceptionsConstants.ERROR_CODE_NAME.ToString(), String.Format("No se admiten caracteres especiales en el campo {0}.", "Nombre"));
                }
            }

            if (!string.IsNullOrEmpty(contact.EmailAddress))
            {
                if (!email.IsMatch(contact.EmailAddress))
                {
                    throw new ContactException(ExceptionsConstants.ERROR_CODE_NAME_EMAIL.ToString(), "El correo electrónico no tiene un formato correcto.");
                }
            }

            if (!string.IsNullOrEmpty(contact.Website))
            {
                if (!reqWebsite.IsMatch(contact.Website))
                {
                    throw new ContactException(ExceptionsConstants.ERROR_CODE_NAME_WEBSITE.ToString(), "El sitio web no tiene un formato correcto.");
                }
            }
        }

        /// <summary>
        /// Checks IdentityWorkID, InstanceID and Expression in that order and throws
        /// ContactException on the first that is empty or null.
        /// </summary>
        protected void ValidateGetParams(GetContactParams getContactParams)
        {
            if (getContactParams.IdentityWorkID == Guid.Empty)
            {
                throw new ContactException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));
            }

            if (getContactParams.InstanceID == Guid.Empty)
            {
                throw new ContactException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));
            }             

            if (getContactParams.Expression == null)
            {
                throw new ContactException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "SerializedExpression"));
            }
        }
    }
}
