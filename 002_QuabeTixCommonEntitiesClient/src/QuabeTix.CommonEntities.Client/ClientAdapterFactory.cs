/*
 * Builds a client adapter by reflection: it finds a type in this assembly by name and constructs
 * it with the authorization header.
 */
using System;

namespace QuabeTix.CommonEntities.Client
{
    public class ClientAdapterFactory
    {
        public static T GetInstance<T>(System.Type clientType, string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local) where T : class
        {
            try
            {
                // The type name is the client's full name plus the adapter name, so X.TagClient
                // with Local gives X.TagClientLocal.
                System.Type type = typeof(ClientAdapterFactory).Assembly.GetType(clientType.FullName + clientadapter.ToString(), true);
                return System.Activator.CreateInstance(type, authorizationHeader) as T;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Client adapter not found", ex);
            }
        }
    }
}
