namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Service id plus create, update, get and delete permission ids for snapshot documents.
    /// </summary>
    public class SnapshotDocumentsServiceConstants
    {
        /// <summary>
        /// Const values are compiled into callers, so they need a rebuild after a change.
        /// </summary>
        public const string SERVICEID = "e8f80284-06e9-42f8-a919-f28a135c830b";
        /// <summary>
        /// Id de permiso para realizar operacion de crear
        /// </summary>
        public const string PERMISSIONCREATEID = "89300f50-3f7b-458e-855a-0614ad94a42e";
        /// <summary>
        /// Id de permiso para realizar operacion de actualizar
        /// </summary>
        public const string PERMISSIONUPDATEID = "cfdea797-77ac-4d97-b816-980af3c68122";
        /// <summary>
        /// Id de permiso para realizar consulta por id
        /// </summary>
        public const string PERMISSIONGETID = "43a19632-4054-4452-a6cf-7f134d964fdc";
        /// <summary>
        /// Id de permiso para realizar operacion de eliminacion
        /// </summary>
        public const string PERMISSIONDELETEID = "c2fe1ca5-cbba-4247-93c1-a2db195b6dfd";
    }
}
