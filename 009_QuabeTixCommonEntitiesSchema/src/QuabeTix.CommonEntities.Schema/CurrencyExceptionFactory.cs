/*
 * Maps currency policy Guids from CurrencyPolicyConstants to prepared CurrencyEntityException
 * instances, with codes and messages from ExceptionConstants. A static constructor fills the
 * shared dictionary once before first use, and GetExceptionByPolicyId only reads it.
 */
using LanvoDor.Common.ManageException;
using System;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Schema
{
    public class CurrencyExceptionFactory
    {
        private static Dictionary<Guid, BaseException> dictionary;

        static CurrencyExceptionFactory()
        {
            // A repeated Guid makes Add throw, which fails the type initializer and makes every
            // later use of the class throw.
            dictionary = new Dictionary<Guid, BaseException>();
            dictionary.Add(CurrencyPolicyConstants.CurrencyCode.CodeEmpty, new CurrencyEntityException(ExceptionConstants.ERROR_CODE_CURRENCY_CODE_EMPTY, "", ExceptionConstants.MSG_ERROR_CURRENCY_CODE_EMPTY, null));
            dictionary.Add(CurrencyPolicyConstants.CurrencyCode.CodeStructure, new CurrencyEntityException(ExceptionConstants.ERROR_CODE_CURRENCY_CODE_STRUCTURE, "", ExceptionConstants.MSG_ERROR_CURRENCY_CODE_STRUCTURE, null));
            dictionary.Add(CurrencyPolicyConstants.CurrencyName.NameEmpty, new CurrencyEntityException(ExceptionConstants.ERROR_CODE_CURRENCY_NAME_EMPTY, "", ExceptionConstants.MSG_ERROR_CURRENCY_NAME_EMPTY, null));
            dictionary.Add(CurrencyPolicyConstants.CurrencyName.NameLength, new CurrencyEntityException(ExceptionConstants.ERROR_CODE_CURRENCY_NAME_LENGTH, "", ExceptionConstants.MSG_ERROR_CURRENCY_NAME_LENGTH, null));
            dictionary.Add(CurrencyPolicyConstants.CurrencyCreationDate.CreationDateEmpty, new CurrencyEntityException(ExceptionConstants.ERROR_CODE_CURRENCY_CREATIONDATE_EMPTY, "", ExceptionConstants.MSG_ERROR_CURRENCY_CREATIONDATE_EMPTY, null));
        }

        /// <summary>
        /// Returns the same shared instance on every call for a known Guid. An unknown Guid yields
        /// null, because TryGetValue leaves the out value at its default.
        /// </summary>
        public static BaseException GetExceptionByPolicyId(Guid PolicyId)
        {
            BaseException exception;
            dictionary.TryGetValue(PolicyId, out exception);
            return exception;
        }
    }
}
