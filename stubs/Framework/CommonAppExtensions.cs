// Stand-in for the maker's DateTime extension that 005 calls (ToChingonDate, in LanvoDor.Common.Library.Public) and its
// ConfigurationViewType enum, not available anywhere.
using System;

namespace LanvoDor.Common.Library.Public
{
    public static class CommonAppDateExtensions
    {
        /// <summary>The calendar day of the date (no time of day), as the stored dates keep it.</summary>
        public static DateTime ToChingonDate(this DateTime date)
        {
            return date.Date;
        }
    }
}

namespace LanvoDor.Common.Base.Schema.Enums
{
    /// <summary>Who a configuration is seen by; Personal is one user's own (QuabeTix ConfigurationTypeEnum.User).</summary>
    public enum ConfigurationViewType
    {
        Personal = 3
    }
}
