/*
 * Create 0, Update 1, Delete 4; values 2 and 3 are unnamed.
 */
namespace QuabeTix.CommonApp.Schema
{
    public enum SnapshotOperationType
    {
        Create = 0,
        Update = 1,
        Delete = 4
    }
}
