/*
 * Carries a single string Key as its only input.
 */
using LanvoDor.Common.Proxy;

namespace SyleLin.CommonApp.ProgrammabilityProvider
{
    public class SPGetCompanyConfig
    {
        public string Key { get; set; }
    }
}
