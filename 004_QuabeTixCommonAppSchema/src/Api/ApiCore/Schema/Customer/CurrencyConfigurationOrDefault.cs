/*
 * Contracts for looking up a company's currency configuration: CurrencyCustomKeyParams identifies
 * it by company, service and instance, CurrencyCustomGetParams adds a LINQ filter, and
 * CurrencyConfigurationOrDefault returns the configuration with an IsDefault flag.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CurrencyConfigurationOrDefault
    {
        [DataMember]
        public CurrencyCustomConfiguration Configuration { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }
    }

    [DataContract]
    public class CurrencyCustomGetParams : CurrencyCustomKeyParams
    {
        /// <summary>
        /// It has no DataMember attribute on a DataContract type, so the filter is left out of
        /// serialization and works only in process.
        /// </summary>
        public Expression<Func<CurrencyCustomConfiguration, bool>> ExpressionToFind { get; set; }
    }

    [DataContract]
    public class CurrencyCustomKeyParams
    {
        [DataMember]
        public Guid CompanyId { get; set; }

        [DataMember]
        public Guid ServiceId { get; set; }

        [DataMember]
        public Guid InstanceID { get; set; }
        
    }
}
