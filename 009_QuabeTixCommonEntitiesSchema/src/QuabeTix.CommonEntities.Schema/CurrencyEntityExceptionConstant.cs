/*
 * Message text and numeric code for an invalid currency query, held as static fields.
 */
namespace QuabeTix.CommonEntities.Schema
{
    public class CurrencyEntityExceptionConstant
    {
        public static string MSG_ERROR_CURRENCY_GET_EMPTY = "La consulta proporcionada no es valida.";

        public static int CODDE_ERROR_CURRENCY_GET_EMPTY = 1901;
    }
}
