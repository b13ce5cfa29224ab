/*
 * Holds policy group identifiers for the application's entities, as per-entity string constants
 * and as Guid fields for the description, snapshot subscription and type policies. It holds no
 * logic, and callers read the members directly.
 */
using System;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Constantes de las políticas aplicables a las entidades de la aplicacion
    /// </summary>
    public class PoliciesConstants
    {
        #region Constructor
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public PoliciesConstants()
        {
        }
        #endregion

        #region Constantes de id de grupo de politicas por entidad
        /// <summary>
        /// Because these are const, each string is copied into every assembly that references it at
        /// compile time, so changing one requires rebuilding those callers.
        /// </summary>
        public const string PolicyCompanyType = "";
        public const string PolicyCountry = "";
        public const string PolicyCurrency = "";
        public const string PolicyDelegation = "";
        public const string PolicyLocality = "";
        public const string PolicyState = "";
        public const string PolicyTaxpayerSectors = "";
        public const string PolicyTaxRegime = "";
        public const string PolicyTownship = "";
        public const string PolicyZipPostal = "";
        public const string PolicyFiscalProductService = "";
        public const string PolicyTax = "";
        public const string PolicyTaxRate = "";
        public const string PolicyUnit = "";
        public const string PolicyCompoundTaxes = "";
        #endregion
        /// <summary>
        /// Unlike the const strings above, these Guids are static fields created when the type
        /// initializes, so callers read them at run time.
        /// </summary>
        public static Guid PolicyDescription = new Guid("E2465F51-3C2A-42E7-8A6B-1F25C76BC5E9");

        public static Guid PolicySnapshotSuscription = new Guid("56617383-4C1E-49CA-8FA6-49EAFDD071A4");

        public static Guid PolicyType = new Guid("1DAF6D29-B5F7-4181-A654-E5937B9EB9AF");
    }
}
