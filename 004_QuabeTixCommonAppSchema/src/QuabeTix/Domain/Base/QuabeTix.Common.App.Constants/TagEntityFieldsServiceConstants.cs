namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Service id plus create, update, get and delete permission ids for tag entity fields.
    /// </summary>
    public class TagEntityFieldsServiceConstants
    {
        /// <summary>
        /// Kept as text; a Guid form of it must be parsed by whoever needs one.
        /// </summary>
        public const string SERVICEID = "adfbd6a1-2136-4c37-85d3-1e24fc8d6cb9";
        /// <summary>
        /// Id de permiso para realizar operacion de crear
        /// </summary>
        public const string PERMISSIONCREATEID = "2ed19c61-8cc2-437c-b39e-33d78cb39634";
        /// <summary>
        /// Id de permiso para realizar operacion de actualizar
        /// </summary>
        public const string PERMISSIONUPDATEID = "478bc651-c4e7-4c5d-a370-09d5476c9b07";
        /// <summary>
        /// Id de permiso para realizar consulta por id
        /// </summary>
        public const string PERMISSIONGETID = "8beac620-d626-46a2-ac36-a29e8327b1e7";
        /// <summary>
        /// Id de permiso para realizar operacion de eliminacion
        /// </summary>
        public const string PERMISSIONDELETEID = "7a46d70d-85f9-43a0-8651-0a710d60f84b";
    }
}
