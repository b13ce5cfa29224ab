/*
 * Looks up one configuration value by name and returns it as text.
 */
namespace LanvoDor.Common.Service.Provisioning.API
{
    public interface IConfigManager
    {
        string GetValue(string name);
    }
}
