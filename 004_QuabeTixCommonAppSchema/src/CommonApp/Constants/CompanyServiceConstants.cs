namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// These GUIDs are upper case while most other services use lower case. Compare them as Guid
    /// values, not as strings.
    /// </summary>
    public class CompanyServiceConstants
    {
        //ID del servicio del microservicio company
        public const string SERVICEID = "620D4B70-7192-4166-9022-5C0A15C92957";
        
        //IDs de los permisos del microservicio company
        public const string PERMISSIONCREATEID = "236EB115-69DE-497D-B823-D1DEFAA24377";
        public const string PERMISSIONGETID = "53022995-C11D-4A1D-B492-AA258A63E2AB";
    }
}
