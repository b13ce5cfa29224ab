using LanvoDor.CommonApp.Schema.Reports;
using LanvoDor.CommonApp.Schema.Reports.Schema;
using LanvoDor.Common.Base.Schema.Manager.Base;
using LanvoDor.Common.Base.Schema.Query.QueryParams;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Describe las constantes para mostrar los mensajes de exception, para evitar hardcode.
    /// </summary>
    public class CommonAppAccountSegmentExceptionConstant
    {
        /// <summary>
        /// mensaje desplegado al guardar los segmentos de cuenta.
        /// </summary>
        public const string MSG_ERROR_SAVE = "Ocurrió un error al guardar los segmentos de cuenta.";

        /// <summary>
        /// Código utilizado para de error para guardar.
        /// </summary>
        public const int CODE_ERROR_SAVE = 1005;
    }
}
