/*
 * Creates storage repositories by reflection. The text of an enum member becomes a class name in
 * this class's namespace, and that class is loaded from a DLL named after the namespace in the
 * application's base folder.
 */
using System.Reflection;
using Microsoft.Extensions.PlatformAbstractions;
using System;

namespace QuabeTix.CommonEntities.Core
{
    public class RepositoryFactory
    {
        static string ASSEMBLY_NAME;
        static string NAMESPACE;

        static RepositoryFactory()
        {
            Type type = typeof(RepositoryFactory);
            // For example, the namespace QuabeTix.CommonEntities.Core gives
            // QuabeTix.CommonEntities.Core.dll.
            ASSEMBLY_NAME = type.Namespace + ".dll";
            NAMESPACE = type.Namespace;
        }

        public static T GetInstance<T>(StorageRepositoryType repositoryType) where T: class
        {
            Assembly assembly = null;
            string dir = PlatformServices.Default.Application.ApplicationBasePath;
            // This call is outside the try, so a missing or unloadable DLL surfaces as its own
            // exception rather than the wrapped one.
            assembly = Assembly.LoadFrom(dir + ASSEMBLY_NAME);
            try
            {
                string repositoryClass = NAMESPACE + "." + repositoryType.ToString();
                Type type = assembly.GetType(repositoryClass);
                // An unknown class name makes type null, so CreateInstance throws and the
                // exception is wrapped below. A type that cannot be cast to T gives null through
                // as.
                return Activator.CreateInstance(type) as T;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Repository could not be created", ex);
            }
        }
    }
}
