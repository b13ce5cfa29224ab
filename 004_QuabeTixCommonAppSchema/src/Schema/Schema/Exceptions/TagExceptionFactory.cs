/*
 * Maps tag validation policy identifiers to prepared TagException instances. The constructor fills
 * the base class's dictionary with seven entries keyed by TagPolicyConstants rule identifiers. The
 * Instance property returns one lazily created shared factory using double-checked locking.
 * Lookups go through GetExceptionByPolicyId, which simply calls the base implementation.
 */
using System;
using LanvoDor.Common.ManageException;
namespace QuabeTix.CommonApp.Schema
{
    public class TagExceptionFactory : ExceptionFactoryBase
    {
        private static object syncRoot = new object();
        private static volatile TagExceptionFactory instance;
        public static TagExceptionFactory Instance
        {
            get
            {
                // The first check avoids taking the lock on every access. The volatile field lets
                // this unlocked read see a fully constructed factory.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null) instance = new TagExceptionFactory();
                    }
                }
                return instance;
            }
        }
        public TagExceptionFactory() : base()
        {
            // Only the seven field rules are registered. Formatted messages such as
            // MSG_ERROR_TAG_DUPLICATED_NAME have no entry, so a policy lookup here cannot reach
            // them.
            dictionary.Add(TagPolicyConstants.ID.IDRN, new TagException(TagExceptionConstants.CODE_ERROR_TAG_ID, "", TagExceptionConstants.MSG_ERROR_TAG_ID, null));
            dictionary.Add(TagPolicyConstants.Name.NameRN, new TagException(TagExceptionConstants.CODE_ERROR_TAG_NAME, "", TagExceptionConstants.MSG_ERROR_TAG_NAME, null));
            dictionary.Add(TagPolicyConstants.Description.DescriptionRN, new TagException(TagExceptionConstants.CODE_ERROR_TAG_DESCRIPTION, "", TagExceptionConstants.MSG_ERROR_TAG_DESCRIPTION, null));
            dictionary.Add(TagPolicyConstants.CreationDate.CreationDateRN, new TagException(TagExceptionConstants.CODE_ERROR_TAG_DATE, "", TagExceptionConstants.MSG_ERROR_TAG_DATE, null));
            dictionary.Add(TagPolicyConstants.Company.CompanyRN, new TagException(TagExceptionConstants.CODE_ERROR_TAG_COMPANY, "", TagExceptionConstants.MSG_ERROR_TAG_COMPANY, null));
            dictionary.Add(TagPolicyConstants.InstanceID.InstanceIDRN, new TagException(TagExceptionConstants.CODE_ERROR_TAG_INSTANCE_ID, "", TagExceptionConstants.MSG_ERROR_TAG_INSTANCE_ID, null));
            dictionary.Add(TagPolicyConstants.User.UserRN, new TagException(TagExceptionConstants.CODE_ERROR_TAG_USER, "", TagExceptionConstants.MSG_ERROR_TAG_USER, null));
        }
        public override BaseException GetExceptionByPolicyId(Guid PolicyId) => base.GetExceptionByPolicyId(PolicyId);

    }
}
