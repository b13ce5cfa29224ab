/*
 * Holds two extensions. One checks that a parameter object carries both its identity-work Guid and
 * its instance Guid, and reports each empty one through ManagerException with its own message and
 * code. The other parses text into a nullable integer.
 */
using System;
using QuabeTix.CommonApp.Schema;
using System.Reflection;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    public static class ExtensionMethodBase
    {
        #region PRIVATES
        private const string COMPANY_EMPTY = "La compañía no puede ser nula o vacía.";
        private const string INSTANCE_EMPTY = "La instancia no puede ser nula o vacía.";
        private const int COMPANY_EMPTY_ERROR_CODE = 5001;
        private const int INSTANCE_EMPTY_ERROR_CODE = 5002;
        #endregion

        #region PUNLICS
        /// <summary>
        /// Valida los parametos base
        /// </summary>
        /// <param name="baseParams"></param>
        public static void ValidateBaseField(this IInstanceIDParams baseParams)
        {
            // IdentityWorkID is checked first, with the company message and code 5001. The
            // instance check (5002) comes after it.
            if (baseParams.IdentityWorkID == Guid.Empty)
                ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(), COMPANY_EMPTY, COMPANY_EMPTY_ERROR_CODE);

            if (baseParams.InstanceID == Guid.Empty)
                ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(), INSTANCE_EMPTY, INSTANCE_EMPTY_ERROR_CODE);
        }
        /// <summary>
        /// Este metodo permite obtener un valor a entero
        /// </summary>
        /// <param name="item">Valor a convertir</param>
        /// <returns></returns>        
        public static Int32? TryGetInt(this String item)
        {
            // TryParse fails on null, empty, non-numeric or out-of-range text. So "42" returns 42,
            // while "4.5" and "3000000000" return null.
            if (!Int32.TryParse(item, out var errorCode))
                return null;

            return errorCode;
        }
        #endregion
    }
}
