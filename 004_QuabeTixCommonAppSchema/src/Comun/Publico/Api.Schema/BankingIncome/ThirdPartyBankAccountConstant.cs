using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Manager.Base;
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.ServicePolicy;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.CommonApp.Schema;
using LanvoDor.Common.ManageException;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// DESCRIBE LAS CONSTANTES PARA MOSTRAR LOS MENSAJES DE EXCEPTION, PARA EVITAR HARCODE
    /// </summary>
    public class ThirdPartyBankAccountExceptionConstant
    {
        /// <summary>
        /// Mensaje desplegado cuando tenemos una CLABE invalida.
        /// </summary>
        public const string MSG_ERROR_CLABE_INVALID = "La CLABE proporcionada no es válida.";

        /// <summary>
        /// Mensaje desplegado cuando tenemos un Número de cuenta invalido.
        /// </summary>
        public const string MSG_ERROR_ACCOUNTNUMBER_INVALID = "El número de cuenta proporcionado no es válido.";

        /// <summary>
        /// Mensaje desplegado cuando no tenemos número de cuenta ni CLABE.
        /// </summary>
        public const string MSG_ERROR_CLABE_ACCOUNTNUMBER_EMPTY = "No se proporciono un número de cuenta o CLABE.";

        /// <summary>
        /// Mensaje para cuando el ID Banco no es válido.
        /// </summary>
        public const string MSG_ERROR_BANKID_INVALID = "EL banco proporcionado no es válido.";

        /// <summary>
        /// Mensaje para cuando se esta creando las cuentas bancarias con un identificador inválido
        /// </summary>
        public const string MSG_ERROR_ID_INVALID = "Se proporciono un identificador no es válido.";

        /// <summary>
        /// Mensaje cuando el nombre esta vacio en caso de que no se calcule el nombre en automático
        /// </summary>
        public const string MSG_ERROR_NAME_INVALID = "EL nombre proporcionado esta vacío.";

        /// <summary>
        /// Mensaje cuando el identificador de la compañía no es válido
        /// </summary>
        public const string MSG_ERROR_INSTANCE_INVALID = "EL identificador de la compañía no es válido.";

        /// <summary>
        /// Mensaje cuando el identificador no se encuentra en la Base de Datos
        /// </summary>
        public const string MSG_ERROR_NOT_EXIST_INVALID = "EL identificador proporcionado no existe.";

        /// <summary>
        /// CUSTOMER SE ENCUENTRA VACIO
        /// </summary>
        public const string MSG_ERROR_CUSTOMER_ID_REQUIRED = "El identficador del usuario es obligatorio";

        /// <summary>
        /// Codes 5900 to 5908 follow the same order as the messages above, and each CODE_ERROR_
        /// pairs with the MSG_ERROR_ of the same suffix. As consts they are compiled into callers,
        /// so renumbering needs those callers rebuilt.
        /// </summary>
        public const int CODE_ERROR_CLABE_INVALID = 5900;

        public const int CODE_ERROR_ACCOUNTNUMBER_INVALID = 5901;

        public const int CODE_ERROR_CLABE_ACCOUNTNUMBER_EMPTY = 5902;

        public const int CODE_ERROR_BANKID_INVALID = 5903;

        public const int CODE_ERROR_ID_INVALID = 5904;

        public const int CODE_ERROR_NAME_INVALID = 5905;

        public const int CODE_ERROR_INSTANCE_INVALID = 5906;

        /// <summary>
        /// 5907 is kept apart from 5904. Its message covers an identifier that is not found in the
        /// database, while 5904 covers one that is itself invalid.
        /// </summary>
        public const int CODE_ERROR_NOT_EXIST_INVALID = 5907;

        /// <summary>
        /// Pairs with MSG_ERROR_CUSTOMER_ID_REQUIRED for a missing customer identifier. It is the
        /// last number in the 5900 block.
        /// </summary>
        public const int CODE_ERROR_CUSTOMER_ID_REQUIRED = 5908;
    }
}
