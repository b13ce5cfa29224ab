// Stand-in for the maker's Cache.CacheAttribute (marks the facades' reads as cacheable), not available anywhere.
// Without the maker's interception the reads simply run every time.
using System;

namespace Cache
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public class CacheAttribute : Attribute
    {
    }
}
