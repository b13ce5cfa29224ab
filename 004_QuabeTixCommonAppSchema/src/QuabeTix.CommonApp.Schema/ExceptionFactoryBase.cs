/*
 * Returns the BaseException registered under a policy Guid. The protected dictionary starts empty
 * and is filled by derived classes, and an unknown id yields null because TryGetValue leaves the
 * out value at its default.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public class ExceptionFactoryBase
    {
        protected Dictionary<Guid, BaseException> dictionary = new Dictionary<Guid, BaseException> { };

        public virtual BaseException GetExceptionByPolicyId(Guid PolicyId)
        {
            BaseException value;
            dictionary.TryGetValue(PolicyId, out value);
            return value;
        }
    }
}
