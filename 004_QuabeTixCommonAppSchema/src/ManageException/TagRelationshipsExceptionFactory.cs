/*
 * Exception factory for tag relationships, built on ExceptionFactoryBase. Its constructor adds
 * seven entries to the inherited dictionary. Each is keyed by a rule Guid from
 * TagRelationshipsPolicyConstants and holds a TagRelationshipsException built from the matching
 * code and message constants. Lookups go through the base class.
 */
using LanvoDor.Common.ManageException;
using System;

namespace QuabeTix.CommonApp.Schema
{
    public class TagRelationshipsExceptionFactory : ExceptionFactoryBase
    {
        private static object syncRoot = new object();
        private static volatile TagRelationshipsExceptionFactory instance = null;

        /// <summary>
        /// Lazily creates one factory under a double-checked lock, so the entries are added once
        /// through this path.
        /// </summary>
        public static TagRelationshipsExceptionFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Re-checked inside the lock so two threads racing past the first test do
                        // not both construct, which would run the Add calls twice.
                        if (instance == null)
                            instance = new TagRelationshipsExceptionFactory();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Entries are added in the instance constructor, not a static one, so they exist only once
        /// a factory object has been constructed, such as through Instance.
        /// </summary>
        public TagRelationshipsExceptionFactory()
        {
            dictionary.Add(TagRelationshipsPolicyConstants.ID.IDRN, new TagRelationshipsException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_ID, "", TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_ID, null));
            dictionary.Add(TagRelationshipsPolicyConstants.ExternalID.ExternalIDRN, new TagRelationshipsException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_EXTERNAL_ID, "", TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_EXTERNAL_ID, null));
            dictionary.Add(TagRelationshipsPolicyConstants.TagID.TagIDRN, new TagRelationshipsException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_TAG_ID, "", TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_TAG_ID, null));
            dictionary.Add(TagRelationshipsPolicyConstants.TypeEntityID.TypeEntityIDRN, new TagRelationshipsException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_TYPE_ID, "", TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_TYPE_ID, null));
            dictionary.Add(TagRelationshipsPolicyConstants.Company.CompanyRN, new TagRelationshipsException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_COMPANY, "", TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_COMPANY, null));
            dictionary.Add(TagRelationshipsPolicyConstants.InstanceID.InstanceIDRN, new TagRelationshipsException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_INSTANCEID, "", TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_INSTANCEID, null));
            dictionary.Add(TagRelationshipsPolicyConstants.User.UserRN, new TagRelationshipsException(TagRelationshipsExceptionConstants.CODE_ERROR_TAG_RELATIONSHIP_USER, "", TagRelationshipsExceptionConstants.MSG_ERROR_TAG_RELATIONSHIP_USER, null));


        }

        /// <summary>
        /// Adds nothing to the base lookup; it forwards the rule Guid unchanged and returns
        /// whatever the base finds.
        /// </summary>
        public override BaseException GetExceptionByPolicyId(Guid PolicyId)
        {
            return base.GetExceptionByPolicyId(PolicyId);
        }
    }
}
