using LanvoDor.Common.Base.Schema;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    ///     Clase que expone constantes para que sean utilizados en la lógica de negocios referente a los proveedores
    /// </summary>
    public class SupplierConstants
    {
        /// <summary>
        /// MAXIMO DE CAARACTERES PARA EL NOMBRE EN EL CAT SAT
        /// </summary>        
        public const int MAX_LENGTH_NAME = 200;

        /// <summary>
        /// A separate limit of 100 characters, independent of MAX_LENGTH_NAME (200). Changing one
        /// does not change the other.
        /// </summary>
        public const int MAX_LENGTH_TXT_NAME = 100;
    }
}
