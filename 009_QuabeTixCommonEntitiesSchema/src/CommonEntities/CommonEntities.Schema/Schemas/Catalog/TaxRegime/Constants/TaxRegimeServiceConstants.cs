namespace QuabeTix.CommonEntities.Constants
{
    /// <summary>
    /// TaxRegime Service constants
    /// </summary>
    public class TaxRegimeServiceConstants
    {
        #region IMPLEMENTATION

        /// <summary>
        /// Service Guid
        /// </summary>
        public const string SERVICEID = "cfb76543-bea3-42e0-811d-046299a01f1a";

        /// <summary>
        /// Permission Create Guid
        /// </summary>
        public const string PERMISSIONCREATEID = "01110052-95f4-420f-8b6b-3e418eff54a7";

        /// <summary>
        /// Permission Update Guid
        /// </summary>
        public const string PERMISSIONUPDATEID = "d7a00095-f4b8-474f-884b-eb1c6451f7bb";

        /// <summary>
        /// Permission Get Guid
        /// </summary>
        public const string PERMISSIONGETID = "93c7cc92-87f1-4261-b44a-a26108757113";

        /// <summary>
        /// Permission Delete Guid
        /// </summary>
        public const string PERMISSIONDELETEID = "1c798b64-0916-4ae1-bffe-fe93e94f491c";

        /// <summary>
        /// Constant AD name for Physical Tax Regime.
        /// </summary>
        public const string REGIMENFISICA = "Persona física";

        /// <summary>
        /// Constant AD name for Moral Tax Regime.
        /// </summary>
        public const string REGIMENMORAL = "Persona moral";

        #endregion IMPLEMENTATION
    }
}
