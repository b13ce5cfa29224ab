/*
 * Wraps one Session with its ID, integer status, nullable identity ID and a string-to-string
 * attribute map.
 */
using System;
using System.Collections.Generic;

namespace LanvoDor.Common.Service.Provisioning.API.DependencesDTO
{
    public class GetSessionResult
    {
        public Session Session { get; set; }
    }

    public class Session
    {
        public Guid ID { get; set; }

        public int Status { get; set; }

        public Guid? IdentityID { get; set; }

        public Dictionary<string, string> Attributes { set; get; }
    }
}
