namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Service id plus one permission id for each of create, update, get and delete.
    /// </summary>
    public class TagServiceConstants
    {
        /// <summary>
        /// A const string is copied into every assembly that uses it, so changing a value means
        /// rebuilding those callers.
        /// </summary>
        public const string SERVICEID = "85603e6d-33c3-45ff-9ca6-1ba586b8c5a1";
        /// <summary>
        /// Id de permiso para realizar operacion de crear
        /// </summary>
        public const string PERMISSIONCREATEID = "d478c335-ff69-4275-b01c-a79c1b0f6bc9";
        /// <summary>
        /// Id de permiso para realizar operacion de actualizar
        /// </summary>
        public const string PERMISSIONUPDATEID = "b26c08a2-d49d-40a8-84aa-28e27dca4386";
        /// <summary>
        /// Id de permiso para realizar consulta por id
        /// </summary>
        public const string PERMISSIONGETID = "040c50de-82a6-489f-b4f2-0eab305554ed";
        /// <summary>
        /// Id de permiso para realizar operacion de eliminacion
        /// </summary>
        public const string PERMISSIONDELETEID = "02ec8519-dc64-40e7-a765-989c16f40f20";
    }
}
