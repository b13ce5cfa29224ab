namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Service id plus create, update, get and delete permission ids for custom compound taxes.
    /// </summary>
    public class CustomCompoundTaxesServiceConstants
    {
        /// <summary>
        /// Const values are compiled into callers, so they need a rebuild after a change.
        /// </summary>
        public const string SERVICEID = "4399f6a4-edf1-4402-87fb-a1360616cd52";
        /// <summary>
        /// Id de permiso para realizar operacion de crear
        /// </summary>
        public const string PERMISSIONCREATEID = "9a6a1f42-cbc4-476a-bf84-2f61c7dd47d2";
        /// <summary>
        /// Id de permiso para realizar operacion de actualizar
        /// </summary>
        public const string PERMISSIONUPDATEID = "f2e0b79e-8e28-4949-b0d0-faf3e342deb6";
        /// <summary>
        /// Id de permiso para realizar consulta por id
        /// </summary>
        public const string PERMISSIONGETID = "194ed50c-8f9a-40a8-a47b-2c911dc110c1";
        /// <summary>
        /// Id de permiso para realizar operacion de eliminacion
        /// </summary>
        public const string PERMISSIONDELETEID = "94ba0125-75b2-4011-99a9-cc94d78ae839";
    }
}
