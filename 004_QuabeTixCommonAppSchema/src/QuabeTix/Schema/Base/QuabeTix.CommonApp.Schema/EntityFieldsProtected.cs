/*
 * Protected entity fields: Active is 0, schemaLocation follows as 1.
 */
namespace QuabeTix.CommonApp.Schema
{
    public enum EntityFieldsProtected
    {
        Active = 0,
        schemaLocation
    }
}
