using LanvoDor.CommonApp.Schema;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Manager.Base;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.ServicePolicy;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Constantes de las relaciones de tercero y cuentas bancarias
    /// </summary>
    public class ThirdPartyBankAccountRelationshipsConstant
    {
        /// <summary>
        /// Mensaje desplegado cuando el identificador del tercero es invalido
        /// </summary>
        public static string MSG_ERROR_THIRDPARTYBA_ID = "El identificador para relacionar es invalido.";

        /// <summary>
        /// Mensaje desplegado cuando el tipo de relacionamiento es invalido
        /// </summary>
        public static string MSG_ERROR_TYPEBA_INVALID = "El tipo de relación es invalido.";

        /// <summary>
        /// Codigo de error cuando el identificador del tercero es invalido
        /// </summary>
        public static int CODE_ERROR_THIRDPARTYBA_ID = 1290;

        /// <summary>
        /// Codigo de error cuando el tipo de relacionamiento es invalido
        /// </summary>
        public static int CODE_ERROR_TYPEBA_INVALID = 1291;

        public static int CODE_ERROR_THIRPARTY_DELETE = 1291;
    }
}
