namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Service id plus create, update, get and delete permission ids for snapshots.
    /// </summary>
    public class SnapshotServiceConstants
    {
        /// <summary>
        /// Const values are compiled into callers, so they need a rebuild after a change.
        /// </summary>
        public const string SERVICEID = "d1558e79-7658-419a-b67d-bb117d17e88a";
        /// <summary>
        /// Id de permiso para realizar operacion de crear
        /// </summary>
        public const string PERMISSIONCREATEID = "ddbe5bd6-dc14-4c35-8c8f-e01505203772";
        /// <summary>
        /// Id de permiso para realizar operacion de actualizar
        /// </summary>
        public const string PERMISSIONUPDATEID = "d060f79a-424c-4999-b52b-886ba7c472ac";
        /// <summary>
        /// Id de permiso para realizar consulta por id
        /// </summary>
        public const string PERMISSIONGETID = "d8cffb89-34ae-4341-bd78-69970c25fd21";
        /// <summary>
        /// Id de permiso para realizar operacion de eliminacion
        /// </summary>
        public const string PERMISSIONDELETEID = "2a3467ca-b3eb-44dd-bbf9-d4c38caa46ca";
    }
}
