/*
 * Maps the Create, Update and Delete values of SnapshotOperationType to Spanish display labels.
 */
using System.ComponentModel.DataAnnotations;

namespace QuabeTix.CommonApp.Schema
{
    public static class SnapshotOperationTypeExtensions
    {
        public static string Format(this SnapshotOperationType grade)
        {
            switch (grade)
            {
                case SnapshotOperationType.Create:
                    return "Creación";
                case SnapshotOperationType.Update:
                    return "Actualización";
                case SnapshotOperationType.Delete:
                    return "Eliminación";
                // Any other value, such as an undefined integer cast to the enum, gives an empty
                // string instead of an exception.
                default:
                    return "";
            }
        }
    }
}
