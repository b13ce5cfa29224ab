namespace QuabeTix.CommonApp.Schema
{
    public class SATProductServiceCatalogExceptionConstants
    {
        //Errores para el nivel superior
        public const string MSG_ERROR_SATPRODUCTSERVICE_CATALOGRELATIONSHIP_EXISTING_ONE = "La relación que intenta guardar ya existe.";
        //Errores para la BD
        public const string MSG_ERROR_SATPRODUCTSERVICE_CATALOG_DUPLICATE_KEY = "Cannot insert duplicate key row in object";

        //Códigos de error para el nivel superior
        public const int CODE_ERROR_SATPRODUCTSERVICE_CATALOGRELATIONSHIP_EXISTING_ONE = 3801;
        //Códigos de error para la BD
        public const int CODE_ERROR_SATPRODUCTSERVICE_CATALOG_DUPLICATE_KEY = 3802;
    }
}
