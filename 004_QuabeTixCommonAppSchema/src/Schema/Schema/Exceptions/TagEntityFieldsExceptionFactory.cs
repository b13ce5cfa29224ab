/*
 * Maps each tag entity field validation policy to a prepared TagEntityFieldsException. The
 * constructor fills the base class's dictionary with one entry per rule identifier from
 * TagEntityFieldsPolicyConstants. Instance hands out one shared factory, created lazily on first
 * use. Lookups go through GetExceptionByPolicyId, which defers to ExceptionFactoryBase.
 */
using System;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public class TagEntityFieldsExceptionFactory : ExceptionFactoryBase
    {
        private static object syncRoot = new object();
        /// <summary>
        /// volatile makes a fully constructed instance visible to other threads once assigned; the
        /// unlocked first check in Instance relies on this.
        /// </summary>
        private static volatile TagEntityFieldsExceptionFactory instance;
        public static TagEntityFieldsExceptionFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the factory between the first check and acquiring the lock. Without this
                        // check, two factories could be built.
                        if (instance == null) instance = new TagEntityFieldsExceptionFactory();
                    }
                }
                return instance;
            }
        }

        public TagEntityFieldsExceptionFactory() : base()
        {
            // Each entry is created once here with an empty string code and no inner exception.
            // The numeric code and message come from TagEntityFieldsExceptionConstants.
            dictionary.Add(TagEntityFieldsPolicyConstants.ID.IDRN, new TagEntityFieldsException(TagEntityFieldsExceptionConstants.CODE_ERROR_TAG_ENTITY_FIELDS_ID, "", TagEntityFieldsExceptionConstants.MSG_ERROR_TAG_ENTITY_FIELDS_ID, null));
            dictionary.Add(TagEntityFieldsPolicyConstants.User.UserRN, new TagEntityFieldsException(TagEntityFieldsExceptionConstants.CODE_ERROR_TAG_ENTITY_FIELDS_USER, "", TagEntityFieldsExceptionConstants.MSG_ERROR_TAG_ENTITY_FIELDS_USER, null));
            dictionary.Add(TagEntityFieldsPolicyConstants.Company.CompanyRN, new TagEntityFieldsException(TagEntityFieldsExceptionConstants.CODE_ERROR_TAG_ENTITY_FIELDS_COMPANY, "", TagEntityFieldsExceptionConstants.MSG_ERROR_TAG_ENTITY_FIELDS_COMPANY, null));
            dictionary.Add(TagEntityFieldsPolicyConstants.TagID.TagIDRN, new TagEntityFieldsException(TagEntityFieldsExceptionConstants.CODE_ERROR_TAG_ENTITY_FIELDS_TAG_ID, "", TagEntityFieldsExceptionConstants.MSG_ERROR_TAG_ENTITY_FIELDS_TAG_ID, null));
            dictionary.Add(TagEntityFieldsPolicyConstants.EntryFieldName.EntryFieldNameRN, new TagEntityFieldsException(TagEntityFieldsExceptionConstants.CODE_ERROR_TAG_ENTITY_FIELDS_NAME, "", TagEntityFieldsExceptionConstants.MSG_ERROR_TAG_ENTITY_FIELDS_NAME, null));
            dictionary.Add(TagEntityFieldsPolicyConstants.EntryFieldValue.EntryFieldValueRN, new TagEntityFieldsException(TagEntityFieldsExceptionConstants.CODE_ERROR_TAG_ENTITY_FIELDS_VALUE, "", TagEntityFieldsExceptionConstants.MSG_ERROR_TAG_ENTITY_FIELDS_VALUE, null));
        }
        public override BaseException GetExceptionByPolicyId(Guid PolicyId) => base.GetExceptionByPolicyId(PolicyId);

    }
}
