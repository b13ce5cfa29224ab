/*
 * Holds string identifiers for one service and its query permission, as compile-time constants.
 */
namespace QuabeTix.CommonApp.Constants
{
    public class AIServiceConstants
    {
        public const string SERVICEID = "348f0ea9-928c-44fc-972f-dba85b73d700";
        public const string PERMISIONQUERY = "610fc01d-0288-4394-bd15-31857ff1f322";
    }
}
