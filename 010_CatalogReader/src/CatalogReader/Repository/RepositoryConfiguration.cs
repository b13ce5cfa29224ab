/*
 * Lists repository kinds; unnumbered members continue from Azure, so FileSystem is 2.
 */
namespace QuabeTix.CommonEntities.CatalogReader
{
    public class RepositoryConfiguration
    {
        public enum RepositoryType { Excel = 0, Azure = 1, FileSystem, SAT, Json, Embedded, SelectDefinition }
    }
}
