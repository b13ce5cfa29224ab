/*
 * Reads the ReportFileStorageRepositoryType setting and turns it into a StorageRepositoryType,
 * either from an injected IConfigProvider or from the static ConfigManager.
 */
using LanvoDor.Common.Config;
using System;

namespace QuabeTix.CommonEntities.Core
{
    public class RepositoryUtils
    {
        private const string MESSAGE_NOT_SPECIFIED = "No se especificó en configuración el tipo de repositorio.";
        private const string KEY_REPOSITORY_TYPE = "ReportFileStorageRepositoryType";

        public static StorageRepositoryType GetRepositoryTypeFromConfig(IConfigProvider iConfigProvider)
        {
            try
            {
                var repositoryType = iConfigProvider.GetValue(KEY_REPOSITORY_TYPE);
                StorageRepositoryType type;
                // The TryParse result is ignored, so an empty or unknown value returns the enum's
                // default (0) instead of throwing. Matching is case-sensitive.
                Enum.TryParse(repositoryType, out type);
                return type;
            }
            catch
            {
                // Any exception from reading the setting, including one from a null provider, is
                // replaced by this message, and the original exception is dropped.
                throw new Exception(MESSAGE_NOT_SPECIFIED);
            }
        }

        public static StorageRepositoryType GetRepositoryTypeFromConfig()
        {
            try
            {
                // Same steps as the overload above, but the setting is read through the static
                // ConfigManager.
                var repositoryType = ConfigManager.GetValue(KEY_REPOSITORY_TYPE);
                StorageRepositoryType type;
                Enum.TryParse(repositoryType, out type);
                return type;
            }
            catch (Exception)
            {
                throw new Exception(MESSAGE_NOT_SPECIFIED);
            }
        }
    }
}
