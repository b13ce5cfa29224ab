/*
 * Configuration scopes numbered Global 1, Application 2, User 3; zero is unnamed.
 */
namespace QuabeTix.CommonApp.Schema
{
    public enum ConfigurationTypeEnum
    {
        Global = 1,
        Application = 2,
        User = 3
    }
}
