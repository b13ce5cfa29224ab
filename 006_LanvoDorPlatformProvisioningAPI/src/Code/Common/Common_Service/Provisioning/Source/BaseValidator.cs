/*
 * Gives each derived validator a cache handler, set once by the constructor and shared through the
 * protected field.
 */
using LanvoDor.Common.Service.Provisioning.API.Exceptions;
using Microsoft.Extensions.Caching.Distributed;

namespace LanvoDor.Common.Service.Provisioning.API.Validator
{
    public abstract class BaseValidator
    {
        public BaseValidator (MemoryCacheHandler cacheh) {
            _cachehandler = cacheh;
        }

        protected MemoryCacheHandler _cachehandler;
    }
}
