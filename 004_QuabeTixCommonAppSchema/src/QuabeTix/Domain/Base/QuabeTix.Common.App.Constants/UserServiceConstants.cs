namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Defines only create, update-info and get-info permissions; there is no delete id.
    /// </summary>
    public class UserServiceConstants
    {
        /// <summary>
        /// Const, so callers hold their own copy until they are rebuilt.
        /// </summary>
        public const string SERVICEID = "7837D292-82DB-4BAD-B56C-C10466C6931F";
        /// <summary>
        /// Id de permiso para realizar operacion de crear
        /// </summary>
        public const string PERMISSIONCREATEID = "91C79217-9909-4526-97E2-057CA30D02A0";
        /// <summary>
        /// Id de permiso para realizar operacion de actualizar
        /// </summary>
        public const string PERMISSIONUPDATEINFO = "0A016B53-75D8-46D2-B185-08B6D0BADA2D";
        /// <summary>
        /// Id de permiso para realizar consulta por id
        /// </summary>
        public const string PERMISSIONGETINFO = "34727EE6-CF85-4D7E-8637-3FA86E40CDBD";
    }
}
