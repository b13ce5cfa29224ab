/*
 * Declares synchronous create and update of CustomUserSetting lists under an identityWorkID, plus
 * a lookup by string key.
 */
using LanvoDor.Common.Base.Client;
using LanvoDor.Common.Base.Entity;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    public interface ICustomUserSettingClient
    {
        CreateCustomUserSettingResult Create(List<CustomUserSetting> listCustomUserSetting, Guid identityWorkID);
        UpdateCustomUserSettingResult Update(List<CustomUserSetting> listCustomUserSetting, Guid identityWorkID);
        /// <summary>
        /// The lookup takes InstanceID and identityID, not the identityWorkID that the write
        /// methods use.
        /// </summary>
        GetCustomUserSettingResult GetByKey(string key, Guid InstanceID, Guid identityID);
    }
}
