namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Besides create, update, get and delete, this adds separate ids for listing, fetching by key
    /// with or without a default, enabling, and setting the default currency.
    /// </summary>
    public class CurrencyCustomConfigurationServiceConstants
    {
        /// <summary>
        /// Const values are compiled into callers, so they need a rebuild after a change.
        /// </summary>
        public const string SERVICEID = "F87B0C02-BE66-44D1-9DE7-A026A84525E7";
        /// <summary>
        /// Id de permiso ACTIVAR moneda
        /// </summary>
        public const string PERMISSIONCREATEID = "6F28813C-7025-4DFB-8DC9-435699BE7B30";
        /// <summary>
        /// Id de permiso CAMBIAR TC SUGERIDO moneda
        /// </summary>
        public const string PERMISSIONUPDATEID = "F66ED523-C16C-48C2-8F4B-E2D10A7FFE33";
        /// <summary>
        /// Id de permiso consultar TC SUGERIDO moneda
        /// </summary>
        public const string PERMISSIONGETID = "DFD08129-DC0B-4D33-BC98-891A697066E3";
        /// <summary>
        /// Id de permiso CONSULTAR monedas
        /// </summary>
        public const string PERMISSION_GET_ALL_CUSTOM_OR_DEFAULT_ID = "CB064EBE-0106-46A3-8510-8124B676D7BC";
        /// <summary>
        /// Id de permiso CONSULTAR monedas ACTIVAS
        /// </summary>
        public const string PERMISSION_GET_ALL_CUSTOM_ID = "14B8057C-DE0A-465D-9E0A-103CCCDD9A72";
        /// <summary>
        /// Id de permiso CONSULTAR moneda
        /// </summary>
        public const string PERMISSION_GET_CUSTOM_BY_PKEY_OR_DEFAULT_ID = "1CFE2A4F-5641-4B79-B473-A183F37A12B0";
        /// <summary>
        /// Id de permiso CONSULTAR moneda ACTIVA
        /// </summary>
        public const string PERMISSION_GET_CUSTOM_BY_PKEY_ID = "79E5BE0C-E982-47E8-B0B2-6A792188DDED";
        /// <summary>
        /// Id de permiso CAMBIAR estado de moneda
        /// </summary>
        public const string PERMISSION_ENABLE_ID = "6383F1F5-557C-4CE7-BDFA-D09A77CE0124";
        /// <summary>
        /// Id de permiso DEFINIR moneda predeterminada
        /// </summary>
        public const string PERMISSION_SET_ID = "4CABA551-4543-4F30-8E76-F7B0F816F354";
        /// <summary>
        /// Id de permiso ELIMINAR configuración de moneda
        /// </summary>
        public const string PERMISSIONDELETEID = "39CFA69D-7F85-45DA-9596-3728275DAC57";
    }
}
