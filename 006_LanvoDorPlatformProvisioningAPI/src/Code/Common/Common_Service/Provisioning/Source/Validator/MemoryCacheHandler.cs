/*
 * Thin wrapper over IDistributedCache string access that tolerates a missing cache. With no cache,
 * whether from the parameterless constructor or a null argument, reads return null and writes do
 * nothing, which the validators treat as a miss.
 */
using Microsoft.Extensions.Caching.Distributed;

namespace LanvoDor.Common.Service.Provisioning.API.Validator
{
    public class MemoryCacheHandler
    {

        private IDistributedCache _cachemanager;

        public MemoryCacheHandler (IDistributedCache cache) {
            _cachemanager = cache;
        }

        public MemoryCacheHandler () {

        }

        public string GetFromCache (string key) {

            if (_cachemanager != null) {
                return _cachemanager.GetString (key);
            }
            return null;
        }

        public void SetOnCache (string key, string value, DistributedCacheEntryOptions options) {
            if (_cachemanager != null) {
                _cachemanager.SetString (key, value, options);
            }
        }
    }
}
