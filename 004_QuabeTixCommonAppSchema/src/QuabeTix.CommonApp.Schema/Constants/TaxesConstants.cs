/*
 * Gathers tax catalog constants: integer codes for status, tax source and tax type, the string
 * names of tax fields, and one default read from configuration.
 */
using LanvoDor.Common.Config;

namespace QuabeTix.CommonApp.Schema
{
    public class TaxesConstants
    {
        /// <summary>
        /// Each code pair in this class starts at 1, so an unset int field (0) matches none of
        /// them.
        /// </summary>
        public const int STATUSID_ENABLE = 1;
        public const int STATUSID_DISABLED = 2;

        #region FIELDS

        public const string FIELD_NAME_TAXID = "TaxId";
        public const string FIELD_NAME_NAMETAX = "NameTax";
        public const string FIELD_NAME_TAXRATEID = "TaxRateID";

        #endregion

        public const int SOURCETAXTYPEID_PRELOAD = 1;
        public const int SOURCETAXTYPEID_CUSTOMBYUSER = 2;

        public const int TAXTYPEID_TRANSFER = 1;
        public const int TAXTYPEID_RETENTION = 2;


        #region FIELDS

        public const string FIELD_NAME_COMPOUNDTAXESID = "CompoundTaxesID";
        public const string FIELD_NAME_CUSTOMCOMPOUNDTAXESID = "CustomCompoundTaxesID";
        public const string FIELD_NAME_CUSTOMTAXRATEID = "CustomTaxRateID";
        public const string FIELD_NAME_FORMULA = "Formula";
        public const string FIELD_NAME_TAXCODE = "TaxCode";
        public const string FIELD_NAME_TAXNAME = "TaxName";
        public const string FIELD_NAME_TAXFACTOR = "TaxFactor";

        #endregion

        #region CONFIG

        /// <summary>
        /// Unlike the const members, this static field is set once, by calling
        /// ConfigManager.GetValue when the class's static fields initialize. Later reads return
        /// that stored string.
        /// </summary>
        public static string DEFAULT_CUSTOM_COMPOUND_TAXES = ConfigManager.GetValue("DefaultCustomCompoundTaxes");

        #endregion
    }
}
