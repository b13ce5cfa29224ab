using System.Collections.Generic;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Generic RFC values that are not tied to a real taxpayer. ForeignCustomer holds the same text
    /// as CustomerEntityDefaultValueConstants.GenericForeignCodeValue.
    /// </summary>
    public class GenericRFC
    {
        /// <summary>
        ///  Rfc de público en general
        /// </summary>
        public const string GeneralPublicRFC = @"XAXX010101000";

        /// <summary>
        ///  Rfc de persona extranjera
        /// </summary>
        public const string ForeignCustomer = @"XEXX010101000";


        /// <summary>
        /// Función para obtener la lista de los rfc genéricos del precatálogo
        /// </summary>
        /// <returns>Lista de RFC Generivos</returns>
        public static List<string> GetGenericRFC()
        {
            // Builds a new list on every call, in a fixed order (general public first, then
            // foreign), so callers may change the result without affecting later calls.
            List<string> generics = new List<string>();
            generics.Add(GeneralPublicRFC);
            generics.Add(ForeignCustomer);
            return generics;
        }

    }
}
