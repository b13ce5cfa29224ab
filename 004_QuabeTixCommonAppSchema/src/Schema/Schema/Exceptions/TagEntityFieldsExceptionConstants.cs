namespace QuabeTix.CommonApp.Schema
{
    public class TagEntityFieldsExceptionConstants
    {
    }
}
