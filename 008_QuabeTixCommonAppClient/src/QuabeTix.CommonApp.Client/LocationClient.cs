/*
 * Declares two LocationResult lookups that take no identity or instance Guids: one by a zip code
 * string and one, with no arguments, returning a list.
 */
using LanvoDor.Common.Base.Client;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;
using LanvoDor.Common.Base.Entity;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Client
{
    public interface ILocationClient
    {
        LocationResult GetByZipCode(string zipCode);
        List<LocationResult> GetAll();
    }
}
