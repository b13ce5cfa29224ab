/*
 * Remote adapter for EFOS data. The constructor reads the EFOSService address from configuration.
 * GetEfos and GetTotals both throw NotSupportedException, so neither list can be fetched through
 * this adapter.
 */
using LanvoDor.Common.Config;
using LanvoDor.Common.Library.Public;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Proxy;
using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Request.Base;

namespace QuabeTix.CommonEntities.Client
{
    public class EFOSClientProxy : IEFOSClient
    {
        string _authorizationHeader = string.Empty;

        private string serviceUri = null;

        public EFOSClientProxy(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
            serviceUri = ConfigManager.GetValue("EFOSService");
        }

        public List<EfosEntity> GetEfos()
        {
            throw new NotSupportedException();
        }

        public List<EfosTotals> GetTotals()
        {
            throw new NotSupportedException();
        }
    }
}
