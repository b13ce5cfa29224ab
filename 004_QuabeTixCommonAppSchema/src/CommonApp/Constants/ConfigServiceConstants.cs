/*
 * Holds string identifiers for one service and its permissions, one per operation, as compile-time
 * constants.
 */
namespace QuabeTix.CommonApp.Constants
{
    public class ConfigServiceConstants
    {
        public const string SERVICEID = "c793fda0-9821-4f3b-8ed2-4fe1af52570e";
        public const string PERMISSIONCREATEID = "8c249778-1ec7-4245-a25b-c9d4f06cfc93";
        public const string PERMISSIONUPDATEID = "08af0287-f4be-4433-8c32-51027312824f";
        public const string PERMISSIONGETID = "7c9ec408-646e-48c9-bf9a-272f2db91d69";
        /// <summary>
        /// Written in upper-case hex while the other entries are lower case, so an ordinal string
        /// comparison treats the two forms as different.
        /// </summary>
        public const string PERMISSIONGETLISTBYCOMPANYID = "9622FBFF-9D82-4643-9554-1F29FC5BEC06";
        public const string PERMISSIONDELETEID = "5193806f-f517-4894-987c-db5f3bd75754";
    }
}
