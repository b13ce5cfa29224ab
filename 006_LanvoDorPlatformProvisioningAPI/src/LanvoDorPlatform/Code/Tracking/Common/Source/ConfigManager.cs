/*
 * Reads a named setting for the current request, preferring a value stored in HttpContext.Items
 * and falling back to the app's IConfiguration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace LanvoDor.Common.Service.Provisioning.API
{
    public class ConfigHelper : IConfigManager
    {
        public ConfigHelper(HttpContext ctx)
        {
            this._items = ctx.Items;
            this._configManager = ctx.RequestServices.GetService<IConfiguration>();
        }

        public string GetValue(string name)
        {
            // A key in Items wins even if configuration also defines it. The Items value is turned
            // into text with ToString, and null comes back when neither source exists.
            if (_items != null && _items.ContainsKey(name))
            {
                return _items[name].ToString();
            }
            else if (_configManager != null)
            {
                return _configManager[name];
            };
            return null;
        }

        private IDictionary<Object, Object> _items;
        private IConfiguration _configManager;
    }
}
