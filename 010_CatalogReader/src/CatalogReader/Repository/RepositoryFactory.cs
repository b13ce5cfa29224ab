/*
 * Turns a RepositoryType into a new adapter instance for the entity type, returned as object for
 * callers to cast.
 */
using System;

namespace QuabeTix.CommonEntities.CatalogReader
{
    public class RepositoryFactory<T> where T : class
    {
        public static object GetInstance(RepositoryConfiguration.RepositoryType repoType)
        {
            try
            {
                // Any creation failure is rethrown as InvalidOperationException carrying the
                // original exception.
                return Activator.CreateInstance(getRepositoryType(repoType));
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Repository adapter not found", ex);
            }
        }

        private static Type getRepositoryType(RepositoryConfiguration.RepositoryType repositoryOption)
        {
            switch (repositoryOption)
            {
                case RepositoryConfiguration.RepositoryType.Azure:
                    return typeof(RepositoryAzure<T>);
                // Every option except Azure gets RepositoryExcel, including FileSystem, SAT, Json,
                // Embedded, SelectDefinition and undefined values.
                case RepositoryConfiguration.RepositoryType.Excel:
                default:
                    return typeof(RepositoryExcel<T>);
            }
        }
    }
}
