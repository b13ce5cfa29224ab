using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase para constantes de las relaciones entre tercero y supplier
    /// </summary>
    public class SupplierRelationsConstants
    {
        /// <summary>
        /// Relacion tercero y supplier de la tabla intermedia de tipo de operacion
        /// </summary>
        public static Guid SUPPLIER_OPERATIONTYPE = Guid.Parse("{72677513-4EB1-4351-8EBF-5B62542354B9}");
        /// <summary>
        /// Supplier document-type relation. Its GUID differs from CUSTOMER_DOCUMENTTYPE, so the two
        /// relations never share an identifier.
        /// </summary>
        public static Guid SUPPLIER_DOCUMENTTYPE = Guid.Parse("{8891E943-CB6D-46AC-A134-075894DCAAD9}");
    }
}
