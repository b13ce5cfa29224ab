/*
 * Maps policy ids to prebuilt BaseException instances, using a case-insensitive dictionary that
 * the static constructor fills once. Unknown ids fall back to a generic exception.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonEntities.Validator
{
    public class ExceptionFactory
    {
        static Dictionary<string, BaseException> dictionary;

        static ExceptionFactory()
        {
            // Case-insensitive keys let the lowercase text from Guid.ToString() match keys written
            // in uppercase, such as the Locality entry.
            dictionary = new Dictionary<string, BaseException>(StringComparer.OrdinalIgnoreCase);

            dictionary.Add("eadb8604-847d-11e5-af40-00155d650d0d", new BaseException(91002, "eadb8604-847d-11e5-af40-00155d650d0d", "Error al validar CompanyType", null));
            dictionary.Add("f8927deb-e7c5-11e4-8023-2cea7ec153b7", new BaseException(91003, "f8927deb-e7c5-11e4-8023-2cea7ec153b7", "Error al validar Country", null));
            dictionary.Add("d16b43a2-e70c-11e4-8023-2cea7ec153b7", new BaseException(91004, "d16b43a2-e70c-11e4-8023-2cea7ec153b7", "Error al validar Delegation", null));
            dictionary.Add("AF861293-E6FB-11E4-8023-2CEA7EC153B0", new BaseException(91005, "AF861293-E6FB-11E4-8023-2CEA7EC153B0", "Error al validar Locality", null));
            dictionary.Add("f019574b-bace-11e4-8023-2cea7ec153b7", new BaseException(91006, "f019574b-bace-11e4-8023-2cea7ec153b7", "Error al validar State", null));
            dictionary.Add("09805915-8def-11e5-950b-00155d070133", new BaseException(91007, "09805915-8def-11e5-950b-00155d070133", "Error al validar TaxpayerSectors", null));
            dictionary.Add("810507ce-8448-11e5-af40-00155d650d0d", new BaseException(91008, "810507ce-8448-11e5-af40-00155d650d0d", "Error al validar TaxRegime", null));
            dictionary.Add("990b3248-e6fb-11e4-8023-2cea7ec153b7", new BaseException(91009, "990b3248-e6fb-11e4-8023-2cea7ec153b7", "Error al validar Township", null));
            dictionary.Add("9d5a7e89-e6f8-11e4-8023-2cea7ec153b7", new BaseException(910010, "9d5a7e89-e6f8-11e4-8023-2cea7ec153b7", "Error al validar ZipPostal", null));
        }

        /// <summary>
        /// An unknown id gets a new exception on each call, with a string code and the id in its
        /// message.
        /// </summary>
        public static BaseException GetExceptionByPolicyId(Guid policyId)
        {
            BaseException exception;

            // The lookup uses the default "D" format, so every key must be hyphenated and written
            // without braces.
            if (dictionary.TryGetValue(policyId.ToString(), out exception))
            {
                // The stored instance is returned, not a copy. Changes a caller makes, such as the
                // validators setting Code, persist for later lookups of the same id.
                return exception;
            }
            else
                return new BaseException("9.10.004.0001", string.Format("Error al evaluar la política {0}", policyId));


        }
    }
}
