namespace QuabeTix.CommonApp.Constants
{
    public class SupplierListServiceConstant
    {
        public const string SERVICEID = "f11485a1-98f0-41d4-8586-e6ecdf5a8998";
        /// <summary>
        /// Id de permiso para realizar operacion de crear
        /// </summary>
        public const string PERMISSIONCREATEID = "1e847676-5354-480c-bf43-aeafd0ff44a7";
        /// <summary>
        /// Id de permiso para realizar operacion de actualizar
        /// </summary>
        public const string PERMISSIONUPDATEID = "fccf4690-4cd9-455d-aae4-20c4335c1676";
        /// <summary>
        /// Id de permiso para realizar consulta por id
        /// </summary>
        public const string PERMISSIONGETID = "9278fa0d-cabb-43a5-bf7f-f84d9f5dff5d";
        /// <summary>
        /// Id de permiso para realizar operacion de eliminacion
        /// </summary>
        public const string PERMISSIONDELETEID = "59e99758-b3d4-4abb-94ee-ed86bcab0c12";
    }
}
