/*
 * Shared validation for tag relationships. The mandatory step checks the list. The business-rule
 * step loads the relationship policy text once, runs it on each item, then rejects the batch if
 * two items share the same tag, external and entity-type IDs. Unlike the tag and entity-field
 * bases, this step does not call the stored-data hook, so each subclass decides whether to run it.
 * Errors are raised as TagRelationshipsException with the input serialized to JSON.
 */
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;
using System.Linq;
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Validator
{
    public abstract class TagRelationshipsValidator : TagValidatorBase<TagRelationships>
    {
        public TagRelationshipsValidator() : base() { }

        public abstract void ValidateUniqueCodeInBDD(ValidateTagRelationshipsParams parameters);

        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            return TagRelationshipsExceptionFactory.Instance.GetExceptionByPolicyId(policyId);
        }

        protected void ValidateMandatoryFields(ValidateTagRelationshipsParams parameters)
        {
            ValidateList(parameters.TagRelationships, GetPropertyName<ValidateTagRelationshipsParams>(x => x.TagRelationships));
        }

        protected void ValidateGenerarlBR(ValidateTagRelationshipsParams parameters)
        {
            string policiesFileContent = GetPoliciesFileContent(TagRelationshipsPolicyConstants.TagRelationshipsPolicies);
            // The same policy text is reused for every relationship. ForEach needs a non-null
            // list.
            parameters.TagRelationships.ForEach(x => this.ExcecutePolicies<TagRelationshipsException>(x, policiesFileContent, TagRelationshipsPolicyConstants.Alias));
            ValidateUniqueCodeInList(parameters);            
        }

        protected virtual void ValidateUniqueCodeInList(ValidateTagRelationshipsParams parameters)
        {
            // The value tuple compares all three Guids together. For example, items (A,X,T),
            // (A,X,T) and (A,Y,T) form one group of two, so only the key (A,X,T) is reported.
            List<(Guid TagID, Guid ExternalID, Guid TypeEntityID)> repetidos =
            parameters.TagRelationships
                .GroupBy(x => (x.TagID, x.ExternalID, x.TypeEntityID)) // agrupamos por las tres llaves
                .Where(g => g.Count() > 1) // seleccionamos los grupos con más de un elemento
                .Select(y => y.Key) // obtenemos las llaves de los grupos repetidos
                .ToList();
            List<string> messages = new List<string>();
            if (repetidos.Any())
            {
                foreach (var repetido in repetidos)
                {
                    messages.Add("[" + repetido.TagID.ToString() + ", " + repetido.ExternalID.ToString() + ", " + repetido.TypeEntityID.ToString() + "]");
                }
                // One exception lists every repeated triple, and the whole input list is passed as
                // its data.
                BuildException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_DUPLICATED_RELATION,
                    string.Format(TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_DUPLICATED_RELATION, GetFormatedString(messages)),
                    parameters.TagRelationships);
            }
        }

        /// <summary>
        /// The data argument is serialized to JSON and handed to ManagerException.Throw together
        /// with this exception.
        /// </summary>
        protected override void BuildException<TEntity>(int errorCode, string message, TEntity data)
        {
            BaseException exc = new TagRelationshipsException(errorCode, "", message);
            ManagerException.Throw<TagRelationshipsException>(exc, JsonSerializer.SerializeObject(data));
        }
    }
}
