using System;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase para constantes de las relaciones entre producto SAT y cliente
    /// </summary>
    public class SATProductServiceRelationsConstants
    {
        /// <summary>
        /// Relacion producto SAT de la tabla intermedia de tipo de operacion
        /// </summary>
        public static Guid SATPRODUCT_OPERATIONTYPE = Guid.Parse("{E51DE96A-BEEA-478D-BB9C-DBC16F8377E5}");
    }
}
