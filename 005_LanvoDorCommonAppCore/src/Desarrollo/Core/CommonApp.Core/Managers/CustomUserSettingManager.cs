/*
 * Manages custom user settings stored through RecordBase2 on a BritevexContext. Create and Update
 * first run every setting through BeforeCreateUpdate and then hand the list, with the
 * IdentityWorkID, to the base record layer. GetByKey validates its parameters and then looks
 * settings up by key and instance. Rule failures are reported through ManagerException.Throw as a
 * CustomUserSettingException, with message and code pairs from CustomUserSettingConstant.
 */
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace LanvoDor.CommonApp.Core
{
    public class CustomUserSettingManager : RecordBase2<CustomUserSetting>
    {
        static private volatile CustomUserSettingManager instance;
        static private string keySeed;
        static private object syncRoot = new Object();

        /// <summary>
        /// Each read builds a new manager, each with its own BritevexContext; no instance is shared
        /// between reads.
        /// </summary>
        public static CustomUserSettingManager CreateInstance
        {
            get
            {
                return new CustomUserSettingManager();
            }
        }

        /// <summary>
        /// Private, so code outside the class gets managers only through CreateInstance; the
        /// context is given to the base class before any Create, Update or Find can run.
        /// </summary>
        private CustomUserSettingManager()
        {
            var context = new BritevexContext();
            base.InitializeContext<BritevexContext>(context);
        }

        public CreateCustomUserSettingResult Create(CreateCustomUserSettingParams createCustomUserSettingParams)
        {
            // Validation runs before the try block, so its errors are never checked for the index
            // name below.
            BeforeCreateUpdate(createCustomUserSettingParams.ListCustomUserSetting);
            try
            {
                base.Create(createCustomUserSettingParams.ListCustomUserSetting, createCustomUserSettingParams.IdentityWorkID);
            }
            catch (Exception ex)
            {
                // The test uses the full exception text, which in .NET includes inner exceptions,
                // so an index violation reported deep inside a database exception still matches.
                if (ex.ToString().Contains("IX_CustomUserSetting_KeyInstanceIDcompanyActive"))
                {
                    ManagerException.Throw<CustomUserSettingException>(MethodBase.GetCurrentMethod(), CustomUserSettingConstant.MSG_ERROR_KEY_REPEAT, CustomUserSettingConstant.CODE_ERROR_KEY_REPEAT, null, false);
                }
                // Any other failure, and a matched one once the call above returns, rethrows ex.
                throw ex;
            }
            return new CreateCustomUserSettingResult();
        }

        public UpdateCustomUserSettingResult Update(UpdateCustomUserSettingParams updateCustomUserSettingParams)
        {
            // Uses the same per-setting rules as Create but has no index-name check, so a
            // duplicate key on update surfaces as whatever the base layer raises.
            BeforeCreateUpdate(updateCustomUserSettingParams.ListCustomUserSetting);
            base.Update(updateCustomUserSettingParams.ListCustomUserSetting, updateCustomUserSettingParams.IdentityWorkID);
            return new UpdateCustomUserSettingResult();
        }

        public GetCustomUserSettingResult GetByKey(GetbyKeyCustomUserSettingParams getbyKeyCustomUserSettingParams)
        {
            // Parameters are checked before the filter is built, so Find never gets an empty
            // instance or key.
            ValidateGetParams(getbyKeyCustomUserSettingParams);
            // Both Key and InstanceID must match; company is not part of the filter, and the
            // IdentityWorkID goes to Find separately.
            Expression<Func<CustomUserSetting, bool>> filter = e => e.Key == getbyKeyCustomUserSettingParams.Key && e.InstanceID == getbyKeyCustomUserSettingParams.InstanceID;
            var settings = base.Find(filter, null, null, null, getbyKeyCustomUserSettingParams.IdentityWorkID);
            // Whatever Find returns is wrapped unchanged.
            return new GetCustomUserSettingResult() { ListCustomUserSetting = settings };
        }

        /// <summary>
        /// Checks each setting in list order, rule by rule, and reports the first failing rule
        /// through ManagerException.Throw. base.BeforeCreateUpdate is called after the loop.
        /// </summary>
        protected override void BeforeCreateUpdate(List<CustomUserSetting> objectsToCreate)
        {
            foreach (var setting in objectsToCreate)
            {
                if (setting.ID == Guid.Empty)
                {
                    ManagerException.Throw<CustomUserSettingException>(MethodBase.GetCurrentMethod(), CustomUserSettingConstant.MSG_ERROR_ID_EMPTY, CustomUserSettingConstant.CODE_ERROR_ID_EMPTY, null, false);
                }
                if (setting.InstanceID == Guid.Empty)
                {
                    ManagerException.Throw<CustomUserSettingException>(MethodBase.GetCurrentMethod(), CustomUserSettingConstant.MSG_ERROR_INSTANCE_EMPTY, CustomUserSettingConstant.CODE_ERROR_INSTANCE_EMPTY, null, false);
                }
                if (setting.company == Guid.Empty)
                {
                    ManagerException.Throw<CustomUserSettingException>(MethodBase.GetCurrentMethod(), CustomUserSettingConstant.MSG_ERROR_COMPANY_EMPTY, CustomUserSettingConstant.CODE_ERROR_COMPANY_EMPTY, null, false);
                }
                // A key of only spaces passes this check, although GetByKey rejects such a key.
                if (string.IsNullOrEmpty(setting.Key))
                {
                    ManagerException.Throw<CustomUserSettingException>(MethodBase.GetCurrentMethod(), CustomUserSettingConstant.MSG_ERROR_KEY_EMPTY, CustomUserSettingConstant.CODE_ERROR_KEY_EMPTY, null, false);
                }
                // The length test comes after the empty test, so a key of length 0 gets the
                // empty-key error rather than this one.
                if (setting.Key.Length > CustomUserSettingConstant.MAX_LENGHT_KEY)
                {
                    ManagerException.Throw<CustomUserSettingException>(MethodBase.GetCurrentMethod(), CustomUserSettingConstant.MSG_ERROR_KEY_LENGHT, CustomUserSettingConstant.CODE_ERROR_KEY_LENGHT, null, false);
                }
                if (string.IsNullOrEmpty(setting.Value))
                {
                    ManagerException.Throw<CustomUserSettingException>(MethodBase.GetCurrentMethod(), CustomUserSettingConstant.MSG_ERROR_VALUE_EMPTY, CustomUserSettingConstant.CODE_ERROR_VALUE_EMPTY, null, false);
                }
                // IsDefined accepts only values equal to a named member, so a value cast from a
                // number that no member has fails here.
                if (!Enum.IsDefined(typeof(ConfigurationTypeEnum), setting.ConfigurationType))
                {
                    ManagerException.Throw<CustomUserSettingException>(MethodBase.GetCurrentMethod(), CustomUserSettingConstant.MSG_ERROR_TYPE_INVALID, CustomUserSettingConstant.CODE_ERROR_TYPE_INVALID, null, false);
                }
            }
            base.BeforeCreateUpdate(objectsToCreate);
        }

        /// <summary>
        /// Checks IdentityWorkID, then InstanceID, then Key. Key uses IsNullOrWhiteSpace, which is
        /// stricter than the IsNullOrEmpty test used on writes.
        /// </summary>
        private void ValidateGetParams(GetbyKeyCustomUserSettingParams getbyKeyCustomUserSettingParams)
        {
            if (getbyKeyCustomUserSettingParams.IdentityWorkID == Guid.Empty)
            {
                ManagerException.Throw<CustomUserSettingException>(MethodBase.GetCurrentMethod(), CustomUserSettingConstant.MSG_ERROR_COMPANY_EMPTY, CustomUserSettingConstant.CODE_ERROR_COMPANY_EMPTY, null, false);
            }
            if (getbyKeyCustomUserSettingParams.InstanceID == Guid.Empty)
            {
                ManagerException.Throw<CustomUserSettingException>(MethodBase.GetCurrentMethod(), CustomUserSettingConstant.MSG_ERROR_INSTANCE_EMPTY, CustomUserSettingConstant.CODE_ERROR_INSTANCE_EMPTY, null, false);
            }
            if (string.IsNullOrWhiteSpace(getbyKeyCustomUserSettingParams.Key))
            {
                ManagerException.Throw<CustomUserSettingException>(MethodBase.GetCurrentMethod(), CustomUserSettingConstant.MSG_ERROR_KEY_EMPTY, CustomUserSettingConstant.CODE_ERROR_KEY_EMPTY, null, false);
            }
        }
    }
}
