/*
 * Keeps a static lookup from CultureFieldRelationship policy Guids to prepared
 * CultureFieldRelationshipException objects, so a policy Guid can be turned into its exception.
 * GetExceptionByPolicyId is static and reads the table directly. The lazily built Instance
 * singleton is not needed for that lookup.
 */
using LanvoDor.Common.ManageException;
using System;
using System.Collections.Generic;
using LanvoDor.Common.Library.Public;

namespace QuabeTix.CommonApp.Schema
{
    public class CultureFieldRelationshipExceptionFactory
    {
        #region Singleton

        /// <summary>
        /// volatile makes a fully constructed instance visible to other threads once it is
        /// assigned, which the double check below relies on.
        /// </summary>
        private static volatile CultureFieldRelationshipExceptionFactory instance;
        /// <summary>
        /// Lock object used only to guard creation of the singleton.
        /// </summary>
        private static object syncRoot = new object();
        #endregion

        #region DICCIONARY

        /// <summary>
        /// Built once at type initialization. Every entry passes an empty string as its second
        /// argument and null as its last. A repeated key would make the collection initializer's
        /// Add throw, which fails initialization of the whole type. Callers get the same stored
        /// exception object on every lookup, so a change made to one is seen by all later lookups.
        /// </summary>
        protected static Dictionary<Guid, BaseException> dictionary = new Dictionary<Guid, BaseException>()
        {
            {
                    CommonApp.Constants.CultureFieldRelationshipPolicyConstants.ID.IDRN,
                    new CultureFieldRelationshipException(
                        CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_ID, "", CultureFieldRelationshipExceptionConstants.MSG_ERROR_CFR_ID, null)
            },

            {
                CommonApp.Constants.CultureFieldRelationshipPolicyConstants.Company.CompanyRN,
                new CultureFieldRelationshipException(
                    CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_COMPANY, "",  CultureFieldRelationshipExceptionConstants.MSG_ERROR_CFR_COMPANY ,null )
            },

            {
                CommonApp.Constants.CultureFieldRelationshipPolicyConstants.InstanceID.InstanceIDRN,
                 new CultureFieldRelationshipException(CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_INSTANCE,  "",  CultureFieldRelationshipExceptionConstants.MSG_ERROR_CFR_INSTANCE ,null )
            },
            {

                CommonApp.Constants.CultureFieldRelationshipPolicyConstants.User.UserRN,
                new CultureFieldRelationshipException(
                    CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_USER, "", CultureFieldRelationshipExceptionConstants.MSG_ERROR_CFR_USER , null)
            },

            {
                CommonApp.Constants.CultureFieldRelationshipPolicyConstants.ExternalID.ExternalIDRN,
                new CultureFieldRelationshipException(
                    CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_EXTERNAL_ID, "",  CultureFieldRelationshipExceptionConstants.MSG_ERROR_CFR_EXTERNAL_ID ,null )
            }

            ,

              {
                CommonApp.Constants.CultureFieldRelationshipPolicyConstants.Field.FieldRN,
                new CultureFieldRelationshipException(
                    CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_FIELD, "",  CultureFieldRelationshipExceptionConstants.MSG_ERROR_CFR_FIELD ,null )
            }



            ,
            {
                CommonApp.Constants.CultureFieldRelationshipPolicyConstants.Value.ValueRN,
                new CultureFieldRelationshipException(
                    CultureFieldRelationshipExceptionConstants.CODE_ERROR_CFR_VALUE, "", CultureFieldRelationshipExceptionConstants.MSG_ERROR_CFR_VALUE  , null)
            },

            
        };

        #endregion

        #region Properties
        public static CultureFieldRelationshipExceptionFactory Instance
        {
            get
            {
                // The first check skips locking once the instance exists.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because two threads may both have seen
                        // null before one of them took the lock. Without this check, each thread
                        // would create its own instance.
                        if (instance == null)
                            instance = new CultureFieldRelationshipExceptionFactory();
                    }
                }

                return instance;
            }
        }
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public CultureFieldRelationshipExceptionFactory()
        {
        }

        /// <summary>
        /// Obtiene excepcion para la rn enviado
        /// </summary>
        /// <param name="PolicyId"></param>
        /// <returns></returns>
        public static BaseException GetExceptionByPolicyId(Guid PolicyId)
        {
            // TryGetValue leaves value null when the Guid is absent, so an unknown policy returns
            // null rather than an exception.
            dictionary.TryGetValue(PolicyId, out BaseException value);
            return value;
        }

    }
}
