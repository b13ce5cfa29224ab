/*
 * Snapshot operation time: Before is 0, After is 1.
 */
namespace QuabeTix.CommonApp.Schema
{
    public enum SnapshotOperationTime
    {
        Before = 0,
        After
    }
}
