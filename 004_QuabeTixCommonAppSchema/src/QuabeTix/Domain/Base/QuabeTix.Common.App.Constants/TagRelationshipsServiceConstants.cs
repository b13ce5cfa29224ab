namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Service id plus create, update, get and delete permission ids for tag relationships.
    /// </summary>
    public class TagRelationshipsServiceConstants
    {
        /// <summary>
        /// Const values are compiled into callers, so they need a rebuild after a change.
        /// </summary>
        public const string SERVICEID = "4fa1c2ec-4bf6-4f6d-817d-bae926d77922";
        /// <summary>
        /// Id de permiso para realizar operacion de crear
        /// </summary>
        public const string PERMISSIONCREATEID = "3120b621-d5d4-4c62-84d1-cb908893a4a9";
        /// <summary>
        /// Id de permiso para realizar operacion de actualizar
        /// </summary>
        public const string PERMISSIONUPDATEID = "a9bbaf19-9ec3-4272-afbf-32fc7fe8fb98";
        /// <summary>
        /// Id de permiso para realizar consulta por id
        /// </summary>
        public const string PERMISSIONGETID = "da46116c-976f-41bd-bd89-2432eeb811c6";
        /// <summary>
        /// Id de permiso para realizar operacion de eliminacion
        /// </summary>
        public const string PERMISSIONDELETEID = "0511904c-21e4-4ecc-8ae3-af4d6c0e2644";
    }
}
