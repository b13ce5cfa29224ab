/*
 * Exposes tag operations by delegating each call to an ITagClient obtained from
 * ClientAdapterFactory. The factory is given this object's runtime type, the authorization header
 * and the chosen adapter kind, which defaults to Local. Every operation method forwards its
 * arguments unchanged and returns the adapter's result. GenerateObject builds a Tag filled with
 * random values plus the configured instance and identity IDs.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using QuabeTix.CommonApp.Client;
using LanvoDor.CommonApp.Core;
using LanvoDor.Common.Proxy;
using System.IO;
using LanvoDor.Common.Library.Public;

namespace QuabeTix.CommonApp.Client
{
    public class TagClient : ITagClient
    {
        private ITagClient clientAdapter = null;

        /// <summary>
        /// GetType() returns the runtime type, so a subclass hands the factory its own type rather
        /// than TagClient.
        /// </summary>
        public TagClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            clientAdapter = ClientAdapterFactory.GetInstance<ITagClient>(GetType(), authorizationHeader, clientadapter);
        }

        /// <summary>
        /// This is an instance wrapper around the static GenerateObject, for callers that hold a
        /// TagClient.
        /// </summary>
        public Tag GenerateTagObject()
        {
            return GenerateObject();
        }

        public static Tag GenerateObject()
        {
            var result = new Tag();
            result.ID = Guid.NewGuid();
            // A Guid string with its hyphens removed is 32 hexadecimal characters, so each
            // generated name is unique and has a fixed length.
            result.Name = Guid.NewGuid().ToString().Replace("-", "");
            result.Description = Guid.NewGuid().ToString();
            result.CreationDate = DateTime.UtcNow;
            result.InstanceID = ClientConfiguration.INSTANCEID;
            // The company field takes ClientConfiguration.IDENTITYWORKID, while user gets a new
            // random Guid on every call.
            result.company = ClientConfiguration.IDENTITYWORKID;
            result.user = Guid.NewGuid();

            return result;
        }

        public  CreateTagResult Create(List<Tag> toCreate, Guid identityWorkID, Guid instanceID)     
        {                    
            // All operations below pass straight through to the adapter chosen in the constructor,
            // so behavior depends entirely on that adapter.
            return clientAdapter.Create(toCreate, identityWorkID, instanceID);
        }

        public  UpdateTagResult Update(List<Tag> toUpdate, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.Update(toUpdate, identityWorkID, instanceID);
        }

        public GetTagResult Get(Expression<Func<Tag, bool>> expression, Guid identityWorkID, Guid instanceID, PagingParams paging)
        {
            return clientAdapter.Get(expression, identityWorkID, instanceID, paging);
        }

        public DeleteTagResult Delete(List<Guid> toDelete, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.Delete(toDelete, identityWorkID, instanceID);
        }
        
        public GetTagByIdResult GetById(List<Guid> Ids, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.GetById(Ids, identityWorkID, instanceID);
        }

        public GetTagByNameResult GetByName(List<String> names, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.GetByName(names, identityWorkID, instanceID);
        }

        public GetAllTagResult GetAll(PagingParams paging, Guid identityWorkID, Guid instanceID)
        {
            return clientAdapter.GetAll(paging, identityWorkID, instanceID);
        }
    }
}
