namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Service id plus create, update, get and delete permission ids for instances.
    /// </summary>
    public class InstanceServiceConstants
    {
        /// <summary>
        /// Const strings are compiled into callers, so a changed id reaches them only after they
        /// are rebuilt.
        /// </summary>
        public const string SERVICEID = "2E065E58-FCD0-4721-B489-A103188899AD";
        /// <summary>
        /// Id de permiso para realizar operacion de crear
        /// </summary>
        public const string PERMISSIONCREATEID = "276935A1-BE6C-4822-B2E8-D1F158056199";
        /// <summary>
        /// Id de permiso para realizar operacion de actualizar
        /// </summary>
        public const string PERMISSIONUPDATEID = "0C892673-6BE1-4493-9A89-47A08D067C9F";
        /// <summary>
        /// Id de permiso para realizar consulta por id
        /// </summary>
        public const string PERMISSIONGETID = "2C89508F-E3D0-4762-A36A-CE18290A0644";
        /// <summary>
        /// Id de permiso para realizar operacion de eliminacion
        /// </summary>
        public const string PERMISSIONDELETEID = "83969CE5-D1BB-4398-A764-DBB58C8BD3F5";
    }
}
