/*
 * Holds one company configuration row: identifiers, name, description, a key/value pair, status,
 * creation date, active flag, an optional delete date and a timestamp.
 */
using System;
using LanvoDor.Common.Proxy;

namespace SyleLin.CommonApp.ProgrammabilityProvider
{
    public class SPGetCompanyConfigResult
    {
        public System.Guid ID { get; set; }
        public System.Guid user { get; set; }
        public System.Guid company { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public int StatusID { get; set; }
        public DateTime CreationDate { get; set; }
        public bool Active { get; set; }
        public DateTime? DeleteDate { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
